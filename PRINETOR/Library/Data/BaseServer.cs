using System;
using System.Data;
using System.Collections;
using System.Collections.Specialized;
using System.Data.SQLite;
using PRINETOR.Library.Utility;

namespace PRINETOR.Library.Data
{
    public class BaseServer
    {
        protected const string SELECT_ALL_QUERY = "SELECT * FROM ";

        #region Enums

        public enum ActionType
        {
            Unknown = -1,
            Update,
            Insert,
            Delete,
            Custom
        }
        #endregion

        #region fields

        /// <summary>
        /// Is true when the current information needs updating
        /// </summary>
        protected bool _isUpdate = false;

        /// <summary>
        /// Connection string for the localhost
        /// </summary>
        protected string _connectionString;

        
        /// <summary>
        /// SQLite connection
        /// </summary>
        private SQLiteConnection _connection;

        /// <summary>
        /// Dataset used to hold query results
        /// </summary>
        protected DataSet _dataSet;

        /// <summary>
        /// Query being used
        /// </summary>
        private string _query;

        /// <summary>
        /// Name of the table to be queried
        /// </summary>
        private string _tableName;

        /// <summary>
        /// Primary key ID of the row returned from the
        /// last query
        /// </summary>
        private int _IDCreated;

        /// <summary>
        /// Holds field properties of the current loaded object
        /// </summary>
        private NameValueCollection _fields;
        #endregion

        protected SortedList _results;

        #region constructors
        /// <summary>
        /// Empty Constructor
        /// </summary>
        public BaseServer()
        {

        }

        /// <summary>
        /// Overloaded constructor; will create a connection with the passed connection string.
        /// </summary>
        /// <param name="connectionString">Connection string to create a set the connection with</param>
        public BaseServer(string connectionString)
        {
            string UsersDataFolder = System.Environment.GetFolderPath(
                System.Environment.SpecialFolder.CommonApplicationData);

            //check to see if the connection string is empty
            if (connectionString == "")
            {
                throw new ArgumentNullException("connectionString", "Connection String cannot be zero length");
            }
            
            //set the connection string
            _connectionString = connectionString.Replace("LOCAL_PATH", UsersDataFolder);

            Init();
        }


        /// <summary>
        /// Overloaded constructor; will query the database for the row with the passed ID using the
        /// connection string. This is useful for class instances that map to tables.
        /// </summary>
        /// <param name="connectionString">Conenction string to create a set the connection with</param>
        /// <param name="ID">ID of the row that this object will be associated with</param>
        public BaseServer(string connectionString, int ID)
        {
            string UsersDataFolder = System.Environment.GetFolderPath(
                System.Environment.SpecialFolder.CommonApplicationData);

            //check to see if the connection string is empty
            if (connectionString == "")
            {
                throw new ArgumentNullException("connectionString", "Connection String cannot be zero length");
            }
            //check to see if a valid ID was passed in
            if (ID < 0)
            {
                throw new ArgumentNullException("sqlite", "Database connection cannot be null");
            }

            //set the connection string
            _connectionString = connectionString.Replace("LOCAL_PATH", UsersDataFolder);

            //build the query that will be performed
            SelectQuery = SELECT_ALL_QUERY + TableName + " WHERE ID = " + ID;
            
            //open the server connection and set the connection string
            Init();

            //check to see if we got data back
            if (_dataSet == null) throw new Exception("No data found while initializing data object.");
            if (_dataSet.Tables[0].Rows.Count != 1) throw new Exception("Invalid data found while initializing data object.");
        }

        #endregion


        #region destructors

        ~BaseServer()
        {
        }
        #endregion


        #region Internal Methods

        /// <summary>
        /// Runs the select query when one is set and opens the connection.
        /// </summary>
        protected void Init()
        {
            if (SelectQuery != null)
            {
                GetData(SelectQuery);
            }

            OpenConnection(_connectionString);
        }


        /// <summary>
        /// When flag is true, any changes made to the database data will be
        /// recorded to a table locally for later syncronization when connected.
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="rowID"></param>
        /// <returns></returns>
        public bool WriteDataChanges(string tableName, int rowID, ActionType actionType)
        {
            if (actionType == ActionType.Custom)
            {
                throw new ArgumentException("ActionType cannot be set to CUSTOM without passing a custom query.", "actionType");
            }

            return WriteDataChanges(tableName, rowID, actionType, "");

        }


