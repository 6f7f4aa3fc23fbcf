/*
 * Runs a three-step import wizard on one form, with the wizard tabs switched by the Back and Next
 * buttons. Step one picks a company and a spreadsheet, text or CSV file; step two loads the file
 * into dgData, where clicking a column header assigns it a quarter-and-year period and sets that
 * header's Tag to true. Step three lists every column-0 category from dgData against a combo of
 * financial terms, and each chosen term ID is written back into the Tag of that dgData row's first
 * cell. Finish then sends one value per tagged row and tagged column to Period.AddData, using the
 * connection string prepared at load.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Configuration;
using System.IO;
using Activa.CoolStorage;
using CSDataLib;
using PRINETOR.Library.Utility;
using PRINETOR.Library.Utility.FileUtil;
using FileImport.Classes;

namespace FileImport
{
    public partial class frmMain : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        /// <summary>
        /// Filled in frmMain_Load from the config entry and then passed to every Period.AddData
        /// call in btnFinish_Click.
        /// </summary>
        private string _connectionString = "";
        /// <summary>
        /// Kept as one delegate instance so dgMapValues_EditingControlShowing can detach and
        /// reattach the same handler on a reused editing control instead of adding duplicates.
        /// </summary>
        private EventHandler _comboBoxSelectDelegate;

        public frmMain()
        {
            InitializeComponent();

            // Both grid events are wired here rather than in the designer; the empty DataError
            // handler stops the grid's default error reporting for combo cell values.
            dgMapValues.DataError += new DataGridViewDataErrorEventHandler(dgvCombo_DataError);
            dgMapValues.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dgMapValues_EditingControlShowing);
            _comboBoxSelectDelegate = combo_SelectionChangeCommitted;
        }

        /// <summary>
        /// Replaces the PATH_DB placeholder in the configured connection string with the data
        /// folder under the common application data directory, built from CompanyName and
        /// ProductName. The SQLite provider is registered before AppSettings and the company list
        /// are queried. If the folder is missing, the thrown FileNotFoundException goes to the
        /// catch, so the error screen appears and the company list stays empty.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            try
            {
                _connectionString = ConfigurationManager.AppSettings["ConnectionString"];

                string dbLocation = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
                                    "\\" + System.Windows.Forms.Application.CompanyName + "\\" +
                                    System.Windows.Forms.Application.ProductName + @"\data";

                if (System.IO.Directory.Exists(dbLocation) == true)
                {
                    _connectionString = _connectionString.Replace("PATH_DB", dbLocation);
                    CSConfig.SetDB(new CSDataProviderSQLite(_connectionString));
                }
                else
                {
                    throw new FileNotFoundException("The application database file was not found in the location: " + dbLocation);
                }

                AppSettings appSettings = CSObject<AppSettings>.New();
                // Restores the size saved by frmMain_FormClosing.
                this.Width = appSettings.GetScreenHorizFileImport();
                this.Height = appSettings.GetScreenVertFileImport();

                LoadControls();
            }
            catch (Exception ex)
            {
                AppUtility.ShowErrorScreen(ex.Message, ex.StackTrace);
            }
        }

        public void LoadControls()
        {
            LoadCompanyDropDown();
        }

        /// <summary>
        /// Binds the company list so that SelectedValue yields CompanyID, which btnFinish_Click
        /// reads as the company for every imported value.
        /// </summary>
        private void LoadCompanyDropDown()
        {
            CSCompany company = CSObject<CSCompany>.New();
            ddlCompany.DataSource = company.GetCompanyPortfolios();
            ddlCompany.ValueMember = "CompanyID";
            ddlCompany.DisplayMember = "CompanyPortfolio";
        }

        /// <summary>
        /// Shows the worksheet label and combo, then refills the combo from the given list. It
        /// selects the first sheet so that ddlWorkSheet.Text already names a sheet when Next calls
        /// GetData. With an empty list nothing is selected, and the callers then leave Next
        /// disabled.
        /// </summary>
        private void LoadWorksheetDropDown(List<string> worksheets, ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBox)
        {
            lblWorksheet.Visible = true;
            comboBox.Visible = true;
            comboBox.Items.Clear();
            foreach (string worksheet in worksheets)
            {
                comboBox.Items.Add(worksheet);
            }

            if (comboBox.Items.Count > 0)
            {
                comboBox.SelectedIndex = 0;
            }
        }

        private void dgvCombo_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void ddlCompany_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Inspects the chosen file and enables Next only when it has a recognised type, and for
        /// Excel only when at least one worksheet was found.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                // Hides the worksheet controls first, so a text or CSV pick made after an Excel
                // pick does not leave the previous sheet list showing; only the Excel branches
                // show them again.
                lblWorksheet.Visible = false;
                ddlWorkSheet.Visible = false;

                openFileDialog1.Filter = "Microsoft Excel|*.xlsx; *.xlsb; *.xlsm|Microsoft Excel 97-2003|*.xls|Text Files|*.txt|Comma-Separated-Values Files|*.csv";
                // Clearing FileName means a cancelled dialog leaves it empty, so the check below
                // skips everything and the form keeps its earlier state.
                openFileDialog1.FileName = "";
                openFileDialog1.Multiselect = false;
                openFileDialog1.ShowDialog();
                string foundFile = "";

                if (SafeTypecast.ToString(openFileDialog1.FileName, "") != "" &&
                    File.Exists(openFileDialog1.FileName) == true)
                {
                    foundFile = openFileDialog1.FileName;
                    FileProcess fp = new FileProcess(foundFile);

                    if (fp.FileType == FileProcess.FileTypeEnum.EXCEL_OLD)
                    {
                        lblType.Text = "Microsoft Excel 97-2003 File";
                        lblFileTypeLabel.Visible = true;
                        LoadWorksheetDropDown(fp.ExcelWorksheets, ddlWorkSheet);

                        if (ddlWorkSheet.Items.Count > 0)
                        {
                            btnNext.Enabled = true;
                        }
                    }
                    else if (fp.FileType == FileProcess.FileTypeEnum.EXCEL_2007_XLSX ||
                             fp.FileType == FileProcess.FileTypeEnum.EXCEL_2007_XLSB ||
                             fp.FileType == FileProcess.FileTypeEnum.EXCEL_2007_XLSM)
                    {
                        lblType.Text = "Microsoft Excel 2007 File";
                        lblFileTypeLabel.Visible = true;
                        LoadWorksheetDropDown(fp.ExcelWorksheets, ddlWorkSheet);
                        if (ddlWorkSheet.Items.Count > 0)
                        {
                            btnNext.Enabled = true;
                        }
                    }
                    else if (fp.FileType == FileProcess.FileTypeEnum.TXT)
                    {
                        lblType.Text = "Text file";
                        lblFileTypeLabel.Visible = true;
                        btnNext.Enabled = true;
                    }
                    else if (fp.FileType == FileProcess.FileTypeEnum.CSV)
                    {
                        lblType.Text = "Comma-separated values (CSV) file";
                        lblFileTypeLabel.Visible = true;
                        btnNext.Enabled = true;
                    }

                    // Set for any existing file, including one whose type matched none of the
                    // branches above; in that case the type label and the Next button keep their
                    // previous state.
                    txtFile.Text = foundFile;
                }
            }
            catch (Exception ex)
            {
                AppUtility.ShowErrorScreen(ex.Message, ex.StackTrace);
            }
        }

        private void ddlWorkSheet_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Moves one tab back and sets the buttons for the tab being left. On tab 0 it only resets
        /// the buttons.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                if (tabControl1.SelectedIndex == 0)
                {
                    btnBack.Enabled = false;
                    btnNext.Enabled = true;
                    btnFinish.Enabled = false;
                }
                else if (tabControl1.SelectedIndex == 1)
                {
                    btnBack.Enabled = false;
                    btnNext.Enabled = true;
                    btnFinish.Enabled = false;
                    // Unchecking fires chkIsFirstRowColumnHeaders_CheckedChanged when the box was
                    // checked, which puts the header row back into the table before returning to
                    // step one.
                    chkIsFirstRowColumnHeaders.Checked = false;
                    tabControl1.SelectedIndex -= 1;
                }
                else if (tabControl1.SelectedIndex == 2)
                {
                    btnBack.Enabled = true;
                    btnNext.Enabled = true;
                    btnFinish.Enabled = false;
                    tabControl1.SelectedIndex -= 1;
                }
            }
            catch (Exception ex)
            {
                AppUtility.ShowErrorScreen(ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Does nothing at all unless the file path from the dialog still exists.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                if (File.Exists(openFileDialog1.FileName) == true)
                {
                    if (tabControl1.SelectedIndex == 0)
                    {
                        btnBack.Enabled = true;
                        btnNext.Enabled = true;
                        btnFinish.Enabled = false;

                        // The file path and type are copied to both later tabs here, so they match
                        // the file that is loaded next.
                        lblFileLocationPage2.Text = txtFile.Text;
                        lblFileTypePage2.Text = lblType.Text;

                        lblFileLocationPage3.Text = txtFile.Text;
                        lblFileTypePage3.Text = lblType.Text;

                        // Process the file here
                        FileProcess process = new FileProcess(openFileDialog1.FileName);
                        // For text and CSV files the worksheet combo is hidden, but its Text is
                        // still what gets passed in.
                        DataSet dataSet = process.GetData(ddlWorkSheet.Text);
                        DataTable table = AppUtility.AddNewTableRow(dataSet.Tables[0]);

                        // Remove F1 field name due to bug
                        table = AppUtility.RemoveF1Row(dataSet.Tables[0]);

                        // Load the grid
                        dgData.DataSource = table;
                        AppUtility.FormatDataGrid(dgData);

                        // Leaves step one only after the grid is bound; any failure while reading
                        // the file stays on tab 0 and shows the error screen.
                        tabControl1.SelectedIndex += 1;
                    }
                    else if (tabControl1.SelectedIndex == 1)
                    {
                        // The mapping grid is rebuilt from scratch on every pass from step two, so
                        // any term choices made earlier are discarded.
                        dgMapValues.Columns.Clear();

                        // Step three is reachable only after at least one dgData column header has
                        // been marked as a period in dgData_ColumnHeaderMouseClick.
                        if (IsColumnAssigned())
                        {
                            ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn textBoxColumnData = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
                            textBoxColumnData.Width = 200;
                            textBoxColumnData.HeaderText = "Category";
                            textBoxColumnData.Name = "colText";
                            dgMapValues.Columns.Add(textBoxColumnData);
                            dgMapValues.Columns[0].ReadOnly = true;
                            dgMapValues.Columns[0].HeaderCell.Value = "Category";
                            dgMapValues.Columns[0].Width = 200;

                            DataGridViewComboBoxColumn comboBoxColumn = new DataGridViewComboBoxColumn();
                            comboBoxColumn.Width = 200;
                            comboBoxColumn.HeaderText = "Value Investor";
                            comboBoxColumn.Name = "colCombo";
                            dgMapValues.Columns.Add(comboBoxColumn);
                            dgMapValues.Columns[1].Width = 200;
                            dgMapValues.Width = 505;

                            FinancialTerm terms = CSObject<FinancialTerm>.New();
                            // One array of terms is shared as the data source of every combo cell;
                            // ValueMember ID is what combo_SelectionChangeCommitted later stores.
                            FinancialTerm.QueryFinancialTerms[] items = terms.GetTerms(true);

                            // Adds one mapping row per dgData row, in the same order.
                            // combo_SelectionChangeCommitted depends on this, because it uses the
                            // mapping row index as the dgData row index.
                            foreach (DataGridViewRow row in dgData.Rows)
                            {
                                DataGridViewTextBoxCell textBoxCell = new DataGridViewTextBoxCell();
                                textBoxCell.Value = row.Cells[0].Value;

                                DataGridViewComboBoxCell comboBoxCell = new DataGridViewComboBoxCell();
                                comboBoxCell.DataSource = items;
                                comboBoxCell.ValueMember = "ID";
                                comboBoxCell.DisplayMember = "Name";

                                DataGridViewRow dataGridRow = new DataGridViewRow();
                                dataGridRow.Cells.Add(textBoxCell);
                                dataGridRow.Cells.Add(comboBoxCell);
                                dgMapValues.Rows.Add(dataGridRow);
                            }

                            btnBack.Enabled = true;
                            btnNext.Enabled = false;
                            btnFinish.Enabled = true;
                            tabControl1.SelectedIndex += 1;
                        }
                        else
                        {
                            MessageBox.Show("Assign at least one period before continuing (click on the grid title row).", "Assign a Period", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    else if (tabControl1.SelectedIndex == 2)
                    {
                        btnBack.Enabled = true;
                        btnNext.Enabled = false;
                        btnFinish.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                AppUtility.ShowErrorScreen(ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Returns true as soon as a dgData column header Tag converts to true; only
        /// dgData_ColumnHeaderMouseClick sets that Tag.
        /// </summary>
        private bool IsColumnAssigned()
        {
            bool result = false;

            foreach (DataGridViewColumn column in dgData.Columns)
            {
                if (SafeTypecast.ToBoolean(column.HeaderCell.Tag) == true)
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Finds the first dgData row whose column-0 text equals valueName, ignoring case, and
        /// stores valueID as a string in that cell's Tag. Later matching rows are left unchanged.
        /// btnFinish_Click converts the Tag back to an int.
        /// </summary>
        public void UpdateGrid(string valueName, string valueID)
        {
            bool found = false;

            foreach (DataGridViewRow row in dgData.Rows)
            {
                if (row.Cells[0].Value.ToString().Equals(valueName, StringComparison.CurrentCultureIgnoreCase) == true)
                {
                    row.Cells[0].Tag = valueID;
                    found = true;
                    break;
                }
            }
        }

        private void btnFinish_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies any term ID held in a combo cell's Tag onto the matching dgData row by
                // category name, before the upload loop reads those row Tags.
                foreach (DataGridViewRow row in this.dgMapValues.Rows)
                {
                    DataGridViewTextBoxCell textCell = (DataGridViewTextBoxCell)row.Cells[0];
                    DataGridViewComboBoxCell comboCell = (DataGridViewComboBoxCell)row.Cells[1];

                    if (comboCell.Tag != null)
                    {
                        UpdateGrid(textCell.Value.ToString(), comboCell.Tag.ToString());
                    }
                }

                // Process upload here

                foreach (DataGridViewRow row in dgData.Rows)
                {
                    // Rows whose first-cell Tag is missing or is -1 have no mapped term and are
                    // skipped.
                    if (SafeTypecast.ToInt(row.Cells[0].Tag, -1) != -1)
                    {
                        int FTermID = SafeTypecast.ToInt(row.Cells[0].Tag);
                        int CompanyID = SafeTypecast.ToInt(ddlCompany.SelectedValue);
                        Period period = CSObject<Period>.New();
                        
                        // Sends one value per assigned period column. For example, a row whose Tag
                        // is 12, with the column headed "Q3" plus a year marked true, calls
                        // AddData with term 12, that header text as the period name, and the cell
                        // text. Unmarked columns, including the category column, are ignored.
                        foreach (DataGridViewCell cell in row.Cells)
                        {
                            if (SafeTypecast.ToBoolean(dgData.Columns[cell.ColumnIndex].HeaderCell.Tag) == true)
                            {
                                string PeriodName = SafeTypecast.ToString(dgData.Columns[cell.ColumnIndex].HeaderCell.Value);
                                period.AddData(_connectionString, CompanyID, FTermID, PeriodName, SafeTypecast.ToString(cell.Value));
                            }
                        }
                    }
                }

                MessageBox.Show("Data imported successfully.", "Import Results", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Reached only when every AddData call returned without throwing; an exception
                // skips the success message and leaves the form open.
                this.Close();
            }
            catch (Exception ex)
            {
                AppUtility.ShowErrorScreen(ex.Message, ex.StackTrace);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Application.Exit follows Close so that the whole application ends, not just this
                // form.
                this.Close();
                Application.Exit();
            }
            catch (Exception ex)
            {
                AppUtility.ShowErrorScreen(ex.Message, ex.StackTrace);
            }
        }

        private void dgData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Opens the period dialog for any header except column 0, which holds the category names.
        /// </summary>
        private void dgData_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.ColumnIndex != 0)
                {
                    frmAssignData frmAssignTo = new frmAssignData();

                    // The dialog is prefilled from the current header text. When no year or
                    // quarter can be read from it, the defaults are the current year and quarter
                    // 4.
                    int year = SafeTypecast.ToInt(AppUtility.GetYearFromPeriodName(dgData.Columns[e.ColumnIndex].HeaderCell.Value.ToString()), DateTime.Now.Year);
                    int quarter = SafeTypecast.ToInt(AppUtility.GetQuarterFromPeriodName(dgData.Columns[e.ColumnIndex].HeaderCell.Value.ToString()), 4);
                    frmAssignTo.Year = year;
                    frmAssignTo.Quarter = quarter;
                    frmAssignTo.LoadControls();
                    DialogResult assigned = frmAssignTo.ShowDialog(this);
                    // Year and Quarter stay readable once the dialog is disposed.
                    frmAssignTo.Dispose();
                    // A cancelled dialog leaves the column as it was.
                    if (assigned != DialogResult.OK)
                    {
                        return;
                    }
                    // Built from the prefill values, not from the dialog's results; the dialog's
                    // Quarter and Year are passed separately to the existence check.
                    string PeriodName = "Q" + quarter + " " + year;

                    if (AppUtility.DoesPeriodColumnNameExist(dgData, "Q" + frmAssignTo.Quarter + " " + frmAssignTo.Year, PeriodName) == false)
                    {
                        // Renaming the column and setting the header Tag to true marks it as a
                        // period column. IsColumnAssigned and btnFinish_Click look for exactly
                        // this mark.
                        dgData.Columns[e.ColumnIndex].Name = "Q" + frmAssignTo.Quarter + " " + frmAssignTo.Year;
                        dgData.Columns[e.ColumnIndex].HeaderCell.Value = "Q" + frmAssignTo.Quarter + " " + frmAssignTo.Year;
                        dgData.Columns[e.ColumnIndex].HeaderCell.Tag = true;
                    }
                    else
                    {
                        MessageBox.Show("The period Q" + frmAssignTo.Quarter + " " + frmAssignTo.Year + " already exists.  Please choose another.", "Period Already Exists", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                AppUtility.ShowErrorScreen(ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Keeps the table's header row in step with the checkbox and then rebinds the grid.
        /// Checking removes the header row only if it is present. Unchecking adds one back only if
        /// it is missing and the table has more than one column. Either helper returns a new table
        /// instance, which is why the grid is rebound.
        /// </summary>
        private void chkIsFirstRowColumnHeaders_CheckedChanged(object sender, EventArgs e)
        {
            DataTable table = (DataTable)dgData.DataSource; 
            
            if (chkIsFirstRowColumnHeaders.Checked == true)               
            {
                // This means we have header columsn, delete row at very top
                if (AppUtility.IsNewRowPresent(table) == true)
                {
                    // Created a new table instance
                    table = AppUtility.RemoveHeaderTableRow(table);
                }
            }
            else
            {
                // This means we don't have any header columns, so we have to add a new row and change the names
                if (table.Columns.Count > 1) 
                {
                    if (AppUtility.IsNewRowPresent(table) == false)
                    {
                        // Created a new table instance
                        table = AppUtility.AddNewTableRow(table);
                    }
                }
            }

            // Re-apply the table/grid again
            dgData.DataSource = table;
            // The grid is reformatted after every rebind, because formatting applies to the
            // columns produced by each new binding.
            AppUtility.FormatDataGrid(dgData);
        }

        /// <summary>
        /// Stores the committed term ID, or -1 when the selection cannot be converted, on the
        /// dgData row at the same index as the edited mapping row. -1 is the value btnFinish_Click
        /// skips.
        /// </summary>
        private void combo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.ComboBox combo = sender as System.Windows.Forms.ComboBox;

                if (combo != null)
                {
                    // Reached only when the sender is a ComboBox. Only
                    // dgMapValues_EditingControlShowing attaches this handler, and there the
                    // sender is the grid's combo editing control.
                    DataGridViewComboBoxEditingControl comboBox = (DataGridViewComboBoxEditingControl)sender;
                    dgData.Rows[comboBox.EditingControlRowIndex].Cells[0].Tag = SafeTypecast.ToInt(combo.SelectedValue, -1);
                }
            }
            catch (Exception ex)
            {
                AppUtility.ShowErrorScreen(ex.Message, ex.StackTrace);
            }
        }

        private void dgMapValues_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                System.Windows.Forms.ComboBox combo = e.Control as System.Windows.Forms.ComboBox;
                if (combo != null)
                {
                    // The grid reuses its editing control between cells, so removing the handler
                    // before adding it keeps exactly one subscription.
                    combo.SelectionChangeCommitted -= _comboBoxSelectDelegate;
                    combo.SelectionChangeCommitted += _comboBoxSelectDelegate;
                }
            }
            catch (Exception ex)
            {
                AppUtility.ShowErrorScreen(ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Tries to preselect a term for every mapping row whose category text equals a term name.
        /// </summary>
        private void btnAutoPopulate_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgMapValues.Rows)
            {
                SelectComboBoxByName((DataGridViewComboBoxCell)(dgMapValues.Rows[row.Index].Cells[1]), row.Cells[0].Value.ToString());
            }
        }

        /// <summary>
        /// Compares the name with each term's Name, ignoring case, and stops at the first match. On
        /// a match it sets and refreshes the cell, then records the term's ID on the dgData row
        /// through UpdateGrid. When nothing matches, the cell and the row are left untouched.
        /// </summary>
        private void SelectComboBoxByName(DataGridViewComboBoxCell cboCell, string name)
        {
            foreach (FinancialTerm.QueryFinancialTerms row in cboCell.Items)
            {
                if (row.Name.Equals(name, StringComparison.CurrentCultureIgnoreCase) == true)
                {
                    cboCell.Value = name;
                    dgMapValues.UpdateCellValue(1, cboCell.OwningRow.Index);
                    UpdateGrid(name, row.ID.ToString());
                    break;
                }
            }
        }

        /// <summary>
        /// Saves the current width and height to the database; frmMain_Load reads them back on the
        /// next start.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            AppSettings appSettings = CSObject<AppSettings>.New();
            appSettings.SetScreenHorizFileImport(this.Width);
            appSettings.SetScreenVertFileImport(this.Height);
        }
    }
}
