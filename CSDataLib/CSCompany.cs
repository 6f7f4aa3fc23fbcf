/*
 * Maps tblCompany rows through CoolStorage and builds, for each company, a separate SQLite data
 * table with one row per active financial term and one text column per quarterly period.
 * GetCompanyPortfolios lists active companies, each labelled with its portfolio.
 * CreateCompanyDataTable gets a fresh tblCompanyData name from GetNextCompanyDataTableName and
 * creates the table. It then writes a header row with LUValueNameID 0, whose value columns hold
 * the period labels, and copies in the active terms from luFinancialTerms. It returns the new name
 * and a map from each given period name to its generated column; when the header insert does not
 * report one row or the term copy adds none, the table is dropped and an empty struct comes back.
 */
using System;
using System.Collections.Generic;
using Activa.CoolStorage;

namespace CSDataLib
{
    /// <summary>
    /// CoolStorage supplies the bodies of the abstract properties below, each reading and writing
    /// the matching tblCompany column.
    /// </summary>
    [MapTo("tblCompany")]
    public abstract class CSCompany : CSObject<CSCompany, int>
    {
        public abstract int ID { get; }
        /// <summary>
        /// Joined to tblPortfolios.ID in GetCompanyPortfolios; a company whose PortfolioID matches
        /// no portfolio drops out of that list.
        /// </summary>
        public abstract int PortfolioID { get; set; }
        public abstract string Company { get; set; }
        /// <summary>
        /// CompanyData reads this column to find the company's data table and throws when it comes
        /// back empty.
        /// </summary>
        public abstract string CompanyTableName { get; set; }
        public abstract string StockSymbol { get; set; }
        public abstract string FiscalYearEnd { get; set; }
        public abstract string SIC { get; set; }
        public abstract string BusinessAddress { get; set; }
        public abstract string BusinessPhone { get; set; }
        public abstract string CIK { get; set; }
        public abstract string Comments { get; set; }
        public abstract string IsPerformanceComplete { get; set; }
        public abstract string FairValueNumberOfYears { get; set; }
        public abstract string FairValueDiscountRate { get; set; }
        public abstract string FairValueGrowth { get; set; }
        public abstract string SortOrder { get; set; }
        /// <summary>
        /// Typed as string here, yet GetCompanyPortfolios compares the column with 1 in SQL.
        /// </summary>
        public abstract string IsActive { get; set; }
        public abstract string IsDefault { get; set; }
        public abstract string Name { get; set; }
        public abstract string TickerSymbol { get; set; }
        public abstract int SICID { get; set; }
        public abstract string Description { get; set; }
        public abstract string Notes { get; set; }

        /// <summary>
        /// Row shape for GetCompanyPortfolios; its property names match the query's column aliases
        /// CompanyID and CompanyPortfolio.
        /// </summary>
        public class QueryCompanyPortfolio
        {
            private int _companyID;

            public int CompanyID
            {
                get { return this._companyID; }
                set { this._companyID = value; }
            }
            private string _companyPortfolio = "";

