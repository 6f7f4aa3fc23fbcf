/*
 * Reads and reshapes one company's data table, whose name the constructor looks up in
 * tblCompany.CompanyTableName, using SQL sent through BaseServer on the given connection string.
 * The row with LUValueNameID 0 is a header whose valueNNN cells hold period labels; every other
 * row is a financial term with one text value per period column. GetDataTable reads the table and
 * rebuilds _periodColumnHash from label to column name, which Import relies on. AddPeriod checks
 * PeriodExists and places a new column in chronological order in an in-memory copy;
 * CreateTempTable then backs up and empties the live table and adds a column, and InsertAll writes
 * every row back. DeletePeriod removes a column by rebuilding the table through a _new copy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using PRINETOR.Library.Utility;
namespace CSDataLib
{
    public class CompanyData
    {
        private int _companyID = -1;
        /// <summary>
        /// The constructor throws when this stays empty, so every instance holds a table name.
        /// </summary>
        private string _companyDataTableName = "";
        private string _connectionString = "";
        /// <summary>
        /// Null until GetDataTable runs; maps each header cell value to the name of its value
        /// column.
        /// </summary>
        private System.Collections.Hashtable _periodColumnHash = null;

        public CompanyData(string connectionString, int companyID)
        {
            if (connectionString == null || connectionString.Length == 0)
            {
                throw new System.ArgumentException("Invalid connection string", "connectionString");
            }
            if (companyID < 0)
            {
                throw new System.ArgumentException("Invalid companyID", "companyID");
            }
            this._companyID = companyID;

            this._connectionString = connectionString;

            PRINETOR.Library.Data.BaseServer server = new PRINETOR.Library.Data.BaseServer(this._connectionString);
            // companyID is an int, so only its digits reach the SQL.
            this._companyDataTableName = SafeTypecast.ToString(server.GetScalar("SELECT CompanyTableName FROM tblCompany WHERE ID = " + this._companyID));

            // An empty name means the company has no data table, and no instance is created.
            if (this._companyDataTableName.Length == 0)
            {
                throw new System.ArgumentException("There was no company data table for the supplied companyID.", "_companyDataTableName");
            }
        }
        public DataSet GetDataTable()
        {
            PRINETOR.Library.Data.BaseServer server = new PRINETOR.Library.Data.BaseServer(this._connectionString);

            if (this._companyDataTableName.Length > 0)
            {
                // The loop below treats Rows[0] as the header, relying on the header's
                // LUValueNameID 0, the lowest key, coming back first.
                DataSet returnSet = server.GetData("SELECT * FROM " + this._companyDataTableName);
                this._periodColumnHash = new System.Collections.Hashtable();

                foreach (System.Data.DataColumn column in returnSet.Tables[0].Columns)
                {
                    // Contains is case-sensitive, so LUValueNameID and LUValueName, which hold
                    // "Value", are not picked up; only the valueNNN columns are.
                    if (column.ColumnName.Contains("value"))
                    {
                        // Two value columns with the same header cell, two empty ones included,
                        // make Add throw.
                        this._periodColumnHash.Add(returnSet.Tables[0].Rows[0][column], column.ColumnName);
                    }
                }

                return returnSet;
            }
            else
            {
                return null;
            }
        }
        public bool AddPeriod(string period)
        {
            // Reads the current table first so the new column is placed against the live data.
            return this.AddPeriod(this.GetDataTable(), period);
        }
        /// <summary>
        /// Reads only the header row and compares its cells with period as strings, exactly and
        /// case-sensitively.
        /// </summary>
        public bool PeriodExists(string period)
        {
            PRINETOR.Library.Data.BaseServer server = new PRINETOR.Library.Data.BaseServer(this._connectionString);
            DataSet companyData = server.GetData("SELECT * FROM " + this._companyDataTableName + " WHERE LUValueNameID = 0");

            if (companyData.Tables[0].Rows.Count == 1)
            {
                // Every column is compared, the fixed ones included, so a period equal to the
                // header's LUValueName or LUStatementTypeName text also counts as present.
                foreach (System.Data.DataColumn column in companyData.Tables[0].Columns)
                {
                    if (companyData.Tables[0].Rows[0][column].ToString() == period)
                    {
                        return true;
                    }
                }

                return false;
            }
            else
            {
                return false;
            }
        }
        public bool AddPeriod(DataSet companyData, string period)
        {
            // check to see if it is already there
            if (this.PeriodExists(period))
            {
                return false;
            }

            // Only the in-memory DataSet changes here; the live table stays untouched until
            // CreateTempTable runs.
            companyData = this.InsertDataSetColumn(companyData, period);

            if (companyData != null)
            {
                // Backs up and empties the live table and adds the extra column, so InsertAll can
                // write the reshaped rows into a table of matching width.
                int result = this.CreateTempTable();
                bool importResult = false;

                if (result > 0)
                {
                    // Writes the whole DataSet back, header row included, in the new column
                    // layout.
                    importResult = this.InsertAll(companyData, this._companyDataTableName);

                    if (importResult)
                    {
                        // Refreshes _periodColumnHash so Import can find the new period's column.
                        this.GetDataTable();
                    }
                }

                return importResult;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Copies one period's values from an outside DataSet: for each term row, the cell in its
        /// column named period is written into this table's value column for that label, matched by
        /// LUValueNameID.
        /// </summary>
        public bool Import(DataSet companyDataToImport, string period)
        {
            if (companyDataToImport == null || companyDataToImport.Tables[0].Rows.Count == 0)
            {
                return false;
            }
            if (period == null || period.Length == 0)
            {
                return false;
            }
            PRINETOR.Library.Data.BaseServer server = new PRINETOR.Library.Data.BaseServer(this._connectionString);
            // The period columns are known once the company's data has been read.
            if (this._periodColumnHash == null)
            {
                this.GetDataTable();
            }

            // LUValueNameID > 0 keeps only term rows and leaves out the header row 0.
            DataRow[] valueRows = companyDataToImport.Tables[0].Select("LUValueNameID > 0");
            string nonQuery = "";
            foreach (DataRow row in valueRows)
            {
                // The check depends only on the imported table's columns, so either every term row
                // is written or none is; with none, the batch text stays empty.
                if (row.Table.Columns.Contains(period))
                {
                    // period must already be a header label here; the Hashtable lookup gives null
                    // for an unknown key, and ToString then throws.
                    string columnName = this._periodColumnHash[period].ToString();

                    // we need to get the data from the imported data.

                    nonQuery += "UPDATE " + this._companyDataTableName + " SET " + columnName + "='" + System.Convert.ToString(row[period]).Replace("'", "''") + "' WHERE LUValueNameID=" + row["LUValueNameID"] + ";";
                }
            }

            // All UPDATE statements go in one call, joined by semicolons.
            int result = server.ExecuteNonQuery(nonQuery);

            // True when the batch reports any changed row.
            if (result > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Appends a new valueNNN column, then shifts each row's values one column right from the
        /// insert position, so the freed cell sits in chronological order; column names stay in
        /// place and only values move. Example: value001..value003 at ordinals 4-6 with a position
        /// of 5 give value004 at 7; each row copies 6 to 7 and 5 to 6 and clears 5, and the header
        /// cell at 5 takes the period.
        /// </summary>
        private DataSet InsertDataSetColumn(DataSet companyData, string period)
        {
            int newColumnLocation = -1;

            // we need to find out where to put the new column
            newColumnLocation = this.GetNewPeriodLocation(companyData, period);

            // add the column.
            string newColumnName = this.GetNextValueColumnName(companyData.Tables[0].Columns);
            companyData.Tables[0].Columns.Add(newColumnName, typeof(string));

            // update the rows.
            if (newColumnLocation == -1)
            {
                // -1 means no existing period comes later, so the period fills the appended last
                // column and nothing shifts.
                newColumnLocation = companyData.Tables[0].Columns.Count - 1;
            }
            else
            {
                // shift everything over one.
                foreach (DataRow row in companyData.Tables[0].Rows)
                {
                    for (int colCt = companyData.Tables[0].Columns.Count - 1; colCt > newColumnLocation; colCt--)
                    {
                        row[companyData.Tables[0].Columns[colCt]] = row[companyData.Tables[0].Columns[colCt - 1]];

                        // Reaching the column just right of the insert position means all moves
                        // are done; that slot is cleared to DBNull, so term rows start empty for
                        // the new period.
                        if (colCt == newColumnLocation + 1)
                        {
                            row[companyData.Tables[0].Columns[colCt - 1]] = System.DBNull.Value;
                            break;
                        }
                    }
                }
            }
            // put the new column in the table
            companyData.Tables[0].Rows[0][newColumnLocation] = period;
            return companyData;
        }
        /// <summary>
        /// Scans the value columns left to right, comparing the new period with each header label
        /// by year, then by the second character of its quarter text read as a number. It returns
        /// the first column whose year is later, or whose year is the same with the same or a later
        /// quarter; a same-year column with an earlier quarter sets the next ordinal, and the scan
        /// goes on. Example: labels year Y quarter 2 at 4 and Y quarter 4 at 5, new Y quarter 3:
        /// ordinal 4 sets 5, then ordinal 5 returns 5. A period later than all of them gives -1.
        /// </summary>
        public int GetNewPeriodLocation(System.Data.DataSet companyData, string period)
        {
            int returnValue = -1;

            System.Data.DataRow companyRow = companyData.Tables[0].Rows[0];
            foreach (DataColumn column in companyRow.Table.Columns)
            {
                if (column.ColumnName.Contains("value"))
                {
                    // get the new period.
                    string quarter = (DataUtility.GetQuarterFromPeriodName(period));
                    int quarterValue = SafeTypecast.ToInt(quarter.Substring(1, 1));
                    quarter = DataUtility.GetQuarterFromPeriodName(companyRow[column.ColumnName].ToString());
                    int quarterValue2 = SafeTypecast.ToInt(quarter.Substring(1, 1)); ;

                    int year = SafeTypecast.ToInt(DataUtility.GetYearFromPeriodName(period));
                    int year2 = SafeTypecast.ToInt(DataUtility.GetYearFromPeriodName(companyRow[column.ColumnName].ToString()));

                    if (year == year2 || year < year2)
                    {
                        // An earlier year goes before this column whatever its quarter; a later
                        // quarter of the same year goes after it, unless a later column follows.
                        if (quarterValue <= quarterValue2 || year < year2)
                        {
                            returnValue = column.Ordinal;
                            break;
                        }
                        else if (quarterValue > quarterValue2)
                        {
                            returnValue = column.Ordinal + 1;
                        }

                    }

                }

            }
            return returnValue;
        }
        private int InsertTableColumn()
        {
            int rowsAffected = -1;
            return rowsAffected;
        }
        private string GetNewDataColumnName()
        {
            string retName = "";
            return retName;
        }

        private string GetTempTableQuery(string liveTableName, string dataColumnToSkip)
        {

            string tempTable = liveTableName + "_temp";

            PRINETOR.Library.Data.BaseServer server = new PRINETOR.Library.Data.BaseServer(this._connectionString);

            string query = "CREATE TEMPORARY TABLE "
                            + tempTable + " ("
                                + "  LUStatementTypeID    integer NOT NULL,"
                                + "  LUStatementTypeName  varchar(100) NOT NULL,"
                                + "  LUValueNameID        integer PRIMARY KEY,"
                                + "  LUValueName          varchar(100) NOT NULL";

            DataSet returnSet = server.GetData("Pragma table_info(" + liveTableName + ")");
            foreach (DataRow row in returnSet.Tables[0].Rows)
            {
                if (row["Name"].ToString().Contains("value") && row["Name"].ToString() != dataColumnToSkip)
                {
                    query += "," + row["Name"] + " varchar(15) ";
                }
            }

            query += ");";

            return query;
        }
        /// <summary>
        /// Builds the same column list as a permanent table under newTableName; DeletePeriod passes
        /// the old last value column, which disappears once the remaining columns are renumbered.
        /// </summary>
        private string GetDeleteTableQuery(string liveTableName, string newTableName, string dataColumnToSkip)
        {

            PRINETOR.Library.Data.BaseServer server = new PRINETOR.Library.Data.BaseServer(this._connectionString);

            string query = "CREATE TABLE " + newTableName + " ("
                                + "  LUStatementTypeID    integer NOT NULL,"
                                + "  LUStatementTypeName  varchar(100) NOT NULL,"
                                + "  LUValueNameID        integer PRIMARY KEY,"
                                + "  LUValueName          varchar(100) NOT NULL";

            DataSet returnSet = server.GetData("Pragma table_info(" + liveTableName + ")");
            foreach (DataRow row in returnSet.Tables[0].Rows)
            {
                if (row["Name"].ToString().Contains("value") && row["Name"].ToString() != dataColumnToSkip)
                {
                    query += "," + row["Name"] + " varchar(15) ";
                }
            }

            query += ");";

            return query;
        }
        /// <summary>
        /// Same text as GetDeleteTableQuery; DeletePeriod calls it with the _new table as the
        /// source, so the rebuilt live table takes the _new layout.
        /// </summary>
        private string GetLiveTableQuery(string liveTableName, string newTableName, string dataColumnToSkip)
        {
            PRINETOR.Library.Data.BaseServer server = new PRINETOR.Library.Data.BaseServer(this._connectionString);

            string query = "CREATE TABLE " + newTableName + " ("
                                + "  LUStatementTypeID    integer NOT NULL,"
                                + "  LUStatementTypeName  varchar(100) NOT NULL,"
                                + "  LUValueNameID        integer PRIMARY KEY,"
                                + "  LUValueName          varchar(100) NOT NULL";

            DataSet returnSet = server.GetData("Pragma table_info(" + liveTableName + ")");
            foreach (DataRow row in returnSet.Tables[0].Rows)
            {
                if (row["Name"].ToString().Contains("value") && row["Name"].ToString() != dataColumnToSkip)
                {
                    query += "," + row["Name"] + " varchar(15) ";
                }
            }

            query += ");";
            return query;
        }
        /// <summary>
        /// Removes a period by rebuilding the table. The column whose header cell equals periodName
        /// is dropped in memory and the later columns are renamed down, and the rows go into
        /// &lt;table&gt;_new. One batch then drops the live table, recreates it from _new's layout,
        /// copies the rows back and drops _new.
        /// </summary>
        public bool DeletePeriod(string periodName)
        {
            PRINETOR.Library.Data.BaseServer server = new PRINETOR.Library.Data.BaseServer(this._connectionString);

            // we need to find the column that the period is associated with.
            DataSet companyData = server.GetData("SELECT * FROM " + this._companyDataTableName);

            string periodColumnName = "";
            foreach (DataColumn column in companyData.Tables[0].Columns)
            {
                // Any column can match, the fixed ones included; the first match wins.
                if (companyData.Tables[0].Rows[0][column].ToString() == periodName)
                {
                    periodColumnName = column.ColumnName;
                    break;
                }
            }
            // An unknown period changes nothing and returns false.
            if (periodColumnName.Length == 0)
            {
                return false;
            }

            // Taken before removal: after renumbering this name no longer exists, so it is the one
            // left out of the _new table.
            string lastColumnName = companyData.Tables[0].Columns[companyData.Tables[0].Columns.Count - 1].ColumnName;

            companyData = this.RemoveDataSetColumn(companyData, periodColumnName);

            string importColumns = "";
            foreach (DataColumn column in companyData.Tables[0].Columns)
            {
                importColumns += column.ColumnName + ",";
            }
            // importColumns lists the renamed columns in DataSet order, which matches both the
            // _new layout and the rebuilt live layout; the INSERT ... SELECT relies on this
            // because it has no target column list.
            importColumns = importColumns.Remove(importColumns.LastIndexOfAny(new char[] { ',' }));
            
            string tempTableName = this._companyDataTableName + "_temp";

            string newTableName = this._companyDataTableName + "_new";
            string newTableCreateQuery = this.GetDeleteTableQuery(this._companyDataTableName, newTableName, lastColumnName);

            server.ExecuteNonQuery(newTableCreateQuery);

            this.InsertAll(companyData, newTableName);

            string deleteLiveTableQuery = "DROP TABLE " + this._companyDataTableName + ";";

            string createLiveTableQuery = GetLiveTableQuery(newTableName, this._companyDataTableName, "");
            string insertIntoLiveTableQuery = "INSERT INTO "+this._companyDataTableName+" SELECT " + importColumns + " FROM " + newTableName + ";";
            string deleteNewTableQuery = "DROP TABLE " + newTableName;

            // The four statements run in one call, in the order drop, create, copy, drop.
            string queryToExecute = deleteLiveTableQuery + createLiveTableQuery + insertIntoLiveTableQuery + deleteNewTableQuery;

            int result = server.ExecuteNonQuery(queryToExecute);
            if (result > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// columnNameToDelete must be "value" followed by three digits, which Substring(5, 3)
        /// reads. From the removed position on, columns take consecutive numbers starting at the
        /// removed one: deleting value002 from value001..value004 renames value003 to value002 and
        /// value004 to value003.
        /// </summary>
        public DataSet RemoveDataSetColumn(DataSet companyData, string columnNameToDelete)
        {
            int countBeforeRemove = companyData.Tables[0].Columns.Count;
            int removedColumnPosition = companyData.Tables[0].Columns[columnNameToDelete].Ordinal;
            companyData.Tables[0].Columns.Remove(columnNameToDelete);
            int countAfterRemove = companyData.Tables[0].Columns.Count;



            // Null is returned only when the column count did not drop by exactly one.
            if (countAfterRemove == countBeforeRemove - 1)
            {

                // we need to rename the existing columns
                int columnCounter = System.Convert.ToInt32(columnNameToDelete.Substring(5, 3));
                foreach (DataColumn column in companyData.Tables[0].Columns)
                {
                    if (column.Ordinal >= removedColumnPosition)
                    {
                        column.ColumnName = "value" + columnCounter.ToString("##").PadLeft(3, '0');
                        columnCounter++;
                    }
                }
                return companyData;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Sends one batch: create &lt;table&gt;_temp with every value column, copy all rows into
        /// it ordered by LUValueNameID, delete every row from the live table (LUValueNameID &gt; -1
        /// covers the header 0 and all terms), and add the next valueNNN column. The live table
        /// ends empty and one column wider, ready for AddPeriod's InsertAll.
        /// </summary>
        public int CreateTempTable()
        {


            try
            {
                PRINETOR.Library.Data.BaseServer server = new PRINETOR.Library.Data.BaseServer(this._connectionString);

                string tempTable = this._companyDataTableName + "_temp";
                string createQuery = this.GetTempTableQuery(this._companyDataTableName, "");
                string backupQuery = "INSERT INTO " + tempTable + " SELECT *"
                                        + "  FROM " + this._companyDataTableName
                                        + " ORDER BY luValueNameID;";
                string deleteQuery = "DELETE FROM " + this._companyDataTableName + " WHERE LUValueNameID > -1;";

                string columnCountQuery = "SELECT * FROM " + this._companyDataTableName + " WHERE LUValueNameID = 0";
                DataSet columnData = server.GetData(columnCountQuery);
                // Computed from the same column set that InsertDataSetColumn uses for its name, so
                // both pick the same next valueNNN.
                string newColumnName = this.GetNextValueColumnName(columnData.Tables[0].Columns);
                string addColumnQuery = "ALTER TABLE " + this._companyDataTableName + " ADD COLUMN " + newColumnName + " varchar(15);";

                string nonQuery = createQuery + backupQuery + deleteQuery + addColumnQuery;

                int result = server.ExecuteNonQuery(nonQuery);

                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        private bool ClearDataTable(string tableName)
        {
            bool returnValue = false;

            return returnValue;

        }
        /// <summary>
        /// Writes every row of the DataSet's first table with one INSERT each, naming the columns
        /// in DataSet order, so the target must have columns with those names.
        /// </summary>
        public bool InsertAll(DataSet companyData, string tableName)
        {
            bool insertComplete = false;

            PRINETOR.Library.Data.BaseServer server = new PRINETOR.Library.Data.BaseServer(this._connectionString);

            string columns = "";
            foreach (DataColumn column in companyData.Tables[0].Columns)
            {
                columns += column.ColumnName + ",";
            }
            columns = columns.Remove(columns.LastIndexOfAny(new char[] { ',' }));
            string insertCommand;
            string insertValue;
            foreach (DataRow row in companyData.Tables[0].Rows)
            {
                insertCommand = "INSERT INTO " + tableName + " (#COLUMNS) VALUES (#VALUES) ";
                insertCommand = insertCommand.Replace("#COLUMNS", columns);
                insertValue = "";
                foreach (DataColumn column in row.Table.Columns)
                {
                    // DBNull becomes NULL, so empty period cells stay empty.
                    if (row[column] == System.DBNull.Value)
                    {
                        insertValue += "NULL";
                    }
                    else if (column.DataType == typeof(string))
                    {
                        // The quotes are doubled in the SQL text only; the caller's row keeps its value.
                        insertValue += "'" + row[column].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        // Non-string values, such as LUValueNameID 12, are written unquoted as
                        // their ToString text.
                        insertValue += row[column].ToString();
                    }
                    insertValue += ",";
                }
                insertValue = insertValue.Remove(insertValue.LastIndexOfAny(new char[] { ',' }));
                insertCommand = insertCommand.Replace("#VALUES", insertValue);
                server.ExecuteNonQuery(insertCommand);
            }

            insertComplete = true;
            return insertComplete;
        }
        private bool VerifyAddColumnComplete()
        {
            bool returnValue = false;

            return returnValue;

        }
        /// <summary>
        /// Takes the highest number after "value" among the keys containing it and adds one:
        /// value007 and value012 give value013, and no value keys give value001.
        /// </summary>
        private string GetNextValueColumnName(Activa.CoolStorage.CSGenericRecord columns)
        {
            string returnName = "";
            string columnName = "";
            int highCounter = 0;
            int columnCounter = 0;
            foreach (string column in columns.Keys)
            {
                if (column.Contains("value"))
                {
                    columnName = column;
                    columnCounter = SafeTypecast.ToInt(columnName.Replace("value", ""));
                    if (columnCounter > highCounter)
                    {
                        highCounter = columnCounter;

                    }
                }
            }
            highCounter++;
            returnName = "value" + highCounter.ToString("##").PadLeft(3, '0');

            return returnName;
        }
        /// <summary>
        /// Same rule over DataTable columns; the lowercase match skips LUValueNameID and
        /// LUValueName.
        /// </summary>
        private string GetNextValueColumnName(System.Data.DataColumnCollection columns)
        {
            string returnName = "";
            string columnName = "";
            int highCounter = 0;
            int columnCounter = 0;
            foreach (DataColumn column in columns)
            {

                if (column.ColumnName.Contains("value"))
                {
                    columnName = column.ColumnName;
                    columnCounter = SafeTypecast.ToInt(columnName.Replace("value", ""));
                    if (columnCounter > highCounter)
                    {
                        highCounter = columnCounter;

                    }
                }
            }
            highCounter++;
            returnName = "value" + highCounter.ToString("##").PadLeft(3, '0');
            return returnName;
        }
        /// <summary>
        /// Returns the first key whose non-null value has the same string text as value, or an
        /// empty string when none does.
        /// </summary>
        private string GetKeyByValue(string value, Activa.CoolStorage.CSGenericRecord record)
        {
            string retKey = "";
            foreach (string key in record.Keys)
            {
                
                if (record[key] != null 
                    && record[key].ToString() == value
                    )
                {
                    retKey = key;
                    break;
                }

            }

            return retKey;
        }
        /// <summary>
        /// Writes each value of dataHash into the quoted column columnName for the row whose
        /// LUValueNameID equals the key, through CoolStorage's CSDatabase rather than the instance
        /// connection string.
        /// </summary>
        public bool AddData(int year, string columnName, System.Collections.Hashtable dataHash)
        {
            int execCount = 0;
            foreach (string key in dataHash.Keys)
            {
                int valueNameID;
                if (!int.TryParse(key, out valueNameID))
                {
                    // Non-numeric keys are skipped but still counted in Keys.Count, so any such
                    // key makes the method return false.
                    continue;
                }
                // Convert.ToString turns a null value into an empty string, so null entries are
                // written as ''.
                string query = "UPDATE " + this._companyDataTableName + " SET \"" + columnName.Replace("\"", "\"\"") + "\" = '" + System.Convert.ToString(dataHash[key]).Replace("'", "''") + "' WHERE LUValueNameID = " + valueNameID;
                int recordsAffected = Activa.CoolStorage.CSDatabase.ExecuteNonQuery(query);
                if (recordsAffected > 0)
                {
                    execCount++;
                }
            }

            // True only when every key updated at least one row.
            if (execCount == dataHash.Keys.Count)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Maps each row's LUValueNameID text to its cell in the period column, or to null for
        /// DBNull; a missing column gives an empty table. The keys are the id text that AddData
        /// parses back.
        /// </summary>
        private System.Collections.Hashtable GetDataHash(string period, DataSet companyData)
        {
            System.Collections.Hashtable valueHash = new System.Collections.Hashtable();
            if (companyData.Tables[0].Columns.Contains(period))
            {

                foreach (DataRow row in companyData.Tables[0].Rows)
                {
                    if (row[period] != null && row[period] != System.DBNull.Value)
                    {
                        valueHash.Add(row["luValueNameID"].ToString(), row[period].ToString());
                    }
                    else
                    {
                        valueHash.Add(row["luValueNameID"].ToString(), null);
                    }
                }
            }
            return valueHash;
        }
        /// <summary>
        /// Import uses this map whenever it is not null, so a map set here keeps Import from
        /// calling GetDataTable.
        /// </summary>
        public System.Collections.Hashtable PeriodColumnHash
        {
            get { return this._periodColumnHash; }
            set { this._periodColumnHash = value; }
        }
    }
}
