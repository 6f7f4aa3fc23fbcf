using System;
using System.Collections.Generic;
using System.Data;
using PRINETOR.Library.Utility;
using Activa.CoolStorage;
using PRINETOR.Library.Data;

namespace CSDataLib
{
  [MapTo("tblNewStatementData")]
  public abstract class StatementData : CSObject<StatementData,int>
   {
     public abstract int ID { get; }
     public abstract int TermID { get; set; }

     private Term[] _terms;

     public bool DoesRowExist(string companyTableName, int termID)
     {
       int result = SafeTypecast.ToInt(CSDatabase.GetScalar("select count(id) as RowCount from " + QuoteIdentifier(companyTableName) + " where TermID = " + termID));
       if (result == 0)
       {
         return false;
       }
       return true;
     }

     public bool InsertNewRow(string companyTableName, int termID)
     {
       bool result = false;
       if (!DoesRowExist(companyTableName, termID))
       {
         SafeTypecast.ToInt(CSDatabase.ExecuteNonQuery("insert into " + QuoteIdentifier(companyTableName) + " (TermID) values (" + termID + ")"));
         result = true;
       }

       return result;
     }

     public bool PopulateTable(string companyTableName)
     {
       bool result = false;
       CSList<FinancialTerm> cSList = CSObject<FinancialTerm, int>.List("IsActive=1");
       int num = 0;
       foreach (FinancialTerm financialTerm in cSList)
       {
         InsertNewRow(companyTableName, financialTerm.ID);
         num++;
       }
       if (num > 0)
       {
         result = true;
       }
       return result;
     }

     public bool CreateNewTable(int companyID)
     {
       bool result = false;
       string nextAvailableTableName = GetNextAvailableTableName();

       // The next name may be a table that no company uses yet; that table is kept as it is.
       string cmd = @"CREATE TABLE IF NOT EXISTS " + QuoteIdentifier(nextAvailableTableName) + @" (
                  ID               integer PRIMARY KEY AUTOINCREMENT NOT NULL UNIQUE,
                  TermID           integer NOT NULL
                )";

       CSDatabase.ExecuteNonQuery(cmd);
       result = true;

       return result;
     }

     #region Create dynamic fields

     public string GetNextAvailableTableName()
     {
       string result = "";
       string sql = @"select c.tbl_name
            FROM sqlite_master as c
            left join tblCompany as d on c.tbl_name = d.CompanyTableName
            WHERE c.Type == 'table' and
            c.tbl_name like 'tblStatementData%' and
            d.CompanyTableName is null
            order by d.CompanyTableName  desc limit 1";

       string tableName = SafeTypecast.ToString(CSDatabase.GetScalar(sql));

       if (tableName == "")
       {
         string sql2 = @"select d.CompanyTableName
                FROM sqlite_master as c
                left join tblCompany as d on c.tbl_name = d.CompanyTableName
                WHERE c.Type == 'table' and
                c.tbl_name like 'tblStatementData%' and
                d.CompanyTableName is not null
                order by d.CompanyTableName  desc limit 1";

         string tableName2 = SafeTypecast.ToString(CSDatabase.GetScalar(sql2));

         if (tableName2 == "")
         {
          result = "tblStatementData001";
         }
         else
         {
          int num = SafeTypecast.ToInt(tableName2.Replace("tblStatementData",""));
          num++;
          result = "tblStatementData" + (num.ToString()).PadLeft(3,'0');
         }
        
       }
       else
       {
         result = tableName;
       }

       return result;
     }

     public bool CreatePeriodColumn(string connectionString, string companyTableName, string newColumnName)
     {
       newColumnName = newColumnName.ToLower();
       string sql = "select * from " + QuoteIdentifier(companyTableName) + " limit 1";
       BaseServer svr = new BaseServer();
       DataSet ds = svr.GetCustomData(connectionString, sql);
       if (ds.Tables[0].Columns.Contains(newColumnName))
       {
         return false;
       }

       string sql_update = "ALTER TABLE " + QuoteIdentifier(companyTableName) + " ADD " + QuoteIdentifier(newColumnName) + " VARCHAR(20)";

       svr = new BaseServer(connectionString);

       svr.ExecuteNonQuery(sql_update);
       return true;
     }

