/*
 * Maps tblPortfolios rows to a CoolStorage object keyed by a read-only int ID, with name,
 * description, notes, active flag and sort order columns.
 */
using System.Data.Common;
using Activa.CoolStorage;

namespace CSDataLib
{
    [MapTo("tblPortfolios")]
    public abstract class CSPortfolio : CSObject<CSPortfolio, int>
    {
        public abstract int ID { get;}
        public abstract string Name { get; set; }
        public abstract string Description { get; set; }
        public abstract string Notes { get; set; }
        public abstract bool IsActive { get; set; }
        public abstract int SortOrder { get; set; }
    }
}