            public string CompanyPortfolio
            {
                get { return this._companyPortfolio; }
                set { this._companyPortfolio = value; }
            }
        }
        /// <summary>
        /// Gets all of the companies that are active with their names.
        /// </summary>
        /// <returns>Array of QueryCompanyPortfolio.</returns>
        public QueryCompanyPortfolio[] GetCompanyPortfolios()
        {
            // SQLite's || joins the two names, so a company Alpha in portfolio Core is listed as
            // "Alpha (Core)"; rows sort by portfolio name, then company name.
            string queryToExecute = @"select a.ID as CompanyID, a.Name||' ('||b.Name||')' as CompanyPortfolio
                from tblCompany as a
                inner join tblPortfolios as b on a.PortfolioID = b.ID
                where 
                a.IsActive = 1 order by b.Name, a.Name";
            return CSDatabase.RunQuery<QueryCompanyPortfolio>(queryToExecute);
        }
        /// <summary>
        /// Create company table data.
        /// </summary>
        /// <param name="dataColumns">Comma Delimited string of all of the column names.</param>
        public ContextCompanyDataTable CreateCompanyDataTable(string dataColumns)
        {
            // The name is chosen from the existing tables before anything is created, so it is one
            // past the highest tblCompanyData number.
            string newTableName = this.GetNextCompanyDataTableName();
            bool returnBool = false;
            // first we create the table.
            string sqlCreateTable = "CREATE TABLE "
                                    + newTableName + " ("
                                    + "LUStatementTypeID    integer NOT NULL,"
                                    + "LUStatementTypeName  varchar(100) NOT NULL,"
                                    + "LUValueNameID        integer PRIMARY KEY,"
                                    + "LUValueName varchar(100) NOT NULL,";

            // now work with the column names
            string[] columnNames = dataColumns.Split(new char[] { ',' });
            string columnNamesForInsert = "";
            string periodNamesForInsert = "";

            // Counts only accepted period columns, so the generated names stay consecutive however
            // many other names are skipped.
            int colCount = 1;

            ContextCompanyDataTable retCompanyTable = new ContextCompanyDataTable();
            retCompanyTable.NewTableName = newTableName;
            retCompanyTable.PeriodColumnHash = new System.Collections.Hashtable();

            foreach (string column in columnNames)
            {
                // Only names containing "Q" become columns; any other name in dataColumns is left
                // out of both the table and the map.
                if (column.Contains("Q"))
                {
                    // colCount 1 formats with "##" as "1" and pads to value001; 12 becomes
                    // value012.
                    string newColumnName = "value" + colCount.ToString("##").PadLeft(3, '0');
                    sqlCreateTable += newColumnName + " varchar(15),";
                    columnNamesForInsert += newColumnName + ",";
                    string quarter = DataUtility.GetQuarterFromPeriodName(column);
                    string year = DataUtility.GetYearFromPeriodName(column);

                    periodNamesForInsert += "'" + (year + " " + quarter).Replace("'", "''") + "',";
                    // Hashtable.Add throws on a repeated period name, and this happens before the
                    // CREATE TABLE runs, so no table is left behind.
                    retCompanyTable.PeriodColumnHash.Add(column, newColumnName);
                    colCount++;
                }
            }

            // Every column definition, the fixed ones included, ends in a comma, so this drops
            // exactly the last one before the closing parenthesis.
            sqlCreateTable = sqlCreateTable.Remove(sqlCreateTable.LastIndexOf(','));

            // Without a period column both lists stay empty, and the header row holds no values.
            periodNamesForInsert = periodNamesForInsert.TrimEnd(',');

            columnNamesForInsert = columnNamesForInsert.TrimEnd(',');

            sqlCreateTable += ");";
            CSDatabase.ExecuteNonQuery(sqlCreateTable);

            // The header row takes LUValueNameID 0 and carries the year-and-quarter labels in the
            // value columns; the column and value lists are appended only when non-empty, so no
            // dangling comma appears.
            string sqlInsert = "INSERT INTO " + newTableName
                                + " (LUStatementTypeID,LUStatementTypeName,LUValueNameID,LUValueName" + (columnNamesForInsert.Length > 0 ? ", " + columnNamesForInsert : "") + ")"
                                + " VALUES (0, 'nothing', 0, 'Financial Value'" + (periodNamesForInsert.Length > 0 ? ", " + periodNamesForInsert : "") + ")";

            int result = CSDatabase.ExecuteNonQuery(sqlInsert);
            if (result == 1)
            {
                // Adds one row per active term, keyed by its pkID, with every value column left
                // NULL; the ORDER BY only sets the order in which rows are inserted.
                string insertQuery = "INSERT INTO " + newTableName
                                        + " (LUStatementTypeID,LUStatementTypeName,LUValueNameID,LUValueName) " +
                                        " SELECT B.ID AS LUStatementTypeID, B.StmtName as LUStatementTypeName, " +
                                        " A.pkID aS LUValueNameID, A.ValueName AS LUValueName " +
                                        " FROM luFinancialTerms AS A " +
                                        " INNER JOIN luFinancialStatements AS B ON B.pkID = A.LUStatementTypeID " +
                                        " Where A.isActive = 1 " +
                                        " ORDER BY A.LUStatementTypeID, A.SortOrder";
                int dataResult = CSDatabase.ExecuteNonQuery(insertQuery);
                if (dataResult > 0)
                {
                    returnBool = true;    
                }
                
            }
            if (returnBool)
            {
                return retCompanyTable;
            }
            else
            {
                // The table is dropped again, so its name is free for the next company.
                CSDatabase.ExecuteNonQuery("DROP TABLE " + newTableName);
                // A default struct has NewTableName and PeriodColumnHash both null, which callers
                // can test for.
                return new ContextCompanyDataTable();
            }
        }
        /// <summary>
        /// Calcs the next table name for the company.
        /// </summary>
        /// <returns>New Name for table.</returns>
        private string GetNextCompanyDataTableName()
        {
            
            string tablePrefix = "tblCompanyData";
            string returnTableName = "";
            // LIKE matches every table in sqlite_master whose name starts with the prefix; sorting
            // by length first keeps numeric order across names with different digit counts.
            string queryToGetTables = "SELECT Name FROM sqlite_master  WHERE type='table' and Name like '"+tablePrefix+"%' ORDER BY length(Name), Name;";

            string[] nonSystemTables = CSDatabase.GetScalarList<string>(queryToGetTables);

            // With no such table yet, the first name is tblCompanyData1.
            if (nonSystemTables.Length > 0)
            {
                // get the last one in the list: ordered by length first, tblCompanyData10 comes after tblCompanyData9.
                string tableName = nonSystemTables[nonSystemTables.Length - 1];

                // get the number from the name.
                System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(tableName, "[0-9]+", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                // The first run of digits is taken, so tblCompanyData9 gives tblCompanyData10; a
                // last name with no digits leaves the result empty.
                if (m.Success)
                {
                    int numberValue = System.Convert.ToInt32(m.Value);
                    numberValue++;
                    returnTableName = tablePrefix + numberValue;

                }
            }
            else
            {
                returnTableName = tablePrefix + "1";
            }


            return returnTableName;
        }
        /// <summary>
        /// Gets the datacolumnNames.
        /// </summary>
        /// <remarks>
        /// Used for adding new periods.
        /// </remarks>
        /// <returns>String array of data names.</returns>
        public string[] GetDataColumnNames()
        {
            if (this.ID > 0)
            {
                string retrieveColumnQuery = @"SELECT * FROM "+this.CompanyTableName+" WHERE 1 = 2";
                return null;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Result of CreateCompanyDataTable: the created table name and, in PeriodColumnHash, each
        /// accepted period name mapped to its valueNNN column.
        /// </summary>
        public struct ContextCompanyDataTable
        {
            public string NewTableName;
            public System.Collections.Hashtable PeriodColumnHash;
        }
    }
}