     public bool ClearColumn(string companyTableName, string columnName)
     {
       int result = CSDatabase.ExecuteNonQuery("update " + QuoteIdentifier(companyTableName) + " set " + QuoteIdentifier(columnName) + "=null");
       if (result > 0)
       {
         return true;
       }

       return false;
     }

     private static string QuoteIdentifier(string name)
     {
       return "\"" + (name ?? "").Replace("\"", "\"\"") + "\"";
     }

     public string GetPeriodColumnNames(int companyID, string periodNameCSV)
     {
       string result = "";
       if (periodNameCSV.Length > 0)
       {
         string[] array = periodNameCSV.Split(',');
         foreach (string text in array)
         {
           int quarter = SafeTypecast.ToInt(DataUtility.GetQuarterFromPeriodName(text).ToUpper().Replace("Q", ""));
           int year = SafeTypecast.ToInt(DataUtility.GetYearFromPeriodName(text));
           Period period = CSObject<Period>.ReadFirst("CompanyID=@CompanyID AND Quarter=@Quarter AND Year=@Year", new object[]
           {
             "@CompanyID",
             companyID,
             "@Quarter",
             quarter,
             "@Year",
             year
           });
           if (period != null)
           {
             result = result + period.ColumnName + ",";
           }
         }
         if (result.Length > 0)
         {
           result = result.Remove(result.LastIndexOf(','));
         }
       }
       return result;
     }

     public string GetPeriodFields(int companyID, string periodNameCSV)
     {
       string text = "";
       if (periodNameCSV.Length > 0)
       {
         string[] array = periodNameCSV.Split(',');
         foreach (string text2 in array)
         {
           int quarter = SafeTypecast.ToInt(DataUtility.GetQuarterFromPeriodName(text2).ToUpper().Replace("Q", ""));
           int year = SafeTypecast.ToInt(DataUtility.GetYearFromPeriodName(text2));
           Period period = CSObject<Period>.ReadFirst("CompanyID=@CompanyID AND Quarter=@Quarter AND Year=@Year", new object[]
           {
             "@CompanyID",
             companyID,
             "@Quarter",
             quarter,
             "@Year",
             year
           });
           if (period != null)
           {
             text = string.Concat(new object[]
             {
               text,
               period.ColumnName,
               " as 'Q",
               quarter,
               " ",
               year,
               "',"
             });
           }
         }
         if (text.Length > 0)
         {
           text = text.Remove(text.LastIndexOf(','));
         }
       }
       return text;
     }

     public List<QueryFinancialDataCompany_5_Period> GetCompanyComparisonData(string companyIDs, int termID, string periodsCSV)
     {
       List<QueryFinancialDataCompany_5_Period> list = new List<QueryFinancialDataCompany_5_Period>();
       string[] array = companyIDs.Split(',');
       string[] array2 = array;
       for (int i = 0; i < array2.Length; i++)
       {
         string text = array2[i];
         if (text.Trim().Length > 0)
         {
           CSCompany cSCompany = CSObject<CSCompany, int>.Read(SafeTypecast.ToInt(text));
           string periodFields = GetPeriodFields(SafeTypecast.ToInt(text), periodsCSV);
           if (periodFields.Length > 0)
           {
             periodFields = ", " + periodFields;
           }
           string text2 = "";
           if (termID > -1)
           {
             text2 = " where a.TermID = " + termID;
           }
           string sql = string.Concat(new string[]
           {
             "select '",
             text.Replace("'", "''"),
             "' as CompanyID,'",
             (cSCompany.Name ?? "").Replace("'", "''"),
             "' as CompanyName, b.ID, b.Name ",
             periodFields,
             "\r\n                    from ",
             cSCompany.CompanyTableName,
             " as a\r\n                    inner join tblFinancialTerm as b on a.TermID = b.ID ",
             text2
           });
           CSGenericRecordList cSGenericRecordList = CSDatabase.RunQuery(sql);
           Converter<CSGenericRecord, QueryFinancialDataCompany_5_Period> converter = new Converter<CSGenericRecord, QueryFinancialDataCompany_5_Period>(CSDataLib.StatementData.GetQueryFinancialDataCompany_5_Period);
           List<QueryFinancialDataCompany_5_Period> list2 = (cSGenericRecordList).ConvertAll<QueryFinancialDataCompany_5_Period>(converter);
           list.AddRange(list2);
         }
       }
       SetChartObjectArray(list, periodsCSV);
       return list;
     }