        public bool WriteDataChanges(string tableName, int rowID, ActionType actionType, string customQuery)
        {
            if (tableName.Length == 0) return false;
            if (rowID == -1) return false;

            //local database connection
            BaseServer localDb = new BaseServer(this._connectionString);

            bool returnValue = false;
            string query = "";
            DataSet ds = null;
            string localQuery = "";

            switch (actionType)
            {
                case ActionType.Update:

                    //get rows
                    ds = localDb.GetData(SELECT_ALL_QUERY + tableName + " WHERE ID = " + rowID);

                    if (ds.Tables[0].Rows.Count == 1)
                    {
                        DataRow row = ds.Tables[0].Rows[0];

                        string fields = BuildFieldInfoUpdate(row);
                        if (fields != null && fields.Length > 0)
                        {
                            query = "UPDATE " + tableName + " SET " + fields + " WHERE ID = " + rowID;
                        }
                    }
                    break;

                case ActionType.Insert: //action should be 1

                    //get row
                    ds = localDb.GetData(SELECT_ALL_QUERY + tableName + " WHERE ID = " + rowID);
                    if (ds.Tables[0].Rows.Count == 1)
                    {
                        DataRow row = ds.Tables[0].Rows[0];
                        string[] fieldInfo = BuildFieldInfoInsert(row);
                        if (fieldInfo != null && fieldInfo.Length == 2)
                        {
                            query = "INSERT INTO " + tableName + " " + fieldInfo[0] + " VALUES " + fieldInfo[1];
                        }
                    }
                    break;

                case ActionType.Delete:

                    query = "DELETE FROM " + tableName + " WHERE ID = " + rowID;

                    break;

                case ActionType.Custom:

                    query = customQuery;
                    break;

                case ActionType.Unknown:
                default:
                    break;
            }

            if (query.Length > 0)
            {
                //switch the table name to insert into the data changes table
                localDb.TableName = "tblLocalDataChanges";

                //replace single quotes with 2 single quotes to work with SQL
                query = query.Replace("'", "''");

                //build the insert query that will save the actual sql query to be ran against
                //a remote database
                localQuery = "INSERT INTO " + localDb.TableName + " (query) VALUES ('" + query + "')";

                int IDCreated = localDb.InsertGetID(localQuery);
                if (IDCreated > 0)
                {
                    returnValue = true;
                }
            }

            return returnValue;
        }


        /// <summary>
        /// Build the field and value parts of the insert query.
        /// </summary>
        /// <param name="row">Data row from the local database</param>
        /// <returns>Array containing field and value parts of the SQL query</returns>
        public string[] BuildFieldInfoInsert(DataRow row)
        {
            string fields = "( ";
            string values = "( ";

            foreach (DataColumn column in row.Table.Columns)
            {
                //skip the ID column
                if (column.ColumnName != "ID")
                {
                    if (row[column] == System.DBNull.Value)
                    {
                        fields += column.ColumnName;
                        values += "NULL";
                    }
                    else
                    {
                        fields += column.ColumnName;

                        if (column.DataType == System.Type.GetType("System.String"))
                        {
                            values += "'" + row[column].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            values += SqlValue(row[column]);
                        }
                    }
                    fields += ",";
                    values += ",";
                }
            }

            //remove trailing commas
            fields = fields.Remove(fields.Length - 1);
            values = values.Remove(values.Length - 1);

            fields += ") ";
            values += ") ";

            string[] results = new string[] { fields, values };
            return results;
        }


        /// <summary>
        /// A value that is not text, as SQL text: a date quoted in the form SQLite stores, a number
        /// with a point whatever the culture.
        /// </summary>
        private static string SqlValue(object value)
        {
            if (value is DateTime)
            {
                return "'" + ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", System.Globalization.CultureInfo.InvariantCulture) + "'";
            }
            return System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
        }


