/*
 * Builds a throwaway SQLite database for tests and offers reflection helpers for reaching
 * non-public members. Create makes a unique temp folder, points CoolStorage at a statements.db
 * file inside it, and runs the schema script found beside the test binaries. Invoke and Field read
 * behaviour and state that objects under test keep private.
 */
using System;
using System.IO;
using System.Reflection;
using Activa.CoolStorage;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>A fresh database built from the shipped schema script; the data layer is pointed at it.</summary>
    public static class TestDatabase
    {
        public static string Create()
        {
            // Format "N" gives 32 hex digits without dashes, so each call gets its own folder.
            string folder = Path.Combine(Path.GetTempPath(), "statements-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return Create(folder);
        }

        public static string Create(string folder)
        {
            string connectionString = "Data Source=" + Path.Combine(folder, "statements.db") + ";Version=3;";
            // Switches the provider used by later data-layer calls.
            CSConfig.SetDB(new CSDataProviderSQLite(connectionString));
            // Runs after SetDB, so the schema lands in the new file.
            CSDatabase.ExecuteNonQuery(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db", "schema.sql")));
            return connectionString;
        }

        public static object Invoke(object target, string method, params object[] arguments)
        {
            // The overload is picked from the arguments' runtime types, with null arguments
            // matched as object.
            MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null,
                Array.ConvertAll(arguments, argument => argument == null ? typeof(object) : argument.GetType()), null);
            try
            {
                return info.Invoke(target, arguments);
            }
            catch (TargetInvocationException ex)
            {
                // Rethrows the invoked method's own exception, so tests can assert on its real
                // type.
                throw ex.InnerException;
            }
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }
    }
}