     public List<QueryFinancialDataCompany_2_Period_Variance> GetCompanyComparisonVarianceData(string companyIDs, int termID, string periodsCSV)
     {
       List<QueryFinancialDataCompany_2_Period_Variance> list = new List<QueryFinancialDataCompany_2_Period_Variance>();
       string[] array = companyIDs.Split(',');
       string[] array2 = array;
       for (int i = 0; i < array2.Length; i++)
       {
         string text = array2[i];
         if (text.Trim().Length > 0)
         {
           CSCompany cSCompany = CSObject<CSCompany, int>.Read(SafeTypecast.ToInt(text));
           string periodFields = GetPeriodFields(SafeTypecast.ToInt(text), periodsCSV);
           if (periodFields.Length > 0)
           {
             periodFields = ", " + periodFields;
           }
           string periodColumnNames = CSObject<StatementData>.New().GetPeriodColumnNames(SafeTypecast.ToInt(text), periodsCSV);
           string[] array3 = periodColumnNames.Split(',');
           if (array3.Length == 2)
           {
             string text2 = array3[1];
             string text3 = array3[0];
             string text4 = "";
             if (termID > -1)
             {
               text4 = " where a.TermID = " + termID;
             }
             string sql = string.Concat(new object[]
             {
               "select '",
               text.Replace("'", "''"),
               "' as CompanyID,'",
               (cSCompany.Name ?? "").Replace("'", "''"),
               "' as CompanyName, b.ID, b.Name ",
               periodFields,
               ",\r\n                (cast(a.",
               text3,
               " as REAL) - cast(a.",
               text2,
               " as REAL)) as VarianceAmount,\r\n                ((cast(a.",
               text3,
               " as REAL) - cast(a.",
               text2,
               " as REAL)) /\r\n                cast(a.",
               text2,
               " as REAL)) as VariancePercent\r\n                from ",
               cSCompany.CompanyTableName,
               " as a\r\n                inner join tblFinancialTerm as b on a.TermID = b.ID ",
               text4,
               "\r\n                order by b.SortOrder"
             });
             CSGenericRecordList cSGenericRecordList = CSDatabase.RunQuery(sql);
             Converter<CSGenericRecord, QueryFinancialDataCompany_2_Period_Variance> converter = new Converter<CSGenericRecord, QueryFinancialDataCompany_2_Period_Variance>(CSDataLib.StatementData.GetQueryFinancialDataCompany_2_Period_Variance);
             List<QueryFinancialDataCompany_2_Period_Variance> list2 = (cSGenericRecordList).ConvertAll<QueryFinancialDataCompany_2_Period_Variance>(converter);
             list.AddRange(list2);
           }
         }
       }
       return list;
     }