        /// <summary>
        /// Builds field and value parts of the update query.
        /// </summary>
        /// <param name="row">Data row from the local database</param>
        /// <returns>Fields and values for the SQL update query</returns>
        public string BuildFieldInfoUpdate(DataRow row)
        {
            string set = "";

            foreach (DataColumn column in row.Table.Columns)
            {
                //skip the ID column
                if (column.ColumnName != "ID")
                {
                    if (row[column] == System.DBNull.Value)
                    {
                        set = set + column.ColumnName + "=NULL";
                    }
                    else
                    {
                        set = set + column.ColumnName + "=";

                        //add single quotes for string columns
                        if (column.DataType == System.Type.GetType("System.String"))
                        {
                            set = set + "'" + row[column].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            set += SqlValue(row[column]);
                        }
                    }
                    set += ",";
                }
            }

            //remove trailing comma
            set = set.Remove(set.Length - 1);

            return set;
        }


        /// <summary>
        /// Selects all rows from the set table where the row Id = tableID
        /// </summary>
        /// <param name="tableID"></param>
        /// <returns></returns>
        public DataSet GetRowsByID(int tableID)
        {
            return GetData(SELECT_ALL_QUERY + TableName + " WHERE ID = " + tableID);
        }
        #endregion


        #region session methods

        public DataSet GetData(string selectQuery)
        {
            SQLiteDataAdapter dataAdapter = null;
            SQLiteTransaction transaction = null;

            try
            {
                if (IsConnectionOK())
                {
                    transaction = _connection.BeginTransaction();

                    dataAdapter = new SQLiteDataAdapter(selectQuery, _connection);

                    _dataSet = new DataSet();

                    dataAdapter.Fill(_dataSet);

                    dataAdapter.Dispose();

                    transaction.Commit();
                }

                return _dataSet;
            }
            catch (Exception ex)
            {
                if (transaction != null) transaction.Rollback();

                throw new Exception(ex.Message);
            }
            finally
            {
                if (transaction != null) transaction.Dispose();

                _connection.Close();
                _connection.Dispose();
                _connection = null;
            }
            
        }
        
        
        public SQLiteDataReader GetDataReadOnly(string selectQuery)
        {
            SQLiteDataReader dataReader = null;
            SQLiteCommand selectCommand = null;
            
            try
            {
                // can't read and write s to a SQLite database at the same time
                // using multiple connections so choose one or the other.
                if( IsConnectionOK() )
                {                    
                    selectCommand = new SQLiteCommand(selectQuery);
                    selectCommand.Connection = this._connection;
                    dataReader = selectCommand.ExecuteReader();
                }
                
                return dataReader;                
            }
            catch (Exception ex)
            {
                throw new Exception(ex.StackTrace);
            }
        }

        /// <summary>
        /// Performs a select query to retrieve data from a connection other than the instance connection.
        /// The code is encapsulated in a try/finally block to ensure the connection is closed
        /// once it is finished.
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="selectQuery"></param>
        /// <returns></returns>
        public DataSet GetCustomData(string connectionString, string selectQuery)
        {
            DataSet dataSet = null;
            SQLiteConnection connection = null;
            SQLiteDataAdapter dataAdapter = null;
            SQLiteTransaction transaction = null;

            try
            {
                connection = new SQLiteConnection(connectionString);
                connection.Open();
                transaction = connection.BeginTransaction();
                dataAdapter = new SQLiteDataAdapter(selectQuery, connection);

                dataSet = new DataSet();

                dataAdapter.Fill(dataSet);
                transaction.Commit();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (connection != null)
                {
                    connection.Close();
                    connection.Dispose();
                }
            }

            return dataSet;
        }


        public object GetScalar(string query)
        {
            object returnValue = null;
            SQLiteTransaction transaction = null;
            SQLiteCommand command = null;

            try
            {
                if (!IsConnectionOK())
                {
                    OpenConnection(_connectionString);
                }

                transaction = _connection.BeginTransaction();

                command = new SQLiteCommand(query, _connection);
                returnValue = command.ExecuteScalar();


                transaction.Commit();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message + " " + ex.StackTrace + "\nQuery: [" + query + "]");
            }
            finally
            {
                _connection.Close();
                _connection.Dispose();
                _connection = null;
            }

