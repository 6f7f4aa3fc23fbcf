/*
 * Declares types mapped to database tables through the CoolStorage CSObject base, plus Term, a
 * plain in-memory holder for four values. FinancialTerm adds two read queries. GetTerms lists
 * active terms sorted by name and can append a placeholder entry. GetFinancialTermDescriptions
 * left-joins terms to their description rows, optionally filtered by a comma-separated id string
 * that ToSafeIdList first reduces to parsed integers. Each untyped result row is then converted by
 * GetQueryFinancialTermDescription into a QueryFinancialTermDescription.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Activa.CoolStorage;
using PRINETOR.Library.Utility;
using SSDataAccess;


namespace CSDataLib
{
    //TERM 
    public class Term
    {
        private string m_companyName;
        private string m_period;
        private string m_termName;
        private double m_termValue;
        /// <summary>
        /// Stores the four arguments as given, with no checks, so null strings and any double value
        /// are kept.
        /// </summary>
        public Term(string companyName, string period, string termName, double termValue)
        {
            this.m_companyName = companyName;
            this.m_period = period;
            this.m_termName = termName;
            this.m_termValue = termValue;
        }

        public string CompanyName
        {
            get
            {
                return m_companyName;
            }
            set
            {
                m_companyName = value;
            }
        }

        public string Period
        {
            get
            {
                return m_period;
            }
            set
            {
                m_period = value;
            }
        }

        public string TermName
        {
            get
            {
                return m_termName;
            }
            set
            {
                m_termName = value;
            }
        }

        public double TermValue
        {
            get
            {
                return m_termValue;
            }
            set
            {
                m_termValue = value;
            }
        }
    }


    #region Report

    [MapTo("tblReport")]
    public abstract class Report : CSObject<Report, int>
    {
        /// <summary>
        /// ID has only a getter, so callers cannot assign it.
        /// </summary>
        public abstract int ID { get; }

        public abstract int ParentReportID { get; set; }

        public abstract string Name { get; set; }

        public abstract string Description { get; set; }

        public abstract int IsDefault { get; set; }

        public abstract int SortOrder { get; set; }
    }
    #endregion

    #region IndustryAverage

    [MapTo("tblIndustryAverage")]
    public abstract class IndustryAverage : CSObject<IndustryAverage, int>
    {
        public abstract int ID { get; }

        public abstract int CompanyID { get; set; }

        public abstract int RatioID { get; set; }

        public abstract double IndustryValue { get; set; }
    }
    #endregion

    [MapTo("tblFinancialTerm")]
    public abstract class FinancialTerm : CSObject<FinancialTerm, int>
    {
        public abstract int ID { get; }

        public abstract int StatementTypeID { get; set; }

        public abstract string Name { get; set; }

        public abstract string Description { get; set; }

        public abstract int IsActive { get; set; }

        public abstract int SortOrder { get; set; }

        /// <summary>
        /// Uses no instance state; the placeholder is appended after the name-sorted rows, so it is
        /// always last. For example, three active terms give an array of four whose last entry has
        /// ID -1 and the "None Selected" name.
        /// </summary>
        public FinancialTerm.QueryFinancialTerms[] GetTerms(bool isNoValueIncluded)
        {
            string sqlQuery = "select ID, Name from tblFinancialTerm where IsActive = 1 order by Name";
            FinancialTerm.QueryFinancialTerms[] results = CSDatabase.RunQuery<FinancialTerm.QueryFinancialTerms>(sqlQuery);

            if (isNoValueIncluded)
            {
                // Array.Resize allocates a larger array and copies the rows into it; when the
                // query returns no rows, the result holds only the placeholder.
                Array.Resize(ref results, results.Length + 1);
                results[results.Length - 1] = new FinancialTerm.QueryFinancialTerms();
                results[results.Length - 1].ID = -1;
                results[results.Length - 1].Name = "- None Selected -";
            }

            return results;
        }

        public class QueryFinancialTerms
        {
            private int _id;
            public int ID { get { return _id; } set { _id = value; } }

            private string _name = "";
            public string Name { get { return _name; } set { _name = value; } }
        }

        /// <summary>
        /// termIDs must not be null because its Length is read. An empty string adds no where
        /// clause, so every term is returned, active or not. Because of the left outer join, terms
        /// without an information row still appear, and a term with several information rows
        /// appears once per row.
        /// </summary>
        public List<QueryFinancialTermDescription> GetFinancialTermDescriptions(string termIDs)
        {
            string termIDList = "";
            if (termIDs.Length > 0)
            {
                termIDList = " where a.ID in (" + ToSafeIdList(termIDs) + ") ";
            }
            string sqlQuery = @"select a.ID as TermID, a.Name as TermName, b.Description as TermDescription
                from tblFinancialTerm as a
                left outer join tblFinancialTermInformation as b on a.ID = b.TermID " + termIDList + " Order By a.Name";
            CSGenericRecordList queryResults = CSDatabase.RunQuery(sqlQuery);

            // ConvertAll maps each record in query order, so the list stays sorted by term name.
            return queryResults.ConvertAll(GetQueryFinancialTermDescription);
        }

        /// <summary>
        /// Splits on commas, trims each part and keeps only parts that parse as int, then rebuilds
        /// the list from the parsed values so only digits and minus signs reach the SQL text. For
        /// example, " 12, 5a ,-3" becomes "12,-3".
        /// </summary>
        private static string ToSafeIdList(string termIDs)
        {
            List<string> ids = new List<string>();
            foreach (string part in termIDs.Split(','))
            {
                int id;
                if (int.TryParse(part.Trim(), out id))
                {
                    ids.Add(id.ToString());
                }
            }
            return string.Join(",", ids.ToArray());
        }

        /// <summary>
        /// Reads columns by the aliases TermID, TermName and TermDescription set in the query
        /// above, so renaming an alias there requires the same change here.
        /// </summary>
        private static QueryFinancialTermDescription GetQueryFinancialTermDescription(CSGenericRecord record)
        {
            QueryFinancialTermDescription financialTermDescription = new QueryFinancialTermDescription();
            financialTermDescription.TermID = SafeTypecast.ToInt(record["TermID"]);
            financialTermDescription.TermName = SafeTypecast.ToString(record["TermName"]);
            financialTermDescription.TermDescription = SafeTypecast.ToString(record["TermDescription"]);

            return financialTermDescription;
        }

        public class QueryFinancialTermDescription
        {
            private int _termID;
            public int TermID { get { return _termID; } set { _termID = value; } }

            private string _termName = "";
            public string TermName { get { return _termName; } set { _termName = value; } }

            private string _termDescription = "";
            public string TermDescription { get { return _termDescription; } set { _termDescription = value; } }
        }
    }
}
