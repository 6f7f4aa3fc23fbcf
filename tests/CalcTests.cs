/*
 * Checks that active ratio formulas are evaluated for each period against one company's stored
 * figures, covering operator precedence, the case of term names, terms with no row and blank
 * figures.
 */
using System.Linq;
using Activa.CoolStorage;
using CalcLib;
using CSDataLib;
using Xunit;

namespace Tests
{
    public class CalcTests
    {
        /// <summary>
        /// Saves an active ratio and returns its new ID, which GetRatioResults then takes in a
        /// comma-separated list.
        /// </summary>
        private static int AddRatio(string name, string formula)
        {
            CSRatio ratio = CSObject<CSRatio>.New();
            ratio.Name = name;
            ratio.Formula = formula;
            ratio.IsActive = true;
            ratio.Save();
            return ratio.ID;
        }

        [Fact]
        public void RatioFormulasAreFilledWithEachPeriodsFiguresAndComputed()
        {
            TestDatabase.Create();
            int spread = AddRatio("Spread", "(F01-F02)/F03");
            int precedence = AddRatio("Precedence", "-F03+F01*2/4");
            // A lower-case letter names the same term; a term with no statement row counts as 0.
            int lowerCase = AddRatio("Lower case", "f01+F09");
            // A blank figure counts as 0.
            CSDatabase.ExecuteNonQuery("update tblStatementData001 set period002='' where TermID=2");

            var results = new Calc().GetRatioResults(1, "Q4 2022,Q4 2023", spread + "," + precedence + "," + lowerCase);

            var spreadRow = results.Single(r => r.RatioID == spread);
            Assert.Equal(4, double.Parse(spreadRow.Period01), 6);
            Assert.Equal(8, double.Parse(spreadRow.Period02), 6);
            // Multiplication and division bind before the sum. With first-period F01 at 1000 (next
            // assertion, where F09 adds 0), -F03 + 1000*2/4 = 400 puts F03 at 100.
            Assert.Equal(400, double.Parse(results.Single(r => r.RatioID == precedence).Period01), 6);
            Assert.Equal(1000, double.Parse(results.Single(r => r.RatioID == lowerCase).Period01), 6);
        }
    }
}
