/*
 * Computes financial ratios for one or more companies over up to five reporting periods and
 * flattens the results into chart points. Each ratio's formula is read from its ratio record and
 * holds term tokens such as F07. For a given period, each token is replaced by the company's
 * statement value, and the resulting arithmetic text is passed to the native Calculation function.
 * The public result methods first read ratio rows from tblRatio and fill each row's five period
 * strings through GetTestRatioResult. They then call SetChartObjectArray, which replaces the
 * instance's m_transactions array, so Transactions reflects only the latest call.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Activa.CoolStorage;
using CSDataLib;
using PRINETOR.Library.Utility;
using System.Runtime.InteropServices;

namespace CalcLib
{
    public class Calc
    {
        /// <summary>
        /// Holds one result row per company and ratio. The five period values are kept as text
        /// produced by SafeTypecast.ToString and are parsed back to doubles when chart points are
        /// built. Every string field starts as an empty string rather than null.
        /// </summary>
        public class QueryCompanyRatio_5_Period
        {
            private int _companyID;
            public int CompanyID
            {
                get { return _companyID; }
                set { _companyID = value; }
            }
            private string _companyName = "";
            public string CompanyName
            {
                get { return _companyName; }
                set { _companyName = value; }
            }
            private int _ratioID;
            public int RatioID
            {
                get { return _ratioID; }
                set { _ratioID = value; }
            }
            private string _ratioName = "";
            public string RatioName
            {
                get { return _ratioName; }
                set { _ratioName = value; }
            }
            private string _period01 = "";
            public string Period01
            {
                get { return _period01; }
                set { _period01 = value; }
            }
            private string _period02 = "";
            public string Period02
            {
                get { return _period02; }
                set { _period02 = value; }
            }
            private string _period03 = "";
            public string Period03
            {
                get { return _period03; }
                set { _period03 = value; }
            }
            private string _period04 = "";
            public string Period04
            {
                get { return _period04; }
                set { _period04 = value; }
            }
            private string _period05 = "";
            public string Period05
            {
                get { return _period05; }
                set { _period05 = value; }
            }
        }

        /// <summary>
        /// Holds the same per-ratio result as QueryCompanyRatio_5_Period but without company
        /// fields, so chart points built from it carry an empty company name.
        /// </summary>
        public class QueryRatio_5_Period
        {
            private int _ratioID;
            public int RatioID
            {
                get { return _ratioID; }
                set { _ratioID = value; }
            }
            private string _ratioName = "";
            public string RatioName
            {
                get { return _ratioName; }
                set { _ratioName = value; }
            }
            private string _period01 = "";
            public string Period01
            {
                get { return _period01; }
                set { _period01 = value; }
            }
            private string _period02 = "";
            public string Period02
            {
                get { return _period02; }
                set { _period02 = value; }
            }
            private string _period03 = "";
            public string Period03
            {
                get { return _period03; }
                set { _period03 = value; }
            }
            private string _period04 = "";
            public string Period04
            {
                get { return _period04; }
                set { _period04 = value; }
            }
            private string _period05 = "";
            public string Period05
            {
                get { return _period05; }
                set { _period05 = value; }
            }
        }

        /// <summary>
        /// Holds a company's ratio row with two period values plus a variance amount and a variance
        /// percent, all held as text and defaulting to empty strings.
        /// </summary>
        public class QueryCompanyRatio_2_Period_Variance
        {
            private int _companyID;
            public int CompanyID
            {
                get { return _companyID; }
                set { _companyID = value; }
            }
            private string _companyName = "";
            public string CompanyName
            {
                get { return _companyName; }
                set { _companyName = value; }
            }
            private int _ratioID;
            public int RatioID
            {
                get { return _ratioID; }
                set { _ratioID = value; }
            }
            private string _ratioName = "";
            public string RatioName
            {
                get { return _ratioName; }
                set { _ratioName = value; }
            }
            private string _period01 = "";
            public string Period01
            {
                get { return _period01; }
                set { _period01 = value; }
            }
            private string _period02 = "";
            public string Period02
            {
                get { return _period02; }
                set { _period02 = value; }
            }
            private string _varianceAmount = "";
            public string VarianceAmount
            {
                get { return _varianceAmount; }
                set { _varianceAmount = value; }
            }
            private string _variancePercent = "";
            public string VariancePercent
            {
                get { return _variancePercent; }
                set { _variancePercent = value; }
            }
        }

        /// <summary>
        /// Holds a ratio row with two period values and their variance, without company fields.
        /// GetQueryRatio_2_Period_Variance fills it from a record by column position.
        /// </summary>
        public class QueryRatio_2_Period_Variance
        {
            private int _ratioID;
            public int RatioID
            {
                get { return _ratioID; }
                set { _ratioID = value; }
            }
            private string _ratioName = "";
            public string RatioName
            {
                get { return _ratioName; }
                set { _ratioName = value; }
            }
            private string _period01 = "";
            public string Period01
            {
                get { return _period01; }
                set { _period01 = value; }
            }
            private string _period02 = "";
            public string Period02
            {
                get { return _period02; }
                set { _period02 = value; }
            }
            private string _varianceAmount = "";
            public string VarianceAmount
            {
                get { return _varianceAmount; }
                set { _varianceAmount = value; }
            }
            private string _variancePercent = "";
            public string VariancePercent
            {
                get { return _variancePercent; }
                set { _variancePercent = value; }
            }
        }

        #region Methods

        /// <summary>
        /// Imported from the unmanaged SSLib2.dll. It receives formula text whose F tokens have
        /// already been replaced by numbers, and its double return becomes the ratio value for one
        /// period. No CharSet is given, so the string is marshalled with the default ANSI setting.
        /// </summary>
        [DllImport("SSLib2.dll")]
        public static extern double Calculation(string formula);

        /// <summary>
        /// Takes a comma-separated list of company IDs and skips blank entries, so "4,,9" handles
        /// companies 4 and 9 only. For each company, it loads that company's financial data for the
        /// requested periods, computes the ratio rows, and keeps only the first row, r[0]. With a
        /// ratioID of -1 every ratio is evaluated, but only the one that sorts first by SortOrder
        /// is returned for each company.
        /// </summary>
        public List<QueryCompanyRatio_5_Period> GetCompanyRatioResults(string companyIDs, int ratioID, string periodsCSV, bool addIndustryAverage)
        {
            StatementData sd = CSObject<StatementData>.New();
            List<QueryCompanyRatio_5_Period> ratios = new List<QueryCompanyRatio_5_Period>();
            string[] companyIDList = companyIDs.Split(new char[] { ',' });
            foreach (string s in companyIDList)
            {
                if (s.Trim().Length > 0)
                {
                    CSCompany company = CSCompany.Read(SafeTypecast.ToInt(s));
                    // The period fields are resolved separately for each company, so each
                    // company's statement data is read for its own matching columns.
                    string periodFields = sd.GetPeriodFields(company.ID, periodsCSV);
                    List<StatementData.QueryFinancialData_5_Period> fd = sd.GetFinancialData(company.ID, -1, periodFields);

                    // Passes an empty periodFields, so the query yields only the placeholder
                    // period column; all five periods are overwritten by the loop below.
                    List<QueryCompanyRatio_5_Period> r = GetCompanyRatioData(company, "", ratioID);
                    foreach (QueryCompanyRatio_5_Period data in r)
                    {
                        // Each period is computed separately; GetTestRatioResult re-reads the
                        // ratio record and re-parses its formula on every call, which is five
                        // times per ratio row.
                        string result = GetTestRatioResult(data.RatioID, fd, "period01");
                        data.Period01 = result;
                        result = GetTestRatioResult(data.RatioID, fd, "period02");
                        data.Period02 = result;
                        result = GetTestRatioResult(data.RatioID, fd, "period03");
                        data.Period03 = result;
                        result = GetTestRatioResult(data.RatioID, fd, "period04");
                        data.Period04 = result;
                        result = GetTestRatioResult(data.RatioID, fd, "period05");
                        data.Period05 = result;
                    }
                    // Rows are appended in the order the IDs appear in companyIDs, which is also
                    // the order of their chart points.
                    ratios.Add(r[0]);
                }
            }

            // The industry average is looked up for the first entry of companyIDs and the
            // requested ratio, with -1 passed as the fallback if that entry is not numeric.
            if (addIndustryAverage && companyIDList.Length > 0)
            {
                QueryCompanyRatio_5_Period row = new QueryCompanyRatio_5_Period();
                IndustryAverage ia = CSObject<IndustryAverage>.ReadFirst("CompanyID=@CompanyID and RatioID=@RatioID", "@CompanyID", SafeTypecast.ToInt(companyIDList[0], -1), "@RatioID", ratioID);
                CSRatio ratio = CSRatio.Read(ratioID);

                row.RatioID = ratioID;
                row.RatioName = ratio.Name;
                // The average row is added only when a matching IndustryAverage record exists. It
                // puts the same single value in all five periods, so its chart line is flat, and
                // its "Industry Average" name sets it apart from the real companies.
                if (ia != null)
                {
                    row.CompanyID = SafeTypecast.ToInt(companyIDList[0], -1);
                    row.CompanyName = "Industry Average";
                    row.Period01 = ia.IndustryValue.ToString();
                    row.Period02 = ia.IndustryValue.ToString();
                    row.Period03 = ia.IndustryValue.ToString();
                    row.Period04 = ia.IndustryValue.ToString();
                    row.Period05 = ia.IndustryValue.ToString();
                    ratios.Add(row);
                }
            }

            // Runs after the average row is added, so that row also produces chart points.
            SetChartObjectArray(ratios, periodsCSV);
            return ratios;
        }

        /// <summary>
        /// Passes an empty ratio list, which GetRatioData treats as no filter, so every ratio in
        /// tblRatio is computed.
        /// </summary>
        public List<QueryRatio_5_Period> GetRatioResults(int companyID, string periodString)
        {
            return GetRatioResults(companyID, periodString, "");
        }

        /// <summary>
        /// Computes the chosen ratios for a single company. ratioIDs is a comma-separated list of
        /// IDs, and an empty or entirely non-numeric list selects all ratios. Rows come back in
        /// SortOrder, each with its five periods filled, and Transactions is rebuilt from them with
        /// an empty company name.
        /// </summary>
        public List<QueryRatio_5_Period> GetRatioResults(int companyID, string periodString, string ratioIDs)
        {
            StatementData sd = CSObject<StatementData>.New();
            string periodFields = sd.GetPeriodFields(companyID, periodString);
            List<StatementData.QueryFinancialData_5_Period> fd = sd.GetFinancialData(companyID, -1, periodFields);
            List<QueryRatio_5_Period> ratios = GetRatioData(0, "", ratioIDs);
            foreach (QueryRatio_5_Period data in ratios)
            {
                string result = GetTestRatioResult(data.RatioID, fd, "period01");
                data.Period01 = result;
                result = GetTestRatioResult(data.RatioID, fd, "period02");
                data.Period02 = result;
                result = GetTestRatioResult(data.RatioID, fd, "period03");
                data.Period03 = result;
                result = GetTestRatioResult(data.RatioID, fd, "period04");
                data.Period04 = result;
                result = GetTestRatioResult(data.RatioID, fd, "period05");
                data.Period05 = result;
            }

            SetChartObjectArray(ratios, periodString);
            return ratios;
        }

        /// <summary>
        /// Returns the first statement row whose TermID matches, or null when none does;
        /// GetPopulatedFormula turns that null into an empty row.
        /// </summary>
        private StatementData.QueryFinancialData_5_Period GetItem(List<StatementData.QueryFinancialData_5_Period> itemList, int financialTermID)
        {
            return itemList.Find(
                delegate(StatementData.QueryFinancialData_5_Period listItem)
                {
                    return (listItem.TermID == financialTermID);
                }
            );
        }

        /// <summary>
        /// Worked example: for the formula "F01/F02" in period01, where term 1 is 150 and term 2 is
        /// 50, the populated text is "150/50", Calculation returns 3, and the result is "3".
        /// </summary>
        private string GetTestRatioResult(int ratioID, List<StatementData.QueryFinancialData_5_Period> itemList, string period)
        {
            CSRatio ratio = CSRatio.Read(ratioID);
            string formula = ratio.Formula;
            string[] termIDList = GetFormulaTermIDList(formula);
            string s = GetPopulatedFormula(termIDList, formula, itemList, period);
            double value = Calculation(s);
            return SafeTypecast.ToString(value);
        }

        /// <summary>
        /// Substitutes one number for each token in turn. The period argument chooses which of the
        /// five period columns supplies the values. Any period string other than "period01" to
        /// "period05" leaves the value empty, so the token is simply removed from the formula.
        /// </summary>
        private string GetPopulatedFormula(string[] termIDList, string formula, List<StatementData.QueryFinancialData_5_Period> itemList, string period)
        {
            string newFormula = formula;

            foreach (string id in termIDList)
            {
                // Strips the F, written in either case, so the token maps to a financial term ID,
                // e.g. "F07" or "f07" becomes 7.
                int financialTermID = SafeTypecast.ToInt(id.ToUpper().Replace("F", ""));
                StatementData.QueryFinancialData_5_Period fd = GetItem(itemList, financialTermID);
                // A term with no row in the company's statement data counts as 0, as a blank one does.
                if (fd == null)
                {
                    fd = new StatementData.QueryFinancialData_5_Period();
                }
                string value = "";
                if (period == "period01")
                {
                    double d = SafeTypecast.ToDouble(fd.Period01, 0);
                    // double.ToString uses the current culture, so the decimal separator written
                    // into the formula text follows that culture.
                    value = d.ToString();
                }
                else if (period == "period02")
                {
                    double d = SafeTypecast.ToDouble(fd.Period02, 0);
                    value = d.ToString();
                }
                else if (period == "period03")
                {
                    double d = SafeTypecast.ToDouble(fd.Period03, 0);
                    value = d.ToString();
                }
                else if (period == "period04")
                {
                    double d = SafeTypecast.ToDouble(fd.Period04, 0);
                    value = d.ToString();
                }
                else if (period == "period05")
                {
                    double d = SafeTypecast.ToDouble(fd.Period05, 0);
                    value = d.ToString();
                }

                // string.Replace is case-sensitive and swaps every occurrence of the exact token
                // text. The tokens come from this same formula, so they always match. If a token
                // appears twice, the first pass replaces both copies and the second finds nothing.
                newFormula = newFormula.Replace(id, value);
            }

            return newFormula;
        }

        private string[] GetFormulaTermIDList(string formula)
        {
            // Matches an F in either case followed by exactly two digits. For example,
            // "F01*100/F12" yields ["F01", "F12"]. Duplicates are kept, in the order they appear.
            MatchCollection mc = System.Text.RegularExpressions.Regex.Matches(formula, @"F[0-9]{2}", RegexOptions.Multiline | RegexOptions.IgnoreCase);
            string[] s = new string[mc.Count];
            int c = 0;
            foreach (Match m in mc)
            {
                s[c] = m.Value;
                c++;
            }
            return s;
        }

        private List<QueryCompanyRatio_5_Period> GetCompanyRatioData(CSCompany company, string periodFields, int ratioID)
        {
            if (periodFields.Length > 0)
            {
                periodFields = ", " + periodFields;
            }
            string whereString = "";
            if (ratioID > -1)
            {
                whereString = " where a.ID = " + ratioID;
            }
            // The result has five columns, CompanyID, CompanyName, ID, Name and a one-space
            // Period001, matching the positions GetQueryCompanyRatio_5_Period expects.
            string query = @"select '" + company.ID + @"' as CompanyID, @CompanyName as CompanyName, a.ID, a.Name, ' ' as Period001
                from tblRatio as a " + whereString + " order by a.SortOrder";

            CSGenericRecordList list = CSDatabase.RunQuery(query, "@CompanyName", company.Name);
            return list.ConvertAll(GetQueryCompanyRatio_5_Period);
        }

        /// <summary>
        /// Lists ratios from tblRatio in SortOrder, optionally filtered by a comma-separated list
        /// of IDs.
        /// </summary>
        private List<QueryRatio_5_Period> GetRatioData(int companyID, string periodFields, string ratioIDs)
        {
            if (periodFields.Length > 0)
            {
                periodFields = ", " + periodFields;
            }
            string whereString = "";
            if (ratioIDs.Length > 0)
            {
                List<string> idList = new List<string>();
                foreach (string id in ratioIDs.Split(new char[] { ',' }))
                {
                    int idValue;
                    // Each entry is trimmed and parsed, and entries that are not integers are
                    // dropped. Only the re-formatted integers reach the SQL, so "3, x,7" becomes "
                    // where a.ID in (3,7)".
                    if (int.TryParse(id.Trim(), out idValue))
                    {
                        idList.Add(idValue.ToString());
                    }
                }
                // If no entry parses, no filter is added and every ratio is returned.
                if (idList.Count > 0)
                {
                    whereString = " where a.ID in (" + string.Join(",", idList.ToArray()) + ")";
                }
            }
            string query = @"select a.ID, a.Name, ' ' as Period001
                from tblRatio as a " + whereString + " order by a.SortOrder";

            CSGenericRecordList list = CSDatabase.RunQuery(query);
            return list.ConvertAll(GetQueryRatio_5_Period);
        }

        /// <summary>
        /// Reads ID and Name by column name. The remaining columns are read by their position in
        /// record.Keys, from index 2 up to index 5, and any column that is absent is set to an
        /// empty string.
        /// </summary>
        private static QueryRatio_2_Period_Variance GetQueryRatio_2_Period_Variance(CSGenericRecord record)
        {
            QueryRatio_2_Period_Variance r = new QueryRatio_2_Period_Variance();
            r.RatioID = SafeTypecast.ToInt(record["ID"]);
            r.RatioName = SafeTypecast.ToString(record["Name"]);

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
        /// The first four positions are CompanyID, CompanyName, ID and Name, so the period columns
        /// start at index 4. With the five-column query from GetCompanyRatioData, Period01 gets the
        /// one-space placeholder and Period02 to Period05 stay empty.
        /// </summary>
        private static QueryCompanyRatio_5_Period GetQueryCompanyRatio_5_Period(CSGenericRecord record)
        {
            QueryCompanyRatio_5_Period r = new QueryCompanyRatio_5_Period();
            r.CompanyID = SafeTypecast.ToInt(record["CompanyID"]);
            r.CompanyName = SafeTypecast.ToString(record["CompanyName"]);
            r.RatioID = SafeTypecast.ToInt(record["ID"]);
            r.RatioName = SafeTypecast.ToString(record["Name"]);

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
        /// The period columns start after ID and Name, at index 2. With the three-column query from
        /// GetRatioData, only Period01 receives the one-space placeholder.
        /// </summary>
        private static QueryRatio_5_Period GetQueryRatio_5_Period(CSGenericRecord record)
        {
            QueryRatio_5_Period r = new QueryRatio_5_Period();
            r.RatioID = SafeTypecast.ToInt(record["ID"]);
            r.RatioName = SafeTypecast.ToString(record["Name"]);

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
        /// Builds one chart point per row and period. The labels come from periodString, where the
        /// first five entries name the periods in order, missing ones stay empty and any extras are
        /// ignored. For example, 2 rows with "Q1,Q2" give 10 points, labelled Q1, Q2, "", "", ""
        /// for each row.
        /// </summary>
        private void SetChartObjectArray(List<QueryCompanyRatio_5_Period> list, string periodString)
        {
            string[] periods = periodString.Split(new char[] { ',' });
            string[] periodLabels = new string[] { "", "", "", "", "" };
            for (int p = 0; p < periodLabels.Length; p++)
            {
                if (p < periods.Length)
                {
                    periodLabels[p] = periods[p];
                }
            }

            // Replaces the previous array outright. Point k belongs to row k / 5 and period k % 5,
            // because the rows are written in order with their five periods together.
            m_transactions = new Transaction[list.Count * 5];
            int transactionIndex = 0;

            for (int index = 0; index < list.Count; index++)
            {
                for (int a = 0; a < 5; a++)
                {
                    double value = 0;
                    if (a == 0)
                    {
                        value = SafeTypecast.ToDouble(list[index].Period01);
                    }
                    else if (a == 1)
                    {
                        value = SafeTypecast.ToDouble(list[index].Period02);
                    }
                    else if (a == 2)
                    {
                        value = SafeTypecast.ToDouble(list[index].Period03);
                    }
                    else if (a == 3)
                    {
                        value = SafeTypecast.ToDouble(list[index].Period04);
                    }
                    else if (a == 4)
                    {
                        value = SafeTypecast.ToDouble(list[index].Period05);
                    }

                    m_transactions[transactionIndex] = new Transaction(list[index].CompanyName, periodLabels[a], list[index].RatioName, value);
                    transactionIndex++;
                }
            }
        }

        /// <summary>
        /// Works the same way as the company overload, but every point gets an empty company name
        /// because these rows carry none.
        /// </summary>
        private void SetChartObjectArray(List<QueryRatio_5_Period> list, string periodString)
        {
            string[] periods = periodString.Split(new char[] { ',' });
            string[] periodLabels = new string[] { "", "", "", "", "" };
            // Checking both lengths in the loop bound has the same effect as the inner test in the
            // other overload.
            for (int p = 0; p < periods.Length && p < periodLabels.Length; p++)
            {
                periodLabels[p] = periods[p];
            }

            m_transactions = new Transaction[list.Count * 5];
            int transactionIndex = 0;

            for (int index = 0; index < list.Count; index++)
            {
                for (int a = 0; a < 5; a++)
                {
                    double value = 0;
                    if (a == 0)
                    {
                        value = SafeTypecast.ToDouble(list[index].Period01);
                    }
                    else if (a == 1)
                    {
                        value = SafeTypecast.ToDouble(list[index].Period02);
                    }
                    else if (a == 2)
                    {
                        value = SafeTypecast.ToDouble(list[index].Period03);
                    }
                    else if (a == 3)
                    {
                        value = SafeTypecast.ToDouble(list[index].Period04);
                    }
                    else if (a == 4)
                    {
                        value = SafeTypecast.ToDouble(list[index].Period05);
                    }

                    m_transactions[transactionIndex] = new Transaction("", periodLabels[a], list[index].RatioName, value);
                    transactionIndex++;
                }
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Stays null until one of the public result methods runs, and afterwards holds only the
        /// points from the most recent call. Transactions hands out this array itself.
        /// </summary>
        private Transaction[] m_transactions;
        public Transaction[] Transactions
        {
            get { return m_transactions; }
        }

        /// <summary>
        /// Represents one chart point, identified by company, period label and ratio name, with the
        /// ratio's numeric value for that period.
        /// </summary>
        public class Transaction
        {
            private string m_companyName;
            private string m_period;
            private string m_ratioName;
            private double m_ratioValue;

            public Transaction(string companyName, string period, string ratioName, double ratioValue)
            {
                m_companyName = companyName;
                m_period = period;
                m_ratioName = ratioName;
                m_ratioValue = ratioValue;
            }
            public string CompanyName
            {
                get { return m_companyName; }
                set { m_companyName = value; }
            }
            public string Period
            {
                get { return m_period; }
                set { m_period = value; }
            }
            public string RatioName
            {
                get { return m_ratioName; }
                set { m_ratioName = value; }
            }
            public double RatioValue
            {
                get { return m_ratioValue; }
                set { m_ratioValue = value; }
            }
        }

        #endregion
    }
}
