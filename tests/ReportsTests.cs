/*
 * Runs the Reports main form on a freshly created database through frmMainDriver, which sets it up
 * as its Load would once a database is known, then ticks and selects list items and previews
 * reports by their tree keys. Each preview is read back from the report viewer as the rows bound
 * to a data source and the parameter values. The tests cover the lists filled at start, statement,
 * variance, ratio, definition and company comparison reports, and opening straight into a
 * company's statement when the form gets three arguments.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using Activa.CoolStorage;
using CalcLib;
using ComponentFactory.Krypton.Toolkit;
using CSDataLib;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Reports' frmMain on the seeded database, loaded through the calls its Load makes once the
    /// database is set (Load itself opens the user's data folder).
    /// </summary>
    public class ReportsTests : IDisposable
    {
        /// <summary>
        /// Set by Open so Dispose can free the form; tests that never open one leave it null.
        /// </summary>
        private frmMainDriver _driver;

        public void Dispose()
        {
            if (_driver != null)
            {
                _driver.Form.Dispose();
            }
        }

        private frmMainDriver Open(params string[] arguments)
        {
            // The database is made before the driver, whose LoadControls call reads it.
            TestDatabase.Create();
            _driver = new frmMainDriver(arguments);
            return _driver;
        }

        [Fact]
        public void StartFillsTheTreeCompaniesTermsRatiosAndPeriodsAndCopiesSettingsIni()
        {
            frmMainDriver reports = Open("1");

            // Nodes counts only the top level of the tree, 7 here.
            Assert.Equal(7, reports.Form.Controls.Find("tvReport", true).OfType<TreeView>().Single().Nodes.Count);
            Assert.Equal(new[] { "Acme Manufacturing", "Blue River Foods" }, reports.Items("clbCompany"));
            Assert.Equal(8, reports.Items("clbFinancialTerms").Length);
            Assert.Equal(5, reports.Items("clbRatios2").Length);
            Assert.Equal(new[] { "Q4 2022", "Q4 2023" }, reports.Items("clbPeriods"));
            // The Y comes from settings.ini, which the driver saved into the settings on opening.
            Assert.Equal("Y", CSObject<AppSettings>.New().GetPRINTINGREPORTS_SHOW_PROG_NAME());
        }

        [Fact]
        public void FinancialStatementShowsTheCheckedPeriodsOfTheStatementType()
        {
            frmMainDriver reports = Open("1");
            reports.Check("clbPeriods", 0, 1);

            reports.Show(29);

            var rows = reports.Rows<StatementData.QueryFinancialData_5_Period>();
            Assert.Equal(new[] { "Revenue", "Cost of Goods Sold", "Net Income" }, rows.Select(r => r.TermName));
            // Period01 is the first ticked period and Period02 the second.
            Assert.Equal("1000", rows[0].Period01);
            Assert.Equal("1200", rows[0].Period02);
            Assert.Equal("Q4 2022", reports.Parameter("Period1"));
            Assert.Equal("Income Statement: Five Years", reports.Parameter("ReportTitle"));
            Assert.Equal("Acme Manufacturing", reports.Parameter("CompanyName"));
        }

        [Fact]
        public void StatementVarianceNeedsTwoPeriods()
        {
            frmMainDriver reports = Open("1");
            reports.Check("clbPeriods", 0);
            reports.Show(35);
            // With only one period ticked the variance report binds no data.
            Assert.Null(reports.Source(0).DataSource);

            reports.Check("clbPeriods", 1);
            reports.Show(35);

            var assets = reports.Rows<StatementData.QueryFinancialData_2_Period_Variance>().First(r => r.TermName == "Total Assets");
            Assert.Equal("2000", assets.Period01);
            Assert.Equal("2200", assets.Period02);
            // The variance is Period01 minus Period02: 2000 - 2200 = -200.
            Assert.Equal(-200, double.Parse(assets.VarianceAmount));
            Assert.Equal("Balance Sheet Variance Report: Two Years", reports.Parameter("ReportTitle"));
        }

        [Fact]
        public void RatiosAreComputedFromTheStoredFigures()
        {
            frmMainDriver reports = Open("1");
            reports.Check("clbPeriods", 0, 1);
            reports.CheckByText("clbRatios2", "Gross Margin");

            reports.Show(21);
            var selected = reports.Rows<Calc.QueryRatio_5_Period>().Single();
            Assert.Equal("Gross Margin", selected.RatioName);
            Assert.Equal(0.4, double.Parse(selected.Period01), 6);
            Assert.Equal(0.425, double.Parse(selected.Period02), 6);

            reports.Show(43);
            Assert.Equal(5, ((IList)reports.Source(1).DataSource).Count);

            reports.Show(23);
            // A different report is previewed first; the next report then lists all 5 ratios, not
            // just the ticked one, and leaves the first tab selected.
            reports.Show(22);
            Assert.Equal(5, reports.Rows<Calc.QueryRatio_5_Period>().Count);
            Assert.Equal(0, TestDatabase.Field<TabControl>(reports.Form, "tabControl1").SelectedIndex);
        }

        [Fact]
        public void RatioVarianceListsEveryRatioOverTwoPeriods()
        {
            frmMainDriver reports = Open("1");
            reports.Check("clbPeriods", 0, 1);

            reports.Show(38);

            var returnOnAssets = reports.Rows<Calc.QueryRatio_5_Period>().Single(r => r.RatioName == "Return on Assets");
            Assert.Equal(0.05, double.Parse(returnOnAssets.Period01), 6);
            Assert.Equal("All Ratios Variance Report: Two Years", reports.Parameter("ReportTitle"));
        }

        [Fact]
        public void DefinitionsOfAllOrCheckedTermsAndRatios()
        {
            frmMainDriver reports = Open("1");

            // With nothing ticked this report lists all 8 terms; the next one, after a tick, gives
            // only that term.
            reports.Show(24);
            Assert.Equal(8, reports.Rows<FinancialTerm.QueryFinancialTermDescription>().Count);

            reports.CheckByText("clbFinancialTerms", "Net Income");
            reports.Show(26);
            Assert.Equal("What is left of revenue after every expense, interest and tax.", reports.Rows<FinancialTerm.QueryFinancialTermDescription>().Single().TermDescription);

            reports.Show(23);
            Assert.Equal(5, reports.Rows<CSRatio.QueryRatioDescription>().Count);
            Assert.Equal("All Financial Ratio Definitions", reports.Parameter("ReportTitle"));
        }

        [Fact]
        public void CompanyComparisonsOfARatioAndOfATerm()
        {
            frmMainDriver reports = Open("1");
            // Ticking a company fills clbPeriod2 with its periods; Check pumps messages, so that
            // refill has happened before the assertion.
            reports.Check("clbCompany", 0);
            Assert.Equal(new[] { "Q4 2022", "Q4 2023" }, reports.Items("clbPeriod2"));
            reports.Check("clbCompany", 1);
            reports.Check("clbPeriod2", 0, 1);
            reports.Select("cboRatio", "Net Profit Margin");
            reports.Select("cboTerm", "Revenue");

            reports.Show(15);
            // Rows follow the company list order; 0.08 is the second company's ratio for the first
            // period.
            var ratios = reports.Rows<Calc.QueryCompanyRatio_5_Period>();
            Assert.Equal(new[] { "Acme Manufacturing", "Blue River Foods" }, ratios.Select(r => r.CompanyName));
            Assert.Equal(0.08, double.Parse(ratios[1].Period01), 6);
            Assert.Equal("Net Profit Margin", reports.Parameter("RatioName"));

            reports.Show(17);
            var terms = reports.Rows<StatementData.QueryFinancialDataCompany_5_Period>();
            Assert.Equal(new[] { "1000", "500" }, terms.Select(r => r.Period01));

            reports.Show(45);
            // This report's second data source holds 10 entries for the two companies.
            Assert.Equal(10, ((IList)reports.Source(1).DataSource).Count);

            reports.Show(18);
            var variance = reports.Rows<StatementData.QueryFinancialDataCompany_2_Period_Variance>();
            Assert.Equal(new[] { "1000", "500" }, variance.Select(r => r.Period01));

            reports.Show(16);
            Assert.Equal(2, reports.Rows<Calc.QueryCompanyRatio_5_Period>().Count);
        }

        [Fact]
        public void IndustryAverageAddsTheStoredAverageRow()
        {
            frmMainDriver reports = Open("1");
            reports.Check("clbCompany", 0, 1);
            reports.Check("clbPeriod2", 0);
            reports.Select("cboRatio", "Gross Margin");

            reports.Show(40);

            // The stored industry average comes after the companies' rows.
            var rows = reports.Rows<Calc.QueryCompanyRatio_5_Period>();
            Assert.Equal("Industry Average", rows.Last().CompanyName);
            Assert.Equal(0.35, double.Parse(rows.Last().Period01), 6);
            Assert.Equal(0.4, double.Parse(rows[0].Period01), 6);
        }

        [Fact]
        public void AnyOtherReportListsTheTermsOfTheFirstStatementTable()
        {
            frmMainDriver reports = Open("1");

            reports.Show(28);

            // A report key with no data of its own still gets the 8 terms of the first statement
            // table.
            Assert.Equal(8, reports.Rows<StatementData.QueryFinancialTerm>().Count);
        }

        [Fact]
        public void StartWithCompanyAndStatementTypeOpensThatStatement()
        {
            frmMainDriver reports = Open("1", "2", "3");

            // The three arguments make the driver show that company's statement of that type at
            // once, with no Show call.
            Assert.Equal(new[] { "Operating Cash Flow", "Capital Expenditures" }, reports.Rows<StatementData.QueryFinancialData_5_Period>().Select(r => r.TermName));
            Assert.Equal("Blue River Foods", reports.Parameter("CompanyName"));
            Assert.Equal("Cash Flow Statement: Five Years", reports.Parameter("ReportTitle"));
        }
    }

    /// <summary>Opens Reports' frmMain and works its controls as a user does.</summary>
    public class frmMainDriver
    {
        /// <summary>
        /// One argument selects the one-argument constructor; any other count is read as three
        /// arguments, passed as text.
        /// </summary>
        public frmMainDriver(string[] arguments)
        {
            Form = arguments.Length == 1 ? new Reports.frmMain(arguments[0]) : new Reports.frmMain(arguments[0], arguments[1], arguments[2]);
            // A window handle, so work that the form puts off until its events are done can run.
            Form.Handle.ToString();
            // Copies the settings.ini found in the db folder under the output directory into the
            // database before the controls are loaded.
            TestDatabase.Invoke(Form, "SaveIniToDB", System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db", "settings.ini"));
            TestDatabase.Invoke(Form, "LoadControls");
            if (arguments.Length == 3)
            {
                // The second and third arguments, read as numbers, pick the company and statement
                // type.
                TestDatabase.Invoke(Form, "ShowReportFinancialStatement", int.Parse(arguments[1]), int.Parse(arguments[2]));
            }
        }

        public Reports.frmMain Form { get; private set; }

        private T Control<T>(string name)
        {
            return TestDatabase.Field<T>(Form, name);
        }

        public string[] Items(string list)
        {
            // Returns each item's short text, in list order.
            return Control<KryptonCheckedListBox>(list).Items.Cast<KryptonListItem>().Select(i => i.ShortText).ToArray();
        }

        public void Check(string list, params int[] indexes)
        {
            foreach (int index in indexes)
            {
                // DoEvents after each tick lets work the form posted in response run before the
                // next item or assertion.
                Control<KryptonCheckedListBox>(list).SetItemChecked(index, true);
                Application.DoEvents();
            }
        }

        public void CheckByText(string list, string text)
        {
            // A missing text gives index -1, which makes SetItemChecked throw.
            Check(list, Array.IndexOf(Items(list), text));
        }

        public void Select(string combo, string text)
        {
            KryptonComboBox box = Control<KryptonComboBox>(combo);
            // A text not in the list gives -1 and clears the selection.
            box.SelectedIndex = box.FindStringExact(text);
        }

        /// <summary>Selects the report in the tree, then previews it.</summary>
        public void Show(int reportID)
        {
            TreeView tree = Control<TreeView>("tvReport");
            // Nodes are keyed by report ID; Single throws unless exactly one node anywhere in the
            // tree has the key.
            tree.SelectedNode = tree.Nodes.Find(reportID.ToString(), true).Single();
            // The AfterSelect handler is called directly with the selected node, then ShowReport
            // builds the preview.
            TestDatabase.Invoke(Form, "tvReport_AfterSelect", tree, new TreeViewEventArgs(tree.SelectedNode));
            TestDatabase.Invoke(Form, "ShowReport");
        }

        public BindingSource Source(int index)
        {
            // Each report data source's value is a BindingSource; index 0 holds the report's main
            // rows.
            return (BindingSource)Control<ReportViewer>("reportViewer1").LocalReport.DataSources[index].Value;
        }

        public System.Collections.Generic.List<T> Rows<T>()
        {
            // Casts the rows of the first data source to the given row type; a wrong type throws.
            return ((IEnumerable)Source(0).DataSource).Cast<T>().ToList();
        }

        public string Parameter(string name)
        {
            // Single throws unless the report has exactly one parameter of that name with one
            // value.
            return Control<ReportViewer>("reportViewer1").LocalReport.GetParameters().Single(p => p.Name == name).Values.Single();
        }
    }
}
