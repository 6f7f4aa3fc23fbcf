/*
 * Walks the file import wizard on the seeded database by setting its private controls and calling
 * its private handlers by name, and tests FileProcess, frmAssignData, the period column check and
 * Period.AddData beside it. xUnit builds a new instance for each test, so each test gets its own
 * temporary folder, fresh database and loaded form. OpenFile stands in for the browse step and
 * moves to the preview grid, and timers answer the modal assign dialog while the header-click
 * handler waits on it.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Activa.CoolStorage;
using ComponentFactory.Krypton.Toolkit;
using CSDataLib;
using FileImport.Classes;
using PRINETOR.Library.Utility.FileUtil;
using Xunit;

namespace Tests
{
    /// <summary>FileImport's wizard through its own handlers, on the seeded database.</summary>
    public class FileImportTests : IDisposable
    {
        /// <summary>
        /// A unique folder name per instance, so tests don't share files.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "import-" + Guid.NewGuid().ToString("N"));
        private readonly FileImport.frmMain _form = new FileImport.frmMain();

        public FileImportTests()
        {
            Directory.CreateDirectory(_folder);
            TestDatabase.Create();
            // LoadControls fills the start page, such as the company list, from the database made
            // just before.
            _form.LoadControls();
        }

        public void Dispose()
        {
            _form.Dispose();
        }

        private string WriteFile(string name, string content)
        {
            string path = Path.Combine(_folder, name);
            File.WriteAllText(path, content);
            return path;
        }

        private T Control<T>(string name)
        {
            return TestDatabase.Field<T>(_form, name);
        }

        /// <summary>Picks the file as Browse leaves it, then goes on with Next.</summary>
        private DataGridView OpenFile(string path)
        {
            // The dialog is never shown; its FileName is left as a completed browse would leave
            // it, and Next reads it from there.
            Control<OpenFileDialog>("openFileDialog1").FileName = path;
            TestDatabase.Invoke(_form, "btnNext_Click", null, EventArgs.Empty);
            return Control<KryptonDataGridView>("dgData");
        }

        [Fact]
        public void StartListsActiveCompaniesWithTheirPortfolio()
        {
            KryptonComboBox companies = Control<KryptonComboBox>("ddlCompany");

            Assert.Equal(new[] { "Acme Manufacturing (Sample Portfolio)", "Blue River Foods (Sample Portfolio)" },
                companies.Items.Cast<object>().Select(companies.GetItemText));
            Assert.Equal(1, companies.SelectedValue);
        }

        [Fact]
        public void FileTypesComeFromTheExtension()
        {
            // The type follows the extension whatever its case, and whatever the content.
            Assert.Equal(FileProcess.FileTypeEnum.CSV, new FileProcess(WriteFile("a.CSV", "x")).FileType);
            Assert.Equal(FileProcess.FileTypeEnum.TXT, new FileProcess(WriteFile("a.txt", "x")).FileType);
            FileProcess workbook = new FileProcess(WriteFile("a.xlsx", "x"));
            Assert.Equal(FileProcess.FileTypeEnum.EXCEL_2007_XLSX, workbook.FileType);
            // A file with an .xlsx name but no workbook inside yields an empty worksheet list
            // rather than an error.
            Assert.Empty(workbook.ExcelWorksheets);
            Assert.Equal(FileProcess.FileTypeEnum.UNKNOWN, new FileProcess(WriteFile("a.doc", "x")).FileType);
        }

        [Fact]
        public void PreviewShowsTheRowsAndTogglesTheHeaderRow()
        {
            DataGridView grid = OpenFile(WriteFile("acme.csv", "Category,Q1 2024,Q2 2024\nRevenue,300,320\nNet Income,30,35\n"));
            DataTable table = (DataTable)grid.DataSource;
            // Without the header option, the first column is still named Category and the others
            // get numbered placeholders, while the header line stays as data in row 0.
            Assert.Equal(new[] { "Category", "Column 2 Not Set", "Column 3 Not Set" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(new object[] { "Category", "Q1 2024", "Q2 2024" }, table.Rows[0].ItemArray);

            Control<KryptonCheckBox>("chkIsFirstRowColumnHeaders").Checked = true;
            // Toggling the option replaces the grid's table, so it is read again after each
            // change.
            table = (DataTable)grid.DataSource;
            Assert.Equal(new[] { "Category", "Q1 2024", "Q2 2024" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal("Revenue", table.Rows[0][0]);

            Control<KryptonCheckBox>("chkIsFirstRowColumnHeaders").Checked = false;
            table = (DataTable)grid.DataSource;
            Assert.Equal("Column 2 Not Set", table.Columns[1].ColumnName);
            // Unticking restores the placeholders and puts the header line back as a row: 2 data
            // lines plus the header make 3.
            Assert.Equal(3, table.Rows.Count);
        }

        [Fact]
        public void TabDelimitedTextIsSplitAtTabs()
        {
            DataTable table = new FileProcess(WriteFile("blue.txt", "Category\tQ4 2024\nRevenue\t500\n")).GetData("").Tables[0];

            Assert.Equal(new object[] { "Revenue", "500" }, table.Rows[1].ItemArray);
        }

        [Fact]
        public void AssigningAPeriodTakesTheChosenYearAndQuarterAndRefusesAUsedOne()
        {
            FileImport.frmAssignData assign = new FileImport.frmAssignData();
            assign.Year = 2024;
            assign.Quarter = 2;
            assign.LoadControls();
            // Index 2 of the zero-based quarter list is quarter 3, which Save copies into Quarter
            // over the preset 2.
            TestDatabase.Field<KryptonComboBox>(assign, "ddlQuarter").SelectedIndex = 2;
            TestDatabase.Invoke(assign, "btnSave_Click", null, EventArgs.Empty);
            Assert.Equal(2024, assign.Year);
            Assert.Equal(3, assign.Quarter);
            Assert.Equal(FileImport.frmAssignData.ColumnTypeEnum.QUARTERLY, assign.ColumnType);

            // Quarter 4 opens as an annual column, and Save keeps that choice.
            FileImport.frmAssignData annual = new FileImport.frmAssignData();
            annual.Quarter = 4;
            annual.LoadControls();
            TestDatabase.Invoke(annual, "btnSave_Click", null, EventArgs.Empty);
            Assert.Equal(FileImport.frmAssignData.ColumnTypeEnum.ANNUAL, annual.ColumnType);

            KryptonDataGridView grid = new KryptonDataGridView();
            grid.Columns.Add("Category", "Category");
            grid.Columns.Add("Q3 2024", "Q3 2024");
            grid.Columns.Add("Column 3 Not Set", "Column 3 Not Set");
            // The period passed first already names a column: checked against a different second
            // name it counts as taken, against itself it does not, so a column may keep its own
            // period.
            Assert.True(AppUtility.DoesPeriodColumnNameExist(grid, "Q3 2024", "Q4 2026"));
            Assert.False(AppUtility.DoesPeriodColumnNameExist(grid, "Q3 2024", "Q3 2024"));
        }

        /// <summary>Clicks the header of column 1, then the named button of the dialog it opens.</summary>
        private void ClickHeaderThen(string button)
        {
            // These ticks answer the dialog opened by the header-click handler while that handler
            // is still running, stopping before the click so the button is pressed once.
            Timer press = new Timer();
            press.Interval = 300;
            press.Tick += delegate
            {
                FileImport.frmAssignData dialog = Application.OpenForms.OfType<FileImport.frmAssignData>().FirstOrDefault();
                if (dialog != null)
                {
                    press.Stop();
                    TestDatabase.Field<KryptonButton>(dialog, button).PerformClick();
                }
            };
            press.Start();
            // Column 1 and row -1 mark a click on that column's header cell, as the grid itself
            // reports one.
            TestDatabase.Invoke(_form, "dgData_ColumnHeaderMouseClick", null, new DataGridViewCellMouseEventArgs(1, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
        }

        [Fact]
        public void ClickingAColumnHeaderAssignsAPeriodUnlessCancelled()
        {
            DataGridView grid = OpenFile(WriteFile("acme.csv", "Revenue,300\n"));

            ClickHeaderThen("btnCancel");
            // Cancel leaves the placeholder name and no Tag, so the column stays unassigned.
            Assert.Equal("Column 2 Not Set", grid.Columns[1].HeaderCell.Value);
            Assert.Null(grid.Columns[1].HeaderCell.Tag);

            ClickHeaderThen("btnSave");
            // Save with the dialog's defaults assigns quarter 4 of the current year and marks the
            // column with a true Tag.
            Assert.Equal("Q4 " + DateTime.Now.Year, grid.Columns[1].HeaderCell.Value);
            Assert.Equal(true, grid.Columns[1].HeaderCell.Tag);
        }

        [Fact]
        public void MappingOffersActiveTermsAndAutoPopulateMatchesByName()
        {
            DataGridView grid = OpenFile(WriteFile("acme.csv", "Revenue,300\nnet income,30\nMarketing Spend,10\n"));
            // Naming the column and setting its Tag does what Save in the assign dialog does, so
            // Next can go on to mapping without the dialog.
            grid.Columns[1].HeaderCell.Value = "Q1 2024";
            grid.Columns[1].HeaderCell.Tag = true;
            TestDatabase.Invoke(_form, "btnNext_Click", null, EventArgs.Empty);

            DataGridView map = Control<KryptonDataGridView>("dgMapValues");
            FinancialTerm.QueryFinancialTerms[] terms = (FinancialTerm.QueryFinancialTerms[])((DataGridViewComboBoxCell)map.Rows[0].Cells[1]).DataSource;
            // Each term choice lists 9 entries: the 8 active terms plus a last entry with ID -1.
            Assert.Equal(9, terms.Length);
            Assert.Equal(-1, terms.Last().ID);

            TestDatabase.Invoke(_form, "btnAutoPopulate_Click", null, EventArgs.Empty);
            // Names match whatever their case, so "net income" finds term 3, while the unmatched
            // line keeps a null Tag.
            Assert.Equal(new object[] { "1", "3", null }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Tag));
        }

        [Fact]
        public void AddDataCreatesThePeriodAndItsColumnThenUpdatesTheValue()
        {
            string connectionString = TestDatabase.Create();
            Period period = CSObject<Period>.New();

            // Company 2's statement table is tblStatementData002. The first call adds the period
            // with its next column, period003; the second finds that period and only updates the
            // value.
            period.AddData(connectionString, 2, 4, "Q4 2024", "905");
            period.AddData(connectionString, 2, 4, "Q4 2024", "910");

            Assert.Single(CSObject<Period>.List("CompanyID=@CompanyID and Year=@Year", "@CompanyID", 2, "@Year", 2024));
            Assert.Equal("910", CSDatabase.GetScalar("select period003 from tblStatementData002 where TermID=4"));
        }

        [Fact]
        public void ClosingSavesTheWindowSize()
        {
            _form.Width = 700;
            _form.Height = 500;

            // The closing handler is called directly, so the form stays open; the saved size is
            // read back from settings.
            TestDatabase.Invoke(_form, "frmMain_FormClosing", _form, new FormClosingEventArgs(CloseReason.UserClosing, false));

            Assert.Equal(700, CSObject<AppSettings>.New().GetScreenHorizFileImport());
            Assert.Equal(500, CSObject<AppSettings>.New().GetScreenVertFileImport());
        }
    }
}