     public List<QueryFinancialData_2_Period_Variance> GetFinancialData(int companyID, int financialTypeID, string periodFields, string columnNamePeriod1, string columnNamePeriod2)
     {
       if (periodFields.Length > 0)
       {
         periodFields = ", " + periodFields;
       }
       string text = "";
       if (financialTypeID > -1)
       {
         text = "where b.StatementTypeID = " + financialTypeID;
       }
       string companyTableName = CSObject<CSCompany, int>.Read(companyID).CompanyTableName;
       string sql = string.Concat(new string[]
       {
         "select b.ID, b.Name ",
         periodFields,
         ",\r\n                (cast(a.",
         QuoteIdentifier(columnNamePeriod2),
         " as REAL) - cast(a.",
         QuoteIdentifier(columnNamePeriod1),
         " as REAL)) as VarianceAmount,\r\n                ((cast(a.",
         QuoteIdentifier(columnNamePeriod2),
         " as REAL) - cast(a.",
         QuoteIdentifier(columnNamePeriod1),
         " as REAL)) /\r\n                cast(a.",
         QuoteIdentifier(columnNamePeriod1),
         " as REAL)) as VariancePercent\r\n                from ",
         companyTableName,
         " as a\r\n                inner join tblFinancialTerm as b on a.TermID = b.ID\r\n                inner join tblStatementType as c on b.StatementTypeID = c.ID ",
         text,
         "\r\n                order by b.SortOrder"
       });
       CSGenericRecordList cSGenericRecordList = CSDatabase.RunQuery(sql);
       Converter<CSGenericRecord, QueryFinancialData_2_Period_Variance> converter = new Converter<CSGenericRecord, QueryFinancialData_2_Period_Variance>(CSDataLib.StatementData.GetQueryFinancialData_2_Period_Variance);
       return (cSGenericRecordList).ConvertAll<QueryFinancialData_2_Period_Variance>(converter);
     }

     public List<QueryFinancialData_5_Period> GetFinancialData(int companyID, int financialTypeID, string periodFields)
     {
       if (periodFields.Length > 0)
       {
         periodFields = ", " + periodFields;
       }
       string text = "";
       if (financialTypeID > -1)
       {
         text = " where b.StatementTypeID = " + financialTypeID;
       }
       string companyTableName = CSObject<CSCompany, int>.Read(companyID).CompanyTableName;
       string sql = string.Concat(new string[]
       {
         "select b.ID, b.Name ",
         periodFields,
         "\r\n                from ",
         companyTableName,
         " as a\r\n                inner join tblFinancialTerm as b on a.TermID = b.ID\r\n                inner join tblStatementType as c on b.StatementTypeID = c.ID ",
         text,
         "\r\n                order by b.SortOrder"
       });
       CSGenericRecordList cSGenericRecordList = CSDatabase.RunQuery(sql);
       Converter<CSGenericRecord, QueryFinancialData_5_Period> converter = new Converter<CSGenericRecord, QueryFinancialData_5_Period>(CSDataLib.StatementData.GetQueryFinancialData_5_Period);
       return (cSGenericRecordList).ConvertAll<QueryFinancialData_5_Period>(converter);
     }

     public List<QueryFinancialTerm> GetFinancialTerms(string tableName)
     {
       string sql = "select b.ID, b.Name from " + QuoteIdentifier(tableName) + " as a inner join tblFinancialTerm as b on a.TermID = b.ID";
       CSGenericRecordList cSGenericRecordList = CSDatabase.RunQuery(sql);
       List<QueryFinancialTerm> result = null;
       QueryFinancialTerm queryFinancialTerm = new QueryFinancialTerm();
       Converter<CSGenericRecord, QueryFinancialTerm> converter = new Converter<CSGenericRecord, QueryFinancialTerm>(CSDataLib.StatementData.ThisToThat);
       result = (cSGenericRecordList).ConvertAll<QueryFinancialTerm>(converter);
       return result;
     }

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
     public class QueryFinancialDataCompany_5_Period
     {
       private int _companyID;
       private int _termID;
       private string _companyName = "";
       private string _termName = "";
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

