using System;
using System.IO;
using System.Reflection;
using Activa.CoolStorage;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>A fresh database built from the shipped schema script in a temporary folder.</summary>
    public static class TestDatabase
    {
        public static string Create()
        {
            string folder = Path.Combine(Path.GetTempPath(), "statements-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string connectionString = "Data Source=" + Path.Combine(folder, "statements.db") + ";Version=3;";
            CSConfig.SetDB(new CSDataProviderSQLite(connectionString));
            string schema = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db", "schema.sql");
            CSDatabase.ExecuteNonQuery(File.ReadAllText(schema));
            return connectionString;
        }

        public static object Invoke(object target, string method, params object[] arguments)
        {
            MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return info.Invoke(target, arguments);
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }
    }
}
