/*
 * Manages per-company statement tables in SQLite and reads financial figures from them. Each
 * tblCompany row names its own tblStatementData table, which holds one row per financial term
 * (TermID) plus one text column per period. GetNextAvailableTableName and CreateNewTable set up
 * such a table, PopulateTable gives it a row per active term, and CreatePeriodColumn adds period
 * columns. The query methods turn period names into those column names through Period records and
 * build SQL that joins the company table with tblFinancialTerm. Each result row is mapped by
 * column position into a small row class. GetCompanyComparisonData also fills the Terms array used
 * for charts, so Terms reflects only its latest call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using PRINETOR.Library.Utility;
using Activa.CoolStorage;
using PRINETOR.Library.Data;

namespace CSDataLib
{
  /// <summary>
  /// Maps the class to tblNewStatementData through CoolStorage, with int as the key type given to
  /// CSObject.
  /// </summary>
  [MapTo("tblNewStatementData")]
  public abstract class StatementData : CSObject<StatementData,int>
   {
     public abstract int ID { get; }
     public abstract int TermID { get; set; }

     /// <summary>
     /// Chart points built by SetChartObjectArray; null until GetCompanyComparisonData has run, and
     /// replaced by each later call.
     /// </summary>
     private Term[] _terms;

     /// <summary>
     /// Counts the rows in the named company table that have the given TermID. Any count other than
     /// zero, including more than one row, gives true.
     /// </summary>
     public bool DoesRowExist(string companyTableName, int termID)
     {
       // The count comes back as a scalar and goes through SafeTypecast.ToInt before the zero
       // test.
       int result = SafeTypecast.ToInt(CSDatabase.GetScalar("select count(id) as RowCount from " + QuoteIdentifier(companyTableName) + " where TermID = " + termID));
       if (result == 0)
       {
         return false;
       }
       return true;
     }

     /// <summary>
     /// Inserts a row holding only TermID, leaving the other columns to their defaults, and only if
     /// the table has no row for that term. Calling it twice for the same term therefore adds one
     /// row. Returns true only when it inserted.
     /// </summary>
     public bool InsertNewRow(string companyTableName, int termID)
     {
       bool result = false;
       if (!DoesRowExist(companyTableName, termID))
       {
         CSDatabase.ExecuteNonQuery("insert into " + QuoteIdentifier(companyTableName) + " (TermID) values (" + termID + ")");
         result = true;
       }

       return result;
     }

     /// <summary>
     /// Adds a row for every active FinancialTerm (IsActive=1) through InsertNewRow. The result is
     /// true whenever at least one active term exists, even if every row was already there, because
     /// InsertNewRow's result is not checked. It is false when there are no active terms.
     /// </summary>
     public bool PopulateTable(string companyTableName)
     {
       bool result = false;
       CSList<FinancialTerm> terms = FinancialTerm.List("IsActive=1");
       int termCount = 0;
       foreach (FinancialTerm financialTerm in terms)
       {
         InsertNewRow(companyTableName, financialTerm.ID);
         termCount++;
       }
       if (termCount > 0)
       {
         result = true;
       }
       return result;
     }

     public bool CreateNewTable(int companyID)
     {
       bool result = false;
       // Resolved before the CREATE, so the command targets either an unclaimed table or the next
       // numbered one.
       string nextAvailableTableName = GetNextAvailableTableName();

       // The next name may be a table that no company uses yet; that table is kept as it is.
       string cmd = @"CREATE TABLE IF NOT EXISTS " + QuoteIdentifier(nextAvailableTableName) + @" (
                  ID               integer PRIMARY KEY AUTOINCREMENT NOT NULL UNIQUE,
                  TermID           integer NOT NULL
                )";

       // The new table has only ID and TermID; period columns come later from CreatePeriodColumn.
       CSDatabase.ExecuteNonQuery(cmd);
       result = true;

       return result;
     }

     #region Create dynamic fields

     /// <summary>
     /// Picks the table name for a new company. It first takes an existing tblStatementData table
     /// that no tblCompany row names. Failing that, it takes one past the highest in-use number.
     /// When no statement tables exist at all, it returns tblStatementData001.
     /// </summary>
     public string GetNextAvailableTableName()
     {
       string result = "";
       // The left join keeps tables with no matching company, the is-null test leaves only those
       // unclaimed ones, and limit 1 takes a single one.
       string sql = @"select c.tbl_name
            FROM sqlite_master as c
            left join tblCompany as d on c.tbl_name = d.CompanyTableName
            WHERE c.Type == 'table' and
            c.tbl_name like 'tblStatementData%' and
            d.CompanyTableName is null
            order by d.CompanyTableName  desc limit 1";

       string tableName = SafeTypecast.ToString(CSDatabase.GetScalar(sql));

       // Empty here means no unclaimed statement table was found.
       if (tableName == "")
       {
         // Same join, but keeping only tables a company owns and taking the name that sorts last.
         // With three-digit zero padding, text order matches numeric order up to 999.
         string sql2 = @"select d.CompanyTableName
                FROM sqlite_master as c
                left join tblCompany as d on c.tbl_name = d.CompanyTableName
                WHERE c.Type == 'table' and
                c.tbl_name like 'tblStatementData%' and
                d.CompanyTableName is not null
                order by d.CompanyTableName  desc limit 1";

         string tableName2 = SafeTypecast.ToString(CSDatabase.GetScalar(sql2));

         // No statement table of either kind exists.
         if (tableName2 == "")
         {
          result = "tblStatementData001";
         }
         else
         {
          // Worked example: tblStatementData007 leaves "007", which gives 7, then 8, padded to
          // "008". From 999 the result is tblStatementData1000, since PadLeft only pads and never
          // cuts.
          int tableNumber = SafeTypecast.ToInt(tableName2.Replace("tblStatementData",""));
          tableNumber++;
          result = "tblStatementData" + tableNumber.ToString().PadLeft(3,'0');
         }
        
       }
       else
       {
         result = tableName;
       }

       return result;
     }

     /// <summary>
     /// Adds a period column to a company table unless it is already there. Returns false if the
     /// column exists and true after the ALTER TABLE runs.
     /// </summary>
     public bool CreatePeriodColumn(string connectionString, string companyTableName, string newColumnName)
     {
       // Lowercased before both the existence test and the ALTER, so the name the column is
       // created with is lower case.
       newColumnName = newColumnName.ToLower();
       // Fetches at most one row, only to read the column list from the DataSet's first table.
       string sql = "select * from " + QuoteIdentifier(companyTableName) + " limit 1";
       BaseServer svr = new BaseServer();
       DataSet ds = svr.GetCustomData(connectionString, sql);
       if (ds.Tables[0].Columns.Contains(newColumnName))
       {
         return false;
       }

       // New period columns are VARCHAR(20), so values are stored as text, and the variance
       // queries cast them to REAL before subtracting.
       string sql_update = "ALTER TABLE " + QuoteIdentifier(companyTableName) + " ADD " + QuoteIdentifier(newColumnName) + " VARCHAR(20)";

       // The ALTER runs on a BaseServer built with the connection string, while the read above
       // passed the string to GetCustomData on a default instance.
       svr = new BaseServer(connectionString);

       svr.ExecuteNonQuery(sql_update);
       return true;
     }

     /// <summary>
     /// Sets the column to null in every row of the table. Returns true when at least one row
     /// changed, so an empty table gives false.
     /// </summary>
     public bool ClearColumn(string companyTableName, string columnName)
     {
       int result = CSDatabase.ExecuteNonQuery("update " + QuoteIdentifier(companyTableName) + " set " + QuoteIdentifier(columnName) + "=null");
       if (result > 0)
       {
         return true;
       }

       return false;
     }

     /// <summary>
     /// Wraps an SQL identifier in double quotes and doubles any inner quote, so a"b becomes
     /// "a""b". Null is treated as an empty name.
     /// </summary>
     private static string QuoteIdentifier(string name)
     {
       return "\"" + (name ?? "").Replace("\"", "\"\"") + "\"";
     }

     /// <summary>
     /// Turns comma-separated period names into the company's matching period column names,
     /// comma-separated and in the same order. A period with no Period record for the company is
     /// skipped, so the output can have fewer entries than the input. Empty input gives "".
     /// </summary>
     public string GetPeriodColumnNames(int companyID, string periodNameCSV)
     {
       string result = "";
       if (periodNameCSV.Length > 0)
       {
         foreach (string periodName in periodNameCSV.Split(','))
         {
           // The quarter text is upper-cased and its Q removed before conversion, so q3 and Q3
           // both give 3.
           int quarter = SafeTypecast.ToInt(DataUtility.GetQuarterFromPeriodName(periodName).ToUpper().Replace("Q", ""));
           int year = SafeTypecast.ToInt(DataUtility.GetYearFromPeriodName(periodName));
           // Parameterized lookup of the first Period for this company, quarter and year. Its
           // ColumnName is the column in the company table.
           Period period = Period.ReadFirst("CompanyID=@CompanyID AND Quarter=@Quarter AND Year=@Year", "@CompanyID", companyID, "@Quarter", quarter, "@Year", year);
           if (period != null)
           {
             result = result + period.ColumnName + ",";
           }
         }
         if (result.Length > 0)
         {
           // Drops the trailing comma, so "p1,p2," becomes "p1,p2".
           result = result.Remove(result.LastIndexOf(','));
         }
       }
       return result;
     }

     /// <summary>
     /// Works like GetPeriodColumnNames, but each entry is aliased for display. For example,
     /// quarter 2 of 2021 stored in column c5 gives c5 as 'Q2 2021'. The result is a select-list
     /// fragment with no leading comma, and callers add ", " themselves.
     /// </summary>
     public string GetPeriodFields(int companyID, string periodNameCSV)
     {
       string result = "";
       if (periodNameCSV.Length > 0)
       {
         foreach (string periodName in periodNameCSV.Split(','))
         {
           int quarter = SafeTypecast.ToInt(DataUtility.GetQuarterFromPeriodName(periodName).ToUpper().Replace("Q", ""));
           int year = SafeTypecast.ToInt(DataUtility.GetYearFromPeriodName(periodName));
           Period period = Period.ReadFirst("CompanyID=@CompanyID AND Quarter=@Quarter AND Year=@Year", "@CompanyID", companyID, "@Quarter", quarter, "@Year", year);
           if (period != null)
           {
             result = result + period.ColumnName + " as 'Q" + quarter + " " + year + "',";
           }
         }
         if (result.Length > 0)
         {
           result = result.Remove(result.LastIndexOf(','));
         }
       }
       return result;
     }

     /// <summary>
     /// Loops over the comma list of company IDs, skipping blank entries. For each company it
     /// selects the company ID and name, the term ID and name, and the chosen period columns from
     /// that company's table joined to tblFinancialTerm, then appends the mapped rows. A termID of
     /// -1 or less keeps every term.
     /// </summary>
     public List<QueryFinancialDataCompany_5_Period> GetCompanyComparisonData(string companyIDs, int termID, string periodsCSV)
     {
       List<QueryFinancialDataCompany_5_Period> list = new List<QueryFinancialDataCompany_5_Period>();
       foreach (string companyID in companyIDs.Split(','))
       {
         if (companyID.Trim().Length > 0)
         {
           CSCompany company = CSCompany.Read(SafeTypecast.ToInt(companyID));
           string periodFields = GetPeriodFields(SafeTypecast.ToInt(companyID), periodsCSV);
           if (periodFields.Length > 0)
           {
             periodFields = ", " + periodFields;
           }
           string whereString = "";
           if (termID > -1)
           {
             whereString = " where a.TermID = " + termID;
           }
           // Company ID and name go in as quoted text literals with single quotes doubled, so A'B
           // becomes 'A''B'. The column order here fixes the positions
           // GetQueryFinancialDataCompany_5_Period reads: periods start at the fifth column.
           string sql = "select '" + companyID.Replace("'", "''") + "' as CompanyID,'" + (company.Name ?? "").Replace("'", "''") + "' as CompanyName, b.ID, b.Name " + periodFields
             + "\r\n                    from " + company.CompanyTableName
             + " as a\r\n                    inner join tblFinancialTerm as b on a.TermID = b.ID " + whereString;
           list.AddRange(CSDatabase.RunQuery(sql).ConvertAll(GetQueryFinancialDataCompany_5_Period));
         }
       }
       // Runs once, after all companies, and builds chart points from the combined list.
       SetChartObjectArray(list, periodsCSV);
       return list;
     }

     /// <summary>
     /// Two-period comparison across companies, with variance columns added; the rest follows
     /// GetCompanyComparisonData, but no chart points are built.
     /// </summary>
     public List<QueryFinancialDataCompany_2_Period_Variance> GetCompanyComparisonVarianceData(string companyIDs, int termID, string periodsCSV)
     {
       List<QueryFinancialDataCompany_2_Period_Variance> list = new List<QueryFinancialDataCompany_2_Period_Variance>();
       foreach (string companyID in companyIDs.Split(','))
       {
         if (companyID.Trim().Length > 0)
         {
           CSCompany company = CSCompany.Read(SafeTypecast.ToInt(companyID));
           string periodFields = GetPeriodFields(SafeTypecast.ToInt(companyID), periodsCSV);
           if (periodFields.Length > 0)
           {
             periodFields = ", " + periodFields;
           }
           string periodColumnNames = GetPeriodColumnNames(SafeTypecast.ToInt(companyID), periodsCSV);
           string[] columnNames = periodColumnNames.Split(',');
           // A company is left out unless exactly two of its periods resolve to columns. An empty
           // periodsCSV drops every company, because splitting "" gives a single empty entry.
           if (columnNames.Length == 2)
           {
             string columnNamePeriod2 = columnNames[1];
             string columnNamePeriod1 = columnNames[0];
             string whereString = "";
             if (termID > -1)
             {
               whereString = " where a.TermID = " + termID;
             }
             // Variance is the first period minus the second, as REAL, and the percent divides by
             // the second. For example, first 120 and second 100 give an amount of 20 and a
             // percent of 0.2. Rows are ordered by the term's SortOrder.
             string sql = "select '" + companyID.Replace("'", "''") + "' as CompanyID,'" + (company.Name ?? "").Replace("'", "''") + "' as CompanyName, b.ID, b.Name " + periodFields
               + ",\r\n                (cast(a." + columnNamePeriod1 + " as REAL) - cast(a." + columnNamePeriod2
               + " as REAL)) as VarianceAmount,\r\n                ((cast(a." + columnNamePeriod1 + " as REAL) - cast(a." + columnNamePeriod2
               + " as REAL)) /\r\n                cast(a." + columnNamePeriod2
               + " as REAL)) as VariancePercent\r\n                from " + company.CompanyTableName
               + " as a\r\n                inner join tblFinancialTerm as b on a.TermID = b.ID " + whereString
               + "\r\n                order by b.SortOrder";
             list.AddRange(CSDatabase.RunQuery(sql).ConvertAll(GetQueryFinancialDataCompany_2_Period_Variance));
           }
         }
       }
       return list;
     }

     /// <summary>
     /// One-company version that takes a caller-built period field fragment and the two column
     /// names used for the variance. A financialTypeID of -1 or less keeps all statement types;
     /// otherwise rows are filtered on b.StatementTypeID.
     /// </summary>
     public List<QueryFinancialData_2_Period_Variance> GetFinancialData(int companyID, int financialTypeID, string periodFields, string columnNamePeriod1, string columnNamePeriod2)
     {
       if (periodFields.Length > 0)
       {
         periodFields = ", " + periodFields;
       }
       string whereString = "";
       if (financialTypeID > -1)
       {
         whereString = "where b.StatementTypeID = " + financialTypeID;
       }
       string companyTableName = CSCompany.Read(companyID).CompanyTableName;
       // Here the variance is the second period minus the first, and the percent divides by the
       // first: first 100 and second 120 give 20 and 0.2. The inner join to tblStatementType keeps
       // only terms whose statement type row exists.
       string sql = "select b.ID, b.Name " + periodFields
         + ",\r\n                (cast(a." + QuoteIdentifier(columnNamePeriod2) + " as REAL) - cast(a." + QuoteIdentifier(columnNamePeriod1)
         + " as REAL)) as VarianceAmount,\r\n                ((cast(a." + QuoteIdentifier(columnNamePeriod2) + " as REAL) - cast(a." + QuoteIdentifier(columnNamePeriod1)
         + " as REAL)) /\r\n                cast(a." + QuoteIdentifier(columnNamePeriod1)
         + " as REAL)) as VariancePercent\r\n                from " + companyTableName
         + " as a\r\n                inner join tblFinancialTerm as b on a.TermID = b.ID\r\n                inner join tblStatementType as c on b.StatementTypeID = c.ID " + whereString
         + "\r\n                order by b.SortOrder";
       return CSDatabase.RunQuery(sql).ConvertAll(GetQueryFinancialData_2_Period_Variance);
     }

     /// <summary>
     /// Same query as the variance overload but without variance columns, mapped into up to five
     /// period slots.
     /// </summary>
     public List<QueryFinancialData_5_Period> GetFinancialData(int companyID, int financialTypeID, string periodFields)
     {
       if (periodFields.Length > 0)
       {
         periodFields = ", " + periodFields;
       }
       string whereString = "";
       if (financialTypeID > -1)
       {
         whereString = " where b.StatementTypeID = " + financialTypeID;
       }
       string companyTableName = CSCompany.Read(companyID).CompanyTableName;
       string sql = "select b.ID, b.Name " + periodFields
         + "\r\n                from " + companyTableName
         + " as a\r\n                inner join tblFinancialTerm as b on a.TermID = b.ID\r\n                inner join tblStatementType as c on b.StatementTypeID = c.ID " + whereString
         + "\r\n                order by b.SortOrder";
       return CSDatabase.RunQuery(sql).ConvertAll(GetQueryFinancialData_5_Period);
     }

     /// <summary>
     /// Lists the terms that have a row in the given table, paired with their names from
     /// tblFinancialTerm. A TermID with no tblFinancialTerm row is dropped by the inner join.
     /// </summary>
     public List<QueryFinancialTerm> GetFinancialTerms(string tableName)
     {
       string sql = "select b.ID, b.Name from " + QuoteIdentifier(tableName) + " as a inner join tblFinancialTerm as b on a.TermID = b.ID";
       return CSDatabase.RunQuery(sql).ConvertAll(GetQueryFinancialTerm);
     }

     /// <summary>
     /// Row holding a term's ID and name, filled by GetQueryFinancialTerm.
     /// </summary>
     public class QueryFinancialTerm
     {
       private int _termID;
       private string _termName = "";
       public int TermID
       {
         get
         {
           return _termID;
         }
         set
         {
           _termID = value;
         }
       }
       public string TermName
       {
         get
         {
           return _termName;
         }
         set
         {
           _termName = value;
         }
       }
     }
     /// <summary>
     /// Row per company and term, with up to five period values as text.
     /// </summary>
     public class QueryFinancialDataCompany_5_Period
     {
       private int _companyID;
       private int _termID;
       private string _companyName = "";
       private string _termName = "";
       /// <summary>
       /// Period fields default to "", so a slot beyond the selected periods reads empty instead of
       /// null.
       /// </summary>
       private string _period01 = "";
       private string _period02 = "";
       private string _period03 = "";
       private string _period04 = "";
       private string _period05 = "";
       public int CompanyID
       {
         get
         {
           return _companyID;
         }
         set
         {
           _companyID = value;
         }
       }
       public string CompanyName
       {
         get
         {
           return _companyName;
         }
         set
         {
           _companyName = value;
         }
       }
       public int TermID
       {
         get
         {
           return _termID;
         }
         set
         {
           _termID = value;
         }
       }
       public string TermName
       {
         get
         {
           return _termName;
         }
         set
         {
           _termName = value;
         }
       }
       public string Period01
       {
         get
         {
           return _period01;
         }
         set
         {
           _period01 = value;
         }
       }
       public string Period02
       {
         get
         {
           return _period02;
         }
         set
         {
           _period02 = value;
         }
       }
       public string Period03
       {
         get
         {
           return _period03;
         }
         set
         {
           _period03 = value;
         }
       }
       public string Period04
       {
         get
         {
           return _period04;
         }
         set
         {
           _period04 = value;
         }
       }
       public string Period05
       {
         get
         {
           return _period05;
         }
         set
         {
           _period05 = value;
         }
       }
     }
     /// <summary>
     /// Same as QueryFinancialDataCompany_5_Period without the company columns; filled from
     /// GetFinancialData's five-period overload.
     /// </summary>
     public class QueryFinancialData_5_Period
     {
       private int _termID;
       private string _termName = "";
       private string _period01 = "";
       private string _period02 = "";
       private string _period03 = "";
       private string _period04 = "";
       private string _period05 = "";
       public int TermID
       {
         get
         {
           return _termID;
         }
         set
         {
           _termID = value;
         }
       }
       public string TermName
       {
         get
         {
           return _termName;
         }
         set
         {
           _termName = value;
         }
       }
       public string Period01
       {
         get
         {
           return _period01;
         }
         set
         {
           _period01 = value;
         }
       }
       public string Period02
       {
         get
         {
           return _period02;
         }
         set
         {
           _period02 = value;
         }
       }
       public string Period03
       {
         get
         {
           return _period03;
         }
         set
         {
           _period03 = value;
         }
       }
       public string Period04
       {
         get
         {
           return _period04;
         }
         set
         {
           _period04 = value;
         }
       }
       public string Period05
       {
         get
         {
           return _period05;
         }
         set
         {
           _period05 = value;
         }
       }
     }

     /// <summary>
     /// Company row for the two-period comparison, with the variance amount and percent held as
     /// text.
     /// </summary>
     public class QueryFinancialDataCompany_2_Period_Variance
     {
       private int _companyID;
       private int _termID;
       private string _companyName = "";
       private string _termName = "";
       private string _period01 = "";
       private string _period02 = "";
       private string _varianceAmount = "";
       private string _variancePercent = "";
       public int CompanyID
       {
         get
         {
           return _companyID;
         }
         set
         {
           _companyID = value;
         }
       }
       public string CompanyName
       {
         get
         {
           return _companyName;
         }
         set
         {
           _companyName = value;
         }
       }
       public int TermID
       {
         get
         {
           return _termID;
         }
         set
         {
           _termID = value;
         }
       }
       public string TermName
       {
         get
         {
           return _termName;
         }
         set
         {
           _termName = value;
         }
       }
       public string Period01
       {
         get
         {
           return _period01;
         }
         set
         {
           _period01 = value;
         }
       }
       public string Period02
       {
         get
         {
           return _period02;
         }
         set
         {
           _period02 = value;
         }
       }
       public string VarianceAmount
       {
         get
         {
           return _varianceAmount;
         }
         set
         {
           _varianceAmount = value;
         }
       }
       public string VariancePercent
       {
         get
         {
           return _variancePercent;
         }
         set
         {
           _variancePercent = value;
         }
       }
     }
     /// <summary>
     /// Single-company variance row, filled from GetFinancialData's variance overload.
     /// </summary>
     public class QueryFinancialData_2_Period_Variance
     {
       private int _termID;
       private string _termName = "";
       private string _period01 = "";
       private string _period02 = "";
       private string _varianceAmount = "";
       private string _variancePercent = "";
       public int TermID
       {
         get
         {
           return _termID;
         }
         set
         {
           _termID = value;
         }
       }
       public string TermName
       {
         get
         {
           return _termName;
         }
         set
         {
           _termName = value;
         }
       }
       public string Period01
       {
         get
         {
           return _period01;
         }
         set
         {
           _period01 = value;
         }
       }
       public string Period02
       {
         get
         {
           return _period02;
         }
         set
         {
           _period02 = value;
         }
       }
       public string VarianceAmount
       {
         get
         {
           return _varianceAmount;
         }
         set
         {
           _varianceAmount = value;
         }
       }
       public string VariancePercent
       {
         get
         {
           return _variancePercent;
         }
         set
         {
           _variancePercent = value;
         }
       }
     }

     /// <summary>
     /// ID and Name are read by name. The third to sixth columns then become first period, second
     /// period, variance amount and percent, and any missing position gives "". The mapping depends
     /// on record.Keys following the select-list order.
     /// </summary>
     private static QueryFinancialData_2_Period_Variance GetQueryFinancialData_2_Period_Variance(CSGenericRecord record)
     {
       QueryFinancialData_2_Period_Variance r = new QueryFinancialData_2_Period_Variance();
       r.TermID = SafeTypecast.ToInt(record["ID"]);
       r.TermName = SafeTypecast.ToString(record["Name"]);
       // Keys are copied to an array so they can be read by position.
       string[] keys = new string[record.Keys.Count];
       record.Keys.CopyTo(keys, 0);
       if (keys.Length > 2)
       {
         r.Period01 = SafeTypecast.ToString(record[keys[2]]);
       }
       else
       {
         r.Period01 = "";
       }
       if (keys.Length > 3)
       {
         r.Period02 = SafeTypecast.ToString(record[keys[3]]);
       }
       else
       {
         r.Period02 = "";
       }
       if (keys.Length > 4)
       {
         r.VarianceAmount = SafeTypecast.ToString(record[keys[4]]);
       }
       else
       {
         r.VarianceAmount = "";
       }
       if (keys.Length > 5)
       {
         r.VariancePercent = SafeTypecast.ToString(record[keys[5]]);
       }
       else
       {
         r.VariancePercent = "";
       }
       return r;
     }
     /// <summary>
     /// Same positional mapping, shifted by two because CompanyID and CompanyName come first, so
     /// the values sit at positions five to eight.
     /// </summary>
     private static QueryFinancialDataCompany_2_Period_Variance GetQueryFinancialDataCompany_2_Period_Variance(CSGenericRecord record)
     {
       QueryFinancialDataCompany_2_Period_Variance r = new QueryFinancialDataCompany_2_Period_Variance();
       r.CompanyID = SafeTypecast.ToInt(record["CompanyID"]);
       r.CompanyName = SafeTypecast.ToString(record["CompanyName"]);
       r.TermID = SafeTypecast.ToInt(record["ID"]);
       r.TermName = SafeTypecast.ToString(record["Name"]);
       string[] keys = new string[record.Keys.Count];
       record.Keys.CopyTo(keys, 0);
       if (keys.Length > 4)
       {
         r.Period01 = SafeTypecast.ToString(record[keys[4]]);
       }
       else
       {
         r.Period01 = "";
       }
       if (keys.Length > 5)
       {
         r.Period02 = SafeTypecast.ToString(record[keys[5]]);
       }
       else
       {
         r.Period02 = "";
       }
       if (keys.Length > 6)
       {
         r.VarianceAmount = SafeTypecast.ToString(record[keys[6]]);
       }
       else
       {
         r.VarianceAmount = "";
       }
       if (keys.Length > 7)
       {
         r.VariancePercent = SafeTypecast.ToString(record[keys[7]]);
       }
       else
       {
         r.VariancePercent = "";
       }
       return r;
     }
     /// <summary>
     /// Periods are taken from positions five to nine. With three selected periods there are seven
     /// keys, so Period04 and Period05 get "".
     /// </summary>
     private static QueryFinancialDataCompany_5_Period GetQueryFinancialDataCompany_5_Period(CSGenericRecord record)
     {
       QueryFinancialDataCompany_5_Period r = new QueryFinancialDataCompany_5_Period();
       r.CompanyID = SafeTypecast.ToInt(record["CompanyID"]);
       r.CompanyName = SafeTypecast.ToString(record["CompanyName"]);
       r.TermID = SafeTypecast.ToInt(record["ID"]);
       r.TermName = SafeTypecast.ToString(record["Name"]);
       string[] keys = new string[record.Keys.Count];
       record.Keys.CopyTo(keys, 0);
       if (keys.Length > 4)
       {
         r.Period01 = SafeTypecast.ToString(record[keys[4]]);
       }
       else
       {
         r.Period01 = "";
       }
       if (keys.Length > 5)
       {
         r.Period02 = SafeTypecast.ToString(record[keys[5]]);
       }
       else
       {
         r.Period02 = "";
       }
       if (keys.Length > 6)
       {
         r.Period03 = SafeTypecast.ToString(record[keys[6]]);
       }
       else
       {
         r.Period03 = "";
       }
       if (keys.Length > 7)
       {
         r.Period04 = SafeTypecast.ToString(record[keys[7]]);
       }
       else
       {
         r.Period04 = "";
       }
       if (keys.Length > 8)
       {
         r.Period05 = SafeTypecast.ToString(record[keys[8]]);
       }
       else
       {
         r.Period05 = "";
       }
       return r;
     }
     /// <summary>
     /// Periods are taken from positions three to seven, after ID and Name.
     /// </summary>
     private static QueryFinancialData_5_Period GetQueryFinancialData_5_Period(CSGenericRecord record)
     {
       QueryFinancialData_5_Period r = new QueryFinancialData_5_Period();
       r.TermID = SafeTypecast.ToInt(record["ID"]);
       r.TermName = SafeTypecast.ToString(record["Name"]);
       string[] keys = new string[record.Keys.Count];
       record.Keys.CopyTo(keys, 0);
       if (keys.Length > 2)
       {
         r.Period01 = SafeTypecast.ToString(record[keys[2]]);
       }
       else
       {
         r.Period01 = "";
       }
       if (keys.Length > 3)
       {
         r.Period02 = SafeTypecast.ToString(record[keys[3]]);
       }
       else
       {
         r.Period02 = "";
       }
       if (keys.Length > 4)
       {
         r.Period03 = SafeTypecast.ToString(record[keys[4]]);
       }
       else
       {
         r.Period03 = "";
       }
       if (keys.Length > 5)
       {
         r.Period04 = SafeTypecast.ToString(record[keys[5]]);
       }
       else
       {
         r.Period04 = "";
       }
       if (keys.Length > 6)
       {
         r.Period05 = SafeTypecast.ToString(record[keys[6]]);
       }
       else
       {
         r.Period05 = "";
       }
       return r;
     }

     /// <summary>
     /// Reads only ID and Name, matching the two columns GetFinancialTerms selects.
     /// </summary>
     private static QueryFinancialTerm GetQueryFinancialTerm(CSGenericRecord record)
     {
       QueryFinancialTerm r = new QueryFinancialTerm();
       r.TermID = SafeTypecast.ToInt(record["ID"]);
       r.TermName = SafeTypecast.ToString(record["Name"]);
       return r;
     }

     #endregion


     /// <summary>
     /// Returns the array itself, so callers see the same instance until the next
     /// GetCompanyComparisonData call replaces it.
     /// </summary>
     public Term[] Terms
     {
       get
       {
         return _terms;
       }
     }

     /// <summary>
     /// Flattens the rows into five Terms each, row by row, so row j and slot k land at index
     /// j*5+k. Two rows give ten Terms, and index 7 is row 1, third period. Each Term carries the
     /// company name, period heading, term name and amount.
     /// </summary>
     private void SetChartObjectArray(List<QueryFinancialDataCompany_5_Period> list, string periodString)
     {
      string[] splitted = periodString.Split(',');
      // Headings beyond those supplied stay "", so with two periods the last three Terms of each
      // row have empty headings.
      string[] periodHeadings = new String[5] { "", "", "", "", ""};
      for (int i=0; i < splitted.Length; i++)
      {
        periodHeadings[i] = splitted[i];
      }
      _terms = new Term[list.Count * 5];

      int arrayCounter = 0;
      for (int j = 0; j < list.Count; j++)
      {
        for (int k = 0; k < 5; k++)
        {
          double periodAmt = 0;

          if (k == 0)
          {
            periodAmt = SafeTypecast.ToDouble(list[j].Period01);
          }
          else if (k == 1)
          {
            periodAmt = SafeTypecast.ToDouble(list[j].Period02);
          }
          else if (k == 2)
          {
            periodAmt = SafeTypecast.ToDouble(list[j].Period03);
          }
          else if (k == 3)
          {
            periodAmt = SafeTypecast.ToDouble(list[j].Period04);
          }
          else if (k == 4)
          {
            periodAmt = SafeTypecast.ToDouble(list[j].Period05);
          }

          _terms[arrayCounter] = new Term(list[j].CompanyName,periodHeadings[k],list[j].TermName,periodAmt);

          arrayCounter = arrayCounter + 1;
        }
      }
     }

   }
}