     private static QueryFinancialData_2_Period_Variance GetQueryFinancialData_2_Period_Variance(CSGenericRecord record)
     {
       QueryFinancialData_2_Period_Variance queryFinancialData_2_Period_Variance = new QueryFinancialData_2_Period_Variance();
       queryFinancialData_2_Period_Variance.TermID = SafeTypecast.ToInt(record["ID"]);
       queryFinancialData_2_Period_Variance.TermName = SafeTypecast.ToString(record["Name"]);
       string[] array = new string[record.Keys.Count];
       record.Keys.CopyTo(array, 0);
       if (array.Length > 2)
       {
         queryFinancialData_2_Period_Variance.Period01 = SafeTypecast.ToString(record[array[2]]);
       }
       else
       {
         queryFinancialData_2_Period_Variance.Period01 = "";
       }
       if (array.Length > 3)
       {
         queryFinancialData_2_Period_Variance.Period02 = SafeTypecast.ToString(record[array[3]]);
       }
       else
       {
         queryFinancialData_2_Period_Variance.Period02 = "";
       }
       if (array.Length > 4)
       {
         queryFinancialData_2_Period_Variance.VarianceAmount = SafeTypecast.ToString(record[array[4]]);
       }
       else
       {
         queryFinancialData_2_Period_Variance.VarianceAmount = "";
       }
       if (array.Length > 5)
       {
         queryFinancialData_2_Period_Variance.VariancePercent = SafeTypecast.ToString(record[array[5]]);
       }
       else
       {
         queryFinancialData_2_Period_Variance.VariancePercent = "";
       }
       return queryFinancialData_2_Period_Variance;
     }
     private static QueryFinancialDataCompany_2_Period_Variance GetQueryFinancialDataCompany_2_Period_Variance(CSGenericRecord record)
     {
       QueryFinancialDataCompany_2_Period_Variance queryFinancialDataCompany_2_Period_Variance = new QueryFinancialDataCompany_2_Period_Variance();
       queryFinancialDataCompany_2_Period_Variance.CompanyID = SafeTypecast.ToInt(record["CompanyID"]);
       queryFinancialDataCompany_2_Period_Variance.CompanyName = SafeTypecast.ToString(record["CompanyName"]);
       queryFinancialDataCompany_2_Period_Variance.TermID = SafeTypecast.ToInt(record["ID"]);
       queryFinancialDataCompany_2_Period_Variance.TermName = SafeTypecast.ToString(record["Name"]);
       string[] array = new string[record.Keys.Count];
       record.Keys.CopyTo(array, 0);
       if (array.Length > 4)
       {
         queryFinancialDataCompany_2_Period_Variance.Period01 = SafeTypecast.ToString(record[array[4]]);
       }
       else
       {
         queryFinancialDataCompany_2_Period_Variance.Period01 = "";
       }
       if (array.Length > 5)
       {
         queryFinancialDataCompany_2_Period_Variance.Period02 = SafeTypecast.ToString(record[array[5]]);
       }
       else
       {
         queryFinancialDataCompany_2_Period_Variance.Period02 = "";
       }
       if (array.Length > 6)
       {
         queryFinancialDataCompany_2_Period_Variance.VarianceAmount = SafeTypecast.ToString(record[array[6]]);
       }
       else
       {
         queryFinancialDataCompany_2_Period_Variance.VarianceAmount = "";
       }
       if (array.Length > 7)
       {
         queryFinancialDataCompany_2_Period_Variance.VariancePercent = SafeTypecast.ToString(record[array[7]]);
       }
       else
       {
         queryFinancialDataCompany_2_Period_Variance.VariancePercent = "";
       }
       return queryFinancialDataCompany_2_Period_Variance;
     }
     private static QueryFinancialDataCompany_5_Period GetQueryFinancialDataCompany_5_Period(CSGenericRecord record)
     {
       QueryFinancialDataCompany_5_Period queryFinancialDataCompany_5_Period = new QueryFinancialDataCompany_5_Period();
       queryFinancialDataCompany_5_Period.CompanyID = SafeTypecast.ToInt(record["CompanyID"]);
       queryFinancialDataCompany_5_Period.CompanyName = SafeTypecast.ToString(record["CompanyName"]);
       queryFinancialDataCompany_5_Period.TermID = SafeTypecast.ToInt(record["ID"]);
       queryFinancialDataCompany_5_Period.TermName = SafeTypecast.ToString(record["Name"]);
       string[] array = new string[record.Keys.Count];
       record.Keys.CopyTo(array, 0);
       if (array.Length > 4)
       {
         queryFinancialDataCompany_5_Period.Period01 = SafeTypecast.ToString(record[array[4]]);
       }
       else
       {
         queryFinancialDataCompany_5_Period.Period01 = "";
       }
       if (array.Length > 5)
       {
         queryFinancialDataCompany_5_Period.Period02 = SafeTypecast.ToString(record[array[5]]);
       }
       else
       {
         queryFinancialDataCompany_5_Period.Period02 = "";
       }
       if (array.Length > 6)
       {
         queryFinancialDataCompany_5_Period.Period03 = SafeTypecast.ToString(record[array[6]]);
       }
       else
       {
         queryFinancialDataCompany_5_Period.Period03 = "";
       }
       if (array.Length > 7)
       {
         queryFinancialDataCompany_5_Period.Period04 = SafeTypecast.ToString(record[array[7]]);
       }
       else
       {
         queryFinancialDataCompany_5_Period.Period04 = "";
       }
       if (array.Length > 8)
       {
         queryFinancialDataCompany_5_Period.Period05 = SafeTypecast.ToString(record[array[8]]);
       }
       else
       {
         queryFinancialDataCompany_5_Period.Period05 = "";
       }
       return queryFinancialDataCompany_5_Period;
     }
     private static QueryFinancialData_5_Period GetQueryFinancialData_5_Period(CSGenericRecord record)
     {
       QueryFinancialData_5_Period queryFinancialData_5_Period = new QueryFinancialData_5_Period();
       queryFinancialData_5_Period.TermID = SafeTypecast.ToInt(record["ID"]);
       queryFinancialData_5_Period.TermName = SafeTypecast.ToString(record["Name"]);
       string[] array = new string[record.Keys.Count];
       record.Keys.CopyTo(array, 0);
       if (array.Length > 2)
       {
         queryFinancialData_5_Period.Period01 = SafeTypecast.ToString(record[array[2]]);
       }
       else
       {
         queryFinancialData_5_Period.Period01 = "";
       }
       if (array.Length > 3)
       {
         queryFinancialData_5_Period.Period02 = SafeTypecast.ToString(record[array[3]]);
       }
       else
       {
         queryFinancialData_5_Period.Period02 = "";
       }
       if (array.Length > 4)
       {
         queryFinancialData_5_Period.Period03 = SafeTypecast.ToString(record[array[4]]);
       }
       else
       {
         queryFinancialData_5_Period.Period03 = "";
       }
       if (array.Length > 5)
       {
         queryFinancialData_5_Period.Period04 = SafeTypecast.ToString(record[array[5]]);
       }
       else
       {
         queryFinancialData_5_Period.Period04 = "";
       }
       if (array.Length > 6)
       {
         queryFinancialData_5_Period.Period05 = SafeTypecast.ToString(record[array[6]]);
       }
       else
       {
         queryFinancialData_5_Period.Period05 = "";
       }
       return queryFinancialData_5_Period;
     }

     private static QueryFinancialTerm ThisToThat(CSGenericRecord record)
     {
       QueryFinancialTerm queryFinancialTerm = new QueryFinancialTerm();
       queryFinancialTerm.TermID = SafeTypecast.ToInt(record["ID"]);
       queryFinancialTerm.TermName = SafeTypecast.ToString(record["Name"]);
       return queryFinancialTerm;
     }

     #endregion


     public Term[] Terms
     {
       get
       {
         return _terms;
       }
     }

     private void SetChartObjectArray(List<QueryFinancialDataCompany_5_Period> list, string periodString)
     {
      string[] splitted = periodString.Split(',');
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
