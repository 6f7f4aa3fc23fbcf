/*
 * Runs SQL Server commands and queries over one connection that each instance keeps open and
 * reuses. The constructor that takes a connection string opens that connection at once, and the
 * parameterless one opens it on first use through IsConnectionOK. The insert, update and delete
 * helpers run text commands on it and return the row count. GetData keeps its result in _dataSet,
 * and Exists and the Data property read that result later, so GetData must run first.
 * GetCustomData uses its own short-lived connection and leaves the shared one alone.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;


namespace PRINETOR.Library.Data
{
    public class Base
    {
        /// <summary>
        /// Used by every reconnect, so changing it through ConnectionString only takes effect the
        /// next time a connection is opened.
        /// </summary>
        protected string _connectionString;
        private SqlConnection _connection;
			
        /// <summary>
        /// Holds the last GetData result and is replaced by each call.
        /// </summary>
        protected DataSet _dataSet;
        private string _query;
        private int _IDCreated;


        public Base()
        {

        }


        public Base(string connectionString)
        {
            _connectionString = connectionString;

            Init();
        }


        protected void Init()
        {
            OpenConnection(_connectionString);
        }


        ~Base()
        {
        }


		/// <summary>
		/// Returns the number of affected rows, or 0 when no open connection can be had. Any
		/// failure is rethrown as a plain Exception that carries only the message.
		/// </summary>
		public int Delete(string query)
		{
			int rowCount = 0;
			
			try
			{
				if(IsConnectionOK())
				{
					SqlCommand command = new SqlCommand(query, _connection);
					rowCount = command.ExecuteNonQuery();
				}
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
			
			return rowCount;
		}

        public int Update(string query)
        {
            int rowCount = 0;

            try
            {
                if (IsConnectionOK())
                {
                    SqlCommand command = new SqlCommand(query, _connection);
                    rowCount = command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            return rowCount;
        }

        /// <summary>
        /// Each key in parameters becomes a parameter name, so the keys must match the names in the
        /// query text. A null value is sent as DBNull and any other value as its string.
        /// </summary>
        public int Update(string query, NameValueCollection parameters)
        {
			int rowCount = 0;
			
			try
			{
				if(IsConnectionOK())
				{
					SqlCommand command = new SqlCommand(query, _connection);
                    
					for(int i = 0; i < parameters.Count; i++ )
					{
						string key = parameters.GetKey(i).ToString();
						if (parameters.Get(i) == null)
						{
							command.Parameters.AddWithValue(key, System.DBNull.Value);
						}
						else
						{
							command.Parameters.AddWithValue(key, parameters.Get(i).ToString());
						}
					}//end for

					rowCount = command.ExecuteNonQuery();
				}
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
			
			return rowCount;
        }

        /// <summary>
        /// Assigns only UpdateCommand, so rows in targetDataSet that were added or deleted are not
        /// handled by this call. It skips IsConnectionOK and uses _connection as it stands.
        /// </summary>
        public int Update(string query, DataSet targetDataSet)
        {
            if (query.Length == 0) throw new ArgumentException("Query cannot be a zero-length string", "query");
            if (targetDataSet == null) throw new ArgumentNullException("targetDataSet", "DataSet cannot be null");

            int returnValue = -1;

            try
            {
                // this is where we'll use the data adapter
                SqlDataAdapter adapter = new SqlDataAdapter(query, _connection);

                // and then let a command builder make the update, insert and delete commands
                // from the select
                adapter.UpdateCommand = new SqlCommandBuilder(adapter).GetUpdateCommand();

                // and finally update the database
                returnValue = adapter.Update(targetDataSet);
            }
            catch (System.Exception ex)
            {
                throw new Exception(ex.Message);
            }

            return returnValue;
        }

        public int Insert(string query)
        {
			int rowCount = 0;
			
			try
			{
				if(IsConnectionOK())
				{
					SqlCommand command = new SqlCommand(query, _connection);
					
					rowCount = command.ExecuteNonQuery();
				}
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
			
			return rowCount;
        }

        public int Insert(string query, NameValueCollection parameters)
        {
			int rowCount = 0;
			
			try
			{
				if(IsConnectionOK())
				{
					SqlCommand command = new SqlCommand(query, _connection);
                    
					for(int i = 0; i < parameters.Count; i++ )
					{
						string key = parameters.GetKey(i).ToString();
                        // a null value is written as DBNull, as Update does
                        object val = (object)parameters.Get(i) ?? System.DBNull.Value;
						command.Parameters.AddWithValue(key, val);
					}//end for

					rowCount = command.ExecuteNonQuery();
				}
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
			
			return rowCount;

        }


        /// <summary>
        /// When no connection can be opened, the previous _dataSet is returned unchanged, and that
        /// may be null.
        /// </summary>
        public DataSet GetData(string selectQuery)
        {
			if(IsConnectionOK())
			{
                SqlDataAdapter dataAdapter = new SqlDataAdapter(selectQuery, _connection);
				
				_dataSet = new DataSet();
				
				dataAdapter.Fill(_dataSet);
			}
			
			return _dataSet;
        }


        /// <summary>
        /// Performs a select query to retrieve datafrom a connection other than SQLite.
        /// The code is encapsulated in a try/finally block to ensure the connection is closed
        /// once it is finished.
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="selectQuery"></param>
        /// <returns></returns>
        public DataSet GetCustomData(string connectionString, string selectQuery)
        {
            DataSet dataSet = null;
            SqlConnection connection = null;
            SqlDataAdapter dataAdapter = null;

            try
            {
                connection = new SqlConnection(connectionString);
                connection.Open();
                dataAdapter = new SqlDataAdapter(selectQuery, connection);

                dataSet = new DataSet();

                dataAdapter.Fill(dataSet);

                connection.Close();
            }
            catch (Exception ex)
            {
                // The rethrown exception carries the stack trace text as its message, not the
                // original message.
                throw new Exception(ex.StackTrace);
            }
            finally
            {
                // Close was already called on success, and a second Close on a closed
                // SqlConnection does nothing.
                if (connection != null) connection.Close();    
            }

            return dataSet;
        }


		public object GetScalar(string query)
		{
			object returnValue = null;
			
			// No try block here, so a database error reaches the caller as the original exception.
			if(!IsConnectionOK())
			{
				OpenConnection(_connectionString);	
			}

            SqlCommand command = new SqlCommand(query, _connection);
			// Returns the first column of the first row, or null when the query returns no rows.
			returnValue = command.ExecuteScalar();
			
			return returnValue;
		}
		
		
		/// <summary>
		/// The row count is returned boxed as object, unlike Insert, Update and Delete, which
		/// return int.
		/// </summary>
		public object ExecuteNonQuery(string query)
		{
			object rowCount = null;
			
			if(!IsConnectionOK())
			{
				OpenConnection(_connectionString);
			}
	
            SqlCommand command = new SqlCommand(query, _connection);
			rowCount = command.ExecuteNonQuery();
				
			return rowCount;
		}


        public bool Exists(string columnName, string value)
        {
            if (_dataSet == null) throw new Exception("Exists method was called before a query was performed.");

            DataRow[] rows;
            // Single quotes are doubled for the DataTable.Select expression, so O'Neil becomes
            // Name = 'O''Neil'. A null value matches an empty string.
            string filterValue = value == null ? "" : value.Replace("'", "''");
            rows = _dataSet.Tables[0].Select(columnName + " = '" + filterValue + "'");

            if (rows.Length > 0) return true;

            return false;
        }


        /// <summary>
        /// Wraps each clause in parentheses and joins them with AND, so ("a=1", "b=2") gives "
        /// WHERE (a=1) AND (b=2)". With no clauses the result is just " WHERE ".
        /// </summary>
        public string GetWhere(params string[] whereClauses)
        {
            string whereQuery = " WHERE ";
            for(int i=0; i < whereClauses.Length; i++)
            {
                if (i > 0) whereQuery += " AND ";
                whereQuery += "(" + whereClauses[i] + ")";
            }

            return whereQuery;
        }


        private bool IsConnectionOK()
        {
            // & binds tighter than ||, so the test reads: no connection, or (not open and string
            // not empty). A connection that exists but is closed, with an empty connection string,
            // is reported as OK without reopening. A null connection is always reopened.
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
                // the connection that is replaced is closed and released first
                if (_connection != null) _connection.Dispose();
                // Always creates a new SqlConnection and never reopens the old one. The method
                // returns true or throws, so callers never see false.
                _connection = new SqlConnection(connectionString);

                _connection.Open();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            return true;
        }


        /// <summary>
        /// Closes only an open connection and leaves it in place, so a later IsConnectionOK reopens
        /// it by creating a new one.
        /// </summary>
        private bool CloseConnection()
        {
			try
			{
                if (_connection != null && _connection.State == ConnectionState.Open)
                {
                    _connection.Close();
                }
			}
			catch(Exception ex)
			{
				throw new Exception(ex.StackTrace);
			}

			return true;
        }



		#region Utilities

        /// <summary>
        /// Maps true to 1 and false to 0, for building bit or int values in query text.
        /// </summary>
        public static int BoolToInt(bool boolValue)
        {
            if (boolValue)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Removes single quotes rather than doubling them, so O'Neil becomes ONeil.
        /// </summary>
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


        public SqlConnection Connection
        {
            get { return _connection; }
        }


        public DataSet Data
        {
            get { return _dataSet; }
        }


        /// <summary>
        /// Only stored for callers. No method in this class reads it or runs it.
        /// </summary>
        public string SelectQuery
        {
            get { return _query; }
            set { _query = value; }
        }


        /// <summary>
        /// Only stored for callers. No method in this class sets it after an insert.
        /// </summary>
        public int IDCreated
        {
            get { return _IDCreated; }
            set { _IDCreated = value; }
        }
		
		#endregion
    }
}
