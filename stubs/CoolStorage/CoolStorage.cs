// Replacement for the CoolStorage data layer (Activa.CoolStorage), which no registry here serves.
// It maps classes marked [MapTo("table")] onto SQLite tables through System.Data.SQLite, with only
// the members this project calls. Castle DynamicProxy supplies the bodies of the abstract
// properties: each reads and writes the column of the same name, and the key column is ID.
// Every value goes into the SQL as a parameter; each call opens and closes its own connection.
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.Reflection;
using Castle.DynamicProxy;

namespace Activa.CoolStorage
{
    [AttributeUsage(AttributeTargets.Class)]
    public class MapToAttribute : Attribute
    {
        public MapToAttribute(string tableName) { TableName = tableName; }
        public string TableName { get; private set; }
    }

    /// <summary>
    /// Holds only the connection string; it opens no connection and makes no schema or SQL choices
    /// of its own, as CSDatabase.Run opens a new connection from this string on each call.
    /// </summary>
    public class CSDataProviderSQLite
    {
        public CSDataProviderSQLite(string connectionString) { ConnectionString = connectionString; }
        public string ConnectionString { get; private set; }
    }

    public static class CSConfig
    {
        internal static CSDataProviderSQLite Provider;

        public static void SetDB(CSDataProviderSQLite provider) { Provider = provider; }
    }

    public class CSParameter
    {
        public CSParameter(string name, object value) { Name = name; Value = value; }
        public string Name { get; private set; }
        public object Value { get; private set; }
    }

    /// <summary>One result row: values by column name (any case), keys in select-list order.</summary>
    public class CSGenericRecord : Dictionary<string, object>
    {
        public CSGenericRecord() : base(StringComparer.OrdinalIgnoreCase) { }
    }

    public class CSGenericRecordList : List<CSGenericRecord>
    {
    }

    /// <summary>
    /// A plain list filled when the query runs, unlike CoolStorage's CSList, which is a collection
    /// that loads lazily and can be further filtered, ordered and paged.
    /// </summary>
    public class CSList<T> : List<T>
    {
    }

