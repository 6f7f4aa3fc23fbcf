/*
 * Records, for each company, which column of that company's data table holds a given year and
 * quarter, and writes statement values into those cells. AddData parses the period text and reuses
 * the matching tblPeriod row, or creates one with the next free column name and adds that column
 * through StatementData. It then makes sure a row exists for the term and updates the single cell.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using Activa.CoolStorage;
using PRINETOR.Library.Utility;

namespace CSDataLib
{
    [MapTo("tblPeriod")]
    public abstract class Period : CSObject<Period, int>
    {
        public abstract int ID { get;}
        public abstract int PeriodTypeID { get; set; }
        public abstract int CompanyID { get; set; }
        public abstract string DataTableName { get; set; }
        public abstract string ColumnName { get; set; }
        public abstract int Year { get; set; }
        public abstract int Month { get; set; }
        public abstract int Quarter { get; set; }


        public enum PeriodTypeEnum : int
        {
            UNKNOWN = 0,
            UNUSED = 1,
            QUARTERLY = 2,
            ANNUAL = 3
        }


        /// <summary>
        /// Target type for RunQuery, which fills Year and Quarter from the query's columns; Quarter
        /// starts at 1 until it is set.
        /// </summary>
        public class QueryCommonPeriods
        {
            private int _year;
            public int Year
            {
                set { _year = value; }
                get { return _year; }
            }

            private int _quarter = 1;
            public int Quarter
            {
                set { _quarter = value; }
                get { return _quarter; }
            }
        }


        public QueryCommonPeriods[] GetCommonCompanyPeriods(string companyIDs)
        {
            List<string> safeIDs = new List<string>();
            // Only entries that parse as int are kept, and each is rebuilt from the parsed number,
            // so only digits reach the IN list; " 3, 7,x" becomes "3,7".
            foreach (string id in (companyIDs ?? "").Split(','))
            {
                int parsedID;
                if (int.TryParse(id.Trim(), out parsedID))
                {
                    safeIDs.Add(parsedID.ToString());
                }
            }
            // Returns each distinct pair found for any listed company, not only the pairs that all
            // of them share, ordered by year and then quarter.
            string queryText = @"select distinct year, quarter 
                from tblPeriod 
                where companyid in (" + string.Join(",", safeIDs.ToArray()) + @")
                order by year, quarter";
            return CSDatabase.RunQuery<QueryCommonPeriods>(queryText);
        }


        public bool AddData(string connectionString, int companyID, int termID, string periodText, string valueText)
        {
            // ToUpper is needed because the quarter regex ignores case and may return "q3". For
            // example, "Q3 2019" gives quarter 3 and year 2019.
            int quarter = SafeTypecast.ToInt(DataUtility.GetQuarterFromPeriodName(periodText).ToUpper().Replace("Q", ""));
            int year = SafeTypecast.ToInt(DataUtility.GetYearFromPeriodName(periodText));
            CSCompany company = CSCompany.Read(companyID);
            string dataTable = company.CompanyTableName;
            // A fresh instance serves as the handle for the lookup methods and, when no period
            // exists yet, becomes the new row.
            Period period = Period.New();

            //-> check for existing period column
            if (!period.DoesPeriodExist(companyID, year, quarter))
            {
                //-> period does not yet exist for this company--create
                string columnName = GetNextAvailablePeriod(companyID);
                period.PeriodTypeID = (int)PeriodTypeEnum.QUARTERLY;
                period.CompanyID = companyID;
                period.ColumnName = columnName;
                period.DataTableName = dataTable;
                period.Year = year;
                period.Quarter = quarter;
                // The column name was taken before Save, so this new row was not counted by
                // GetNextAvailablePeriod. The row is saved before AddPeriod adds the matching
                // column.
                period.Save();
                AddPeriod(connectionString, period);
            }
            else
            {
                // Replaces the unsaved instance with the stored row, whose ColumnName the update
                // below needs.
                period = period.GetPeriod(companyID, year, quarter);
            }

            //-> this code will update the value for an existing term and period (year/quarter)
            StatementData data = StatementData.New();
            // The term needs a row in the data table first, because the update below changes only
            // existing rows.
            if (!data.DoesRowExist(dataTable, termID))
            {
                data.InsertNewRow(dataTable, termID);
            }
            // Table and column names cannot be bound as parameters, so they are spliced into the
            // SQL from CSCompany and tblPeriod; only the value and TermID are bound.
            string queryWrite = "update " + dataTable + " set " + period.ColumnName + "=@ValueText where TermID=@TermID";
            CSDatabase.ExecuteNonQuery(queryWrite,
                new CSParameter("@ValueText", valueText),
                new CSParameter("@TermID", termID)
                );
            return true;
        }


        public Period GetPeriod(int companyID, int year, int quarter)
        {
            return Period.ReadFirst("CompanyID=@CompanyID and Year=@Year and Quarter=@Quarter", "@CompanyID", companyID, "@Year", year, "@Quarter", quarter);
        }


        public bool DoesPeriodExist(int companyID, int year, int quarter)
        {
            Period period = Period.ReadFirst("CompanyID=@CompanyID and Year=@Year and Quarter=@Quarter", "@CompanyID", companyID, "@Year", year, "@Quarter", quarter);
            if (period == null)
            {
                return false;
            }
            return true;
        }


        public string GetNextAvailablePeriod(int companyID)
        {
            // Takes the greatest ColumnName in descending text order. Three-digit zero padding
            // keeps that equal to numeric order, so "period007" leads to "period008", and an empty
            // result starts at "period001".
            string periodText = SafeTypecast.ToString(CSDatabase.GetScalar("select ColumnName from tblPeriod where CompanyID=@CompanyID order by ColumnName desc limit 1", "@CompanyID", companyID));
            if (periodText == "")
            {
                periodText = "period001";
            }
            else
            {
                int periodNumber = SafeTypecast.ToInt(periodText.ToLower().Replace("period", ""));
                periodNumber++;
                periodText = "period" + periodNumber.ToString().PadLeft(3, '0');
            }
            return periodText;
        }


        public bool AddPeriod(string connectionString, Period period)
        {
            StatementData data = StatementData.New();
            // Adds the column named by the period to its data table; the method returns true on
            // every path that finishes.
            data.CreatePeriodColumn(connectionString, period.DataTableName, period.ColumnName);
            return true;
        }


        public void RemovePeriod(Period period)
        {
        }
    }
}