            return returnValue;
        }


        public bool Exists(string columnName, string value, string dataType)
        {
            if (_dataSet == null) throw new Exception("Exists method was called before a query was performed.");

            DataRow[] rows;

            if (dataType == "System.String")
            {
                string filterValue = value == null ? "" : value.Replace("'", "''");
                rows = _dataSet.Tables[0].Select(columnName + " = '" + filterValue + "'");
            }
            else if (dataType == "System.Int32")
            {
                int intValue = int.Parse(value);
                rows = _dataSet.Tables[0].Select(columnName + " = " + intValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
            else
            {
                throw new Exception("Invalid dataType supplied.");
            }

            if (rows.Length > 0) return true;

            return false;
        }


        /// <summary>
        /// Takes the passed string value and searches the table for existance of matching simple string (WHERE column='value')
        /// </summary>
        /// <param name="columnName">Name of the column in the database</param>
        /// <param name="stringValue">Value to search for in the database, must be a simple string</param>
        /// <returns>True if a row was found</returns>
        public bool ExistsByString(string columnName, string stringValue)
        {
            //escape apostrophe
            if (stringValue != null)
            {
                stringValue = stringValue.Replace("'", "''");
            }

            object returnValue = GetScalar("SELECT COUNT (ID) FROM " + TableName + " WHERE " + columnName + " = '" + stringValue + "'");

            int count = 0;

            if (returnValue != null)
            {
                count = SafeTypecast.ToInt(returnValue);
            }

            if (count > 0)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Does the passed in value exist in the passed column name
        /// 
        /// SELECT COUNT (ID) FROM tableName WHERE 'columnName' LIKE ('%value_goes_here%')
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool ExistsLike(string columnName, string value)
        {
            // trim whitespace
            value = value.Trim();
            
            //escape apostrophe
            if (value.Contains("'"))
            {
                value = value.Replace("'", "''");
            }

            int count = 0;
            object returnValue = GetScalar("SELECT COUNT (ID) FROM " + TableName + " WHERE " + columnName + " LIKE '%" + value + "%'");

            if (returnValue != null)
            {
                count = SafeTypecast.ToInt(returnValue);
            }

            if (count > 0)
            {
                return true;
            }

            return false;
        }


        public int Update(string query)
        {
            int rowCount = 0;

            rowCount = ExecuteNonQuery(query);

            return rowCount;
        }


        /// <summary>
        /// This calls the update for this poco.
        /// </summary>
        /// <returns></returns>
        public int Update()
        {
            int rowCount = 0;

            string query = "UPDATE " + _tableName + " SET ";
            SQLiteTransaction transaction = null;
            SQLiteCommand command = null;

            try
            {
                if (IsConnectionOK())
                {
                    transaction = _connection.BeginTransaction();

                    command = new SQLiteCommand(query, _connection);

                    //loop the fields and add them to the update query
                    for (int i = 0; i < _fields.Count; i++)
                    {
                        //skip the id field
                        if (_fields.GetKey(i) != "ID" && _fields.GetValues(i) != null)
                        {
                            string key = _fields.GetKey(i).ToString();
                            query += key + "=@" + key;
                            query += ",";
                            if (_fields.Get(i) == null)
                            {
                                command.Parameters.AddWithValue(key, System.DBNull.Value);
                            }
                            else
                            {
                                command.Parameters.AddWithValue(key, _fields.Get(i).ToString());
                            }
                        }
                    }//end for

                    command.Parameters.AddWithValue("ID", _fields["ID"]);

                    //remove last comma from fields
                    query = query.Remove(query.Length - 1);

                    //add where clause
                    query += " WHERE ID=@ID";

                    command.CommandText = query;

                    rowCount = command.ExecuteNonQuery();

                    transaction.Commit();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                //close the connection 
                _connection.Close();
                _connection.Dispose();
                _connection = null;
            }

            return rowCount;
        }


        /// <summary>
        /// This calls the insert for this poco.
        /// </summary>
        /// <returns></returns>
        public int Insert()
        {
            int rowCount = 0;

            string query = "INSERT INTO " + _tableName + " ";
            SQLiteTransaction transaction = null;
            SQLiteCommand command = null;

            try
            {
                if (IsConnectionOK())
                {
                    transaction = _connection.BeginTransaction();
                    command = new SQLiteCommand(_connection);

                    string fields = "( ";
                    string values = "( ";

                    //loop the fields and add them to the insert query
                    for (int i = 0; i < _fields.Count; i++)
                    {
                        //skip the id field
                        if (_fields.GetKey(i) != "ID" && _fields.GetValues(i) != null)
                        {
                            string key = _fields.GetKey(i).ToString();
                            fields += key;
                            values += "@" + key;


                            fields += ",";
                            values += ",";

                            if (_fields.Get(i) == null)
                            {
                                command.Parameters.AddWithValue(key, System.DBNull.Value);
                            }
                            else
                            {
                                command.Parameters.AddWithValue(key, _fields.Get(i).ToString());
                            }
                        }

                    }//end for

                    //remove last commas from fields and values
                    fields = fields.Remove(fields.Length - 1);
                    values = values.Remove(values.Length - 1);

                    fields += ") ";
                    values += ") ";

                    query += fields + " VALUES " + values;

                    command.CommandText = query;

                    rowCount = command.ExecuteNonQuery();
                    transaction.Commit();

                    //clear the command parameters because we are re-using the command for selecting the last assigned
                    //rowid for this session.
                    command.Parameters.Clear();

                    command.CommandText = "SELECT last_insert_rowid() FROM " + TableName;
                    IDCreated = SafeTypecast.ToInt(command.ExecuteScalar(), 0);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                //a transaction still open when it is disposed is rolled back; then the connection is closed
                if (command != null) command.Dispose();
                if (transaction != null) transaction.Dispose();

                _connection.Close();
                _connection.Dispose();
                _connection = null;
            }

            return rowCount;

        }


        /// <summary>
        /// For those queries that do not use the update method (1 row only) then we need
        /// to perform the following query in order to get the correct 'last inserted ID'
        /// </summary>
        /// <returns></returns>
        private int GetLastID()
        {

            

            try
            {
                if (IsConnectionOK())
                {
                    SQLiteCommand command = new SQLiteCommand("SELECT last_insert_rowid() FROM " + this.TableName, _connection);

                    this.IDCreated = SafeTypecast.ToInt(command.ExecuteScalar(), 0);

                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                //close the connection 
                _connection.Close();
            }

            return IDCreated;

        }


        /// <summary>
        /// Executes a custom query to insert a new row into the table
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public int Insert(string query)
        {
            int rowCount = 0;

            rowCount = ExecuteNonQuery(query);

            return rowCount;
        }

		/// <summary>
		/// Executes an insert query, and then returns the new ID created. This is for
		/// inserting ID associations where an insert was done on 2 tables.
		/// </summary>
		/// <param name="query"></param>
		/// <returns></returns>
		public int InsertGetID(string query)
		{
			int rowCount = 0;
			
			rowCount = ExecuteInsertWithNewRowID(query);
			
			return rowCount;
		}


        /// <summary>
        /// Deletes a row from the database using the where clause. 
        /// </summary>
        /// <param name="query">Entire SQL Query</param>
        /// <returns>1 if successful, 0 otherwise</returns>
        public int Delete(string query)
        {
            int rowCount = 0;

            rowCount = ExecuteNonQuery(query);

            return rowCount;
        }

        /// <summary>
        /// Deletes a row from the database using the class' row id. The rowId is set with FindByID or
        /// FindByColumn(string column, string value)
        /// </summary>
        /// <returns>1 if successful, 0 otherwise</returns>
        public int Delete(int rowID)
        {
            int rowCount = 0;

            rowCount = ExecuteNonQuery("DELETE FROM " + TableName + " WHERE ID = " + rowID);

            return rowCount;
        }


		protected bool DropTable(string tableName)
		{
			string query = "DROP TABLE " + tableName;
			
			ExecuteNonQuery(query);
			
			return true;
		}
		
		
        protected bool CreateTable(string query)
        {
            ExecuteNonQuery(query);

            return true;
        }


        protected bool CloseConnection()
        {
            try
            {
                if (_connection != null && _connection.State == ConnectionState.Open)
                {
                    _connection.Close();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.StackTrace);
            }

            return true;
        }


        #region execution methods
        
        
        /// <summary>
        /// Executes the passed non-query
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public int ExecuteNonQuery(string query)
        {
            int rowCount = 0;
            SQLiteTransaction transaction = null;

            try
            {
                if (IsConnectionOK())
                {
                    //Start a local transaction
                    transaction = _connection.BeginTransaction();

                    // SqliteCommand objects manipulate the SQLite engine with SQLite commands
                    SQLiteCommand sqlCommand = this._connection.CreateCommand();

                    // Set the command text to the passed query
                    sqlCommand.CommandText = query;

                    rowCount = sqlCommand.ExecuteNonQuery();

                    // since SQLiteCommand is IDisposable - call Dispose
                    sqlCommand.Dispose();

                    //Commit(saves this query to the db, technically we only need to do a commit on the final query)
                    transaction.Commit();
                }
            }
            catch (Exception ex)
            {
                if (transaction != null) transaction.Rollback();

                throw new Exception(ex.Message);
                }
            finally
            {
                //dispose of the transaction
                if (transaction != null) transaction.Dispose();

                _connection.Close();
                _connection.Dispose();
                _connection = null;
                }

            return rowCount;
            }


        /// <summary>
        /// Executes an insert query with a new row ID created
        /// </summary>
        /// <param name="insertQuery"></param>
        /// <returns></returns>
        private int ExecuteInsertWithNewRowID(string insertQuery)
        {
            int updateCount = 0;

            try
            {
                if (IsConnectionOK())
                {


                    SQLiteTransaction transaction = _connection.BeginTransaction();

                    SQLiteCommand command = new SQLiteCommand(insertQuery, _connection);
                    updateCount = command.ExecuteNonQuery();

                    transaction.Commit();

                    if (updateCount == 1)
                    {
                        //clear the command parameters because we are re-using the command for selecting the last assigned
                        //rowid for this session.
                        command.Parameters.Clear();

                        command.CommandText = "SELECT last_insert_rowid() FROM " + TableName;
                        IDCreated = SafeTypecast.ToInt(command.ExecuteScalar(), 0);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
                }
            finally
            {
                //close the connection 
                _connection.Close();
                }

            return IDCreated;
            }

        #endregion


        /// <summary>
        /// Checks to make sure the connection is open (UA persisted session).
        /// If necessary it will reconnect.
        /// </summary>
        private bool IsConnectionOK()
        {
            //handle possible SQLite errors caused by the new UA persisted session when no
            //connection string has been created yet.
            if (_connection == null || _connection.State != ConnectionState.Open & _connectionString != "")
            {
                OpenConnection(_connectionString);

                if (_connection.State == ConnectionState.Open)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true; // our connection is Open already
            }

        }

        public bool OpenConnection(string connectionString)
        {
            try
            {
                _connection = new SQLiteConnection(connectionString);

                _connection.Open();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            return true;

        }

        #endregion


        #region Utilities

        public static string CleanFieldValue(string fieldValue)
        {
            // remove single quotes
            fieldValue = fieldValue.Replace("'", "");

            return fieldValue;
        }

        #endregion


        #region properties
        public string ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value; }
        }


        public SQLiteConnection Connection
        {
            get { return _connection; }
        }


        public DataSet Data
        {
            get { return _dataSet; }
        }


        public string SelectQuery
        {
            get { return _query; }
            set { _query = value; }
        }


        /// <summary>
        /// A class that maps to one table overrides this, so the constructor that takes a row ID
        /// can build its select before the class's own constructor runs.
        /// </summary>
        public virtual string TableName
        {
            get { return _tableName; }
            set { _tableName = value; }
        }


        public int IDCreated
        {
            get { return _IDCreated; }
            set { _IDCreated = value; }
        }


        public NameValueCollection Fields
        {
            get { return _fields; }
            set { _fields = value; }
        }


        public SortedList Results
        {
            get { return _results; }
            set { _results = value; }
        }

        #endregion
    }
}