    public static class CSDatabase
    {
        public static CSGenericRecordList RunQuery(string sql, params object[] parameters)
        {
            return Run(sql, ToParameters(parameters), command =>
            {
                CSGenericRecordList records = new CSGenericRecordList();
                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        CSGenericRecord record = new CSGenericRecord();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            record[reader.GetName(i)] = reader.GetValue(i);
                        }
                        records.Add(record);
                    }
                }
                return records;
            });
        }

        /// <summary>Fills one T per row, setting each writable property from the column of its name.</summary>
        public static T[] RunQuery<T>(string sql) where T : new()
        {
            List<T> items = new List<T>();
            foreach (CSGenericRecord record in RunQuery(sql))
            {
                T item = new T();
                foreach (PropertyInfo property in typeof(T).GetProperties())
                {
                    object value;
                    if (property.CanWrite && record.TryGetValue(property.Name, out value))
                    {
                        property.SetValue(item, ConvertValue(value, property.PropertyType), null);
                    }
                }
                items.Add(item);
            }
            return items.ToArray();
        }

        public static object GetScalar(string sql, params object[] parameters)
        {
            return Run(sql, ToParameters(parameters), command => command.ExecuteScalar());
        }

        public static T[] GetScalarList<T>(string sql)
        {
            List<T> values = new List<T>();
            foreach (CSGenericRecord record in RunQuery(sql))
            {
                foreach (object value in record.Values)
                {
                    values.Add((T)ConvertValue(value, typeof(T)));
                    break;
                }
            }
            return values.ToArray();
        }

        public static int ExecuteNonQuery(string sql)
        {
            return ExecuteNonQuery(sql, new CSParameter[0]);
        }

        public static int ExecuteNonQuery(string sql, params CSParameter[] parameters)
        {
            return Run(sql, parameters, command => command.ExecuteNonQuery());
        }

        internal static CSParameter[] ToParameters(object[] nameValuePairs)
        {
            List<CSParameter> parameters = new List<CSParameter>();
            for (int i = 0; nameValuePairs != null && i + 1 < nameValuePairs.Length; i += 2)
            {
                parameters.Add(new CSParameter((string)nameValuePairs[i], nameValuePairs[i + 1]));
            }
            return parameters.ToArray();
        }

        internal static TResult Run<TResult>(string sql, CSParameter[] parameters, Func<SQLiteCommand, TResult> action)
        {
            using (SQLiteConnection connection = new SQLiteConnection(CSConfig.Provider.ConnectionString))
            {
                connection.Open();
                using (SQLiteCommand command = new SQLiteCommand(sql, connection))
                {
                    foreach (CSParameter parameter in parameters)
                    {
                        command.Parameters.AddWithValue(parameter.Name, parameter.Value ?? DBNull.Value);
                    }
                    return action(command);
                }
            }
        }

        /// <summary>Converts a stored value to int, long, double, bool or string; null and DBNull give the type's default.</summary>
        internal static object ConvertValue(object value, Type type)
        {
            if (value == null || value == DBNull.Value)
            {
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            }
            // Text read for a bool property converts by bool.TryParse first; otherwise any text
            // but "" and "0" is true, so "1" and "yes" give true and "0" gives false.
            if (type == typeof(bool) && value is string)
            {
                string text = ((string)value).Trim();
                bool parsed;
                return bool.TryParse(text, out parsed) ? parsed : text != "" && text != "0";
            }
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }

    public abstract class CSObject<T> where T : CSObject<T>
    {
        private static readonly ProxyGenerator Generator = new ProxyGenerator();

        private Dictionary<string, object> _values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private bool _isNew = true;

        private static string TableName
        {
            get { return ((MapToAttribute)Attribute.GetCustomAttribute(typeof(T), typeof(MapToAttribute))).TableName; }
        }

        public static T New()
        {
            return (T)Generator.CreateClassProxy(typeof(T), new ColumnInterceptor());
        }

        public static T Read(object key)
        {
            return ReadFirst("ID=@ID", "@ID", key);
        }

        public static T ReadFirst(string filter, params object[] parameters)
        {
            // The filter is pasted into the SQL as given, with only its values passed as
            // parameters; "limit 1" is SQLite syntax, so ReadFirst("Name=@N", "@N", "x") runs
            // select * from TABLE where Name=@N limit 1.
            CSList<T> list = Select("select * from " + TableName + " where " + filter + " limit 1", parameters);
            return list.Count > 0 ? list[0] : null;
        }

        public static CSList<T> List(string filter, params object[] parameters)
        {
            return Select("select * from " + TableName + " where " + filter, parameters);
        }

        public static CSList<T> OrderedList(string orderBy, string filter, params object[] parameters)
        {
            return Select("select * from " + TableName + " where " + filter + " order by " + orderBy, parameters);
        }

        /// <summary>Inserts a new object (ID then holds the new key) or updates a read one.</summary>
        public void Save()
        {
            List<CSParameter> parameters = new List<CSParameter>();
            List<string> columns = new List<string>();
            // Every value that was set or read is written, changed or not, and an insert lists
            // only the columns set so far, so unset columns take the table's defaults.
            foreach (KeyValuePair<string, object> pair in _values)
            {
                if (!pair.Key.Equals("ID", StringComparison.OrdinalIgnoreCase))
                {
                    columns.Add(pair.Key);
                    parameters.Add(new CSParameter("@" + pair.Key, pair.Value));
                }
            }
            if (_isNew)
            {
                string sql = "insert into " + TableName + " (" + string.Join(",", columns.ToArray()) + ") values (@" + string.Join(",@", columns.ToArray()) + "); select last_insert_rowid();";
                _values["ID"] = CSDatabase.Run(sql, parameters.ToArray(), command => command.ExecuteScalar());
                _isNew = false;
            }
            else
            {
                List<string> assignments = columns.ConvertAll(column => column + "=@" + column);
                parameters.Add(new CSParameter("@ID", _values["ID"]));
                CSDatabase.ExecuteNonQuery("update " + TableName + " set " + string.Join(",", assignments.ToArray()) + " where ID=@ID", parameters.ToArray());
            }
        }

        private static CSList<T> Select(string sql, object[] parameters)
        {
            CSList<T> list = new CSList<T>();
            foreach (CSGenericRecord record in CSDatabase.RunQuery(sql, parameters))
            {
                T item = New();
                item._values = new Dictionary<string, object>(record, StringComparer.OrdinalIgnoreCase);
                item._isNew = false;
                list.Add(item);
            }
            return list;
        }

        /// <summary>Gives each abstract property get and set the column value of its name.</summary>
        private class ColumnInterceptor : IInterceptor
        {
            public void Intercept(IInvocation invocation)
            {
                MethodInfo method = invocation.Method;
                if (!method.IsAbstract || !method.IsSpecialName)
                {
                    invocation.Proceed();
                    return;
                }
                CSObject<T> target = (CSObject<T>)invocation.Proxy;
                // Strips the "get_" or "set_" prefix, so property Name maps to column Name; a
                // property never set or read gives its type's default through ConvertValue.
                string column = method.Name.Substring(4);
                if (method.Name.StartsWith("set_"))
                {
                    target._values[column] = invocation.Arguments[0];
                }
                else
                {
                    object value;
                    target._values.TryGetValue(column, out value);
                    invocation.ReturnValue = CSDatabase.ConvertValue(value, method.ReturnType);
                }
            }
        }
    }

    public abstract class CSObject<T, TKey> : CSObject<T> where T : CSObject<T, TKey>
    {
    }
}
