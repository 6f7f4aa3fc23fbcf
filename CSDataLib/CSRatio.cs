/*
 * Maps tblRatio rows through CoolStorage and reads ratio names and descriptions as plain rows.
 * GetRatioDescriptions turns a comma-separated id list into a numeric IN filter, runs the query
 * and converts each generic record into a QueryRatioDescription through GetQueryRatioDescription.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Activa.CoolStorage;

namespace CSDataLib
{
    [MapTo("tblRatio")]
    public abstract class CSRatio : CSObject<CSRatio, int>
    {

        public abstract int ID { get; }
        public abstract string Name { get; set; }
        public abstract string Formula { get; set; }
        public abstract string Description { get; set; }
        public abstract int SortOrder { get; set; }
        public abstract bool IsDefaultRatio { get; set; }
        public abstract bool IsActive { get; set; }
        public abstract bool IsDefault { get; set; }

        /// <summary>
        /// Row shape filled by GetQueryRatioDescription; its string members start out empty.
        /// </summary>
        public class QueryRatioDescription
        {
            private int _ratioID;

            public int RatioID
            {
                get { return this._ratioID; }
                set { this._ratioID = value; }
            }
            private string _ratioName = "";

            public string RatioName
            {
                get { return this._ratioName; }
                set { this._ratioName = value; }
            }
            private string _ratioDescription = "";

            public string RatioDescription
            {
                get { return this._ratioDescription; }
                set { this._ratioDescription = value; }
            }
        }
        public CSGenericRecordList GetRatioResults(string[] periodArray)
        {
            StringBuilder ratioQuery = new StringBuilder(@"select ID, Name, '' as ");
            CSGenericRecordList retRList = CSDatabase.RunQuery(ratioQuery.ToString());
            return retRList;
        }

        /// <summary>
        /// An empty string applies no filter and returns every ratio, ordered by name.
        /// </summary>
        public List<QueryRatioDescription> GetRatioDescriptions(string ratioIDs)
        {

            string ratioIDsRestriction = "";

            if (ratioIDs.Length > 0)
            {
                List<string> safeRatioIDs = new List<string>();
                // Each piece is trimmed and parsed; pieces that are not integers are dropped, so
                // "3, x,7" gives the list 3,7.
                foreach (string ratioID in ratioIDs.Split(','))
                {
                    int parsedRatioID;
                    if (int.TryParse(ratioID.Trim(), out parsedRatioID))
                    {
                        // The parsed number is written back rather than the raw text, so " 07"
                        // enters the SQL as 7.
                        safeRatioIDs.Add(parsedRatioID.ToString());
                    }
                }
                // If no piece parses, the IN list is written empty.
                ratioIDsRestriction = " where a.ID in ("+string.Join(",", safeRatioIDs.ToArray())+") ";
            }

            string queryToExecute = @"select a.ID as RatioID, a.Name as RatioName, a.Description as RatioDescription
                from tblRatio as a " + ratioIDsRestriction + " Order By a.Name";
            CSGenericRecordList records = CSDatabase.RunQuery(queryToExecute);

            // ConvertAll maps every record, in query order, through GetQueryRatioDescription.
            List<QueryRatioDescription> retList = records.ConvertAll<QueryRatioDescription>(GetQueryRatioDescription);

            return retList;
        }
        /// <summary>
        /// Reads the three column aliases set in GetRatioDescriptions through SafeTypecast.
        /// </summary>
        private static QueryRatioDescription GetQueryRatioDescription(CSGenericRecord record)
        {
            QueryRatioDescription queryRatio = new QueryRatioDescription();
            queryRatio.RatioID = PRINETOR.Library.Utility.SafeTypecast.ToInt(record["RatioID"]);
            queryRatio.RatioName = PRINETOR.Library.Utility.SafeTypecast.ToString(record["RatioName"]);
            queryRatio.RatioDescription = PRINETOR.Library.Utility.SafeTypecast.ToString(record["RatioDescription"]);
            return queryRatio;
        }
    }
}
