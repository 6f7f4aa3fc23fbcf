/*
 * Gives a name to a list of QueryFinancialTerm values and adds no members of its own.
 */
using System.Collections.Generic;

using CSDataLib;
using static CSDataLib.StatementData;


namespace Reports.Classes
{
    public class TestItems : List<QueryFinancialTerm>
    {
        public TestItems() : base() 
        {
        }       
    }   
}
