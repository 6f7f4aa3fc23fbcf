/*
 * Lets the user pick a report from a tree of Report records, set its options on one of four tab
 * pages, and render an embedded RDLC local report in reportViewer1. frmMain_Load must point
 * CoolStorage at the SQLite database before any CSObject or CSList call. It then restores the
 * window size, copies the INI file's settings into the database and fills the tree, company, term,
 * ratio and period lists. Choosing a tree node picks the tab page and which selectors are usable.
 * Preview calls ShowReport, which branches on the report's parent ID and sets the layout, the data
 * sources, the positional parameters and the rows in BindingSource1 (plus bindingSource2 for
 * charts) before one final refresh. The three-argument constructor instead opens a financial
 * statement straight away.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Configuration;
using Reports.Classes;
using Microsoft.Reporting.WinForms;
using CSDataLib;
using PRINETOR.Library.Utility;
using Activa.CoolStorage;
using ComponentFactory.Krypton.Toolkit;
using Report = CSDataLib.Report;

namespace Reports
{
    /// <summary>	
    /// 	The frmMain.
    /// </summary>
    public partial class frmMain : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        // Components.
        private System.ComponentModel.IContainer components;

        // Local variables.
        private int _currentPortfolioID = -1;
        /// <summary>
        /// Stays -1 unless the three-argument constructor sets it. frmMain_Load builds a report on
        /// open only when both this and _statementTypeID are above -1; otherwise the form waits for
        /// a tree selection.
        /// </summary>
        private int _companyID = -1;
        /// <summary>
        /// ShowReportFinancialStatement(int, int) maps 1, 2 and 3 to the report records 29, 30 and
        /// 31. Any other value leaves the reset viewer empty.
        /// </summary>
        private int _statementTypeID = -1; // the statement type value.

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components is the container the designer code passes to the Krypton manager and both
            // binding sources, so disposing it releases them together with the form.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }

            // Runs whether or not disposing is true, so the base form always gets to release its
            // own resources after the designer components.
            base.Dispose( disposing );
        }

        #region Constructors

        /// <summary>	
        /// 	Constructor for the frmMain class.
        /// </summary>
        public frmMain(string portfolioID)
        {
            // Only the portfolio is known on this path, so _companyID and _statementTypeID keep -1
            // and no report is built during load.
            _currentPortfolioID = portfolioID.ToInt();
            // Creates and wires the controls only; no data is read until frmMain_Load runs.
            InitializeComponent();
        }

        /// <summary>	
        /// 	Constructor for the frmMain class.
        /// </summary>
        public frmMain(string portfolioID, string companyID, string statementTypeID)
        {
            // All three IDs arrive as strings and are converted with the same ToInt extension as
            // the single-argument constructor.
            _currentPortfolioID = portfolioID.ToInt();
            _companyID = companyID.ToInt();
            _statementTypeID = statementTypeID.ToInt();
            InitializeComponent();
        }

        #endregion

        #region Form Events

        /// <summary>	
        /// 	Form load.
        /// </summary>
        void frmMain_Load( object sender, EventArgs e )
        {
            // Every loading step sits inside one try, so a failure stops the remaining steps. The
            // form still opens with whatever had been filled before the error, and the error is
            // shown through AppUtility.ShowErrorScreen.
            try
            {
                // Get database connection string.

                String strConnectionString = System.Configuration.ConfigurationManager.AppSettings["ConnectionString"];
                String assyFileLocation;
                AppSettings app;
                String iniFileLocation;

                // Set databse connection string.
                assyFileLocation = System.Environment.GetFolderPath( System.Environment.SpecialFolder.CommonApplicationData ) + @"\" + Application.CompanyName + @"\" + Application.ProductName + @"\data";

                // The data folder is built from the common application data folder, then
                // Application.CompanyName, then Application.ProductName, then data. Only when it
                // exists does the connection string get its PATH_DB placeholder replaced and the
                // database registered; otherwise the FileNotFoundException skips all later steps.
                if( Directory.Exists( assyFileLocation ) )
                {
                    // Replace swaps every occurrence of PATH_DB; a string without the placeholder
                    // passes through unchanged. A missing ConnectionString setting gives null
                    // here, and the Replace call then throws into the general catch.
                    strConnectionString = strConnectionString.Replace( "PATH_DB", assyFileLocation );
                    // Registers the SQLite provider with CoolStorage for the whole process. Every
                    // CSObject and CSList call below and in the later handlers goes through it, so
                    // this step must come first.
                    CSConfig.SetDB( new CSDataProviderSQLite( strConnectionString ) );
                }
                else
                    throw new FileNotFoundException( "The application database file was not found in the location: " + assyFileLocation );

                // Created only after SetDB, because its getters and setters work through the
                // provider registered above.
                app = CSObject<AppSettings>.New();

                // Set size.
                Width = app.GetScreenHorizReports();
                // The size comes from the values frmMain_FormClosing stores, so the report window
                // reopens at the size it last closed with.
                Height = app.GetScreenVertReports();

                // Set ini.
                iniFileLocation = app.GetINIFileLocation();

                // A stored value of plain settings.ini, in any letter case, is taken as
                // unresolved. It is replaced by the path AppUtility builds in the user data
                // folder, and that full path is stored, so later loads read it directly.
                if( iniFileLocation.Equals( "settings.ini", StringComparison.CurrentCultureIgnoreCase ) )
                {
                    // Set the ini location.
                    iniFileLocation = AppUtility.GetUserDataPath( "settings.ini" );
                    app.SetINIFileLocation( iniFileLocation );
                }

                // Save ini to db.
                SaveIniToDB( iniFileLocation );

                // Load.
                LoadControls();

                // Determine weather to create a report
                if( _companyID > -1 & _statementTypeID > -1 )
                    ShowReportFinancialStatement( _companyID, _statementTypeID );
            }
            catch( FileNotFoundException ex )
            {
                // Show error.
                AppUtility.ShowErrorScreen( ex.Message, ex.StackTrace );
            }
            catch( Exception ex )
            {
                // Show error.
                AppUtility.ShowErrorScreen( ex.Message, ex.StackTrace );
            }
        }

        /// <summary>	
        /// 	Button preview click.
        /// </summary>
        void btnPreview_Click( object sender, EventArgs e )
        {
            // ShowReport runs entirely on the UI thread. Any exception it raises, including the
            // one from having no tree node selected, ends here and is shown through
            // AppUtility.ShowErrorScreen.
            try
            {
                // Show report.
                ShowReport();
            }
            catch( Exception ex )
            {
                // Show error.
                AppUtility.ShowErrorScreen( ex.Message, ex.StackTrace );
            }
        }

        /// <summary>	
        /// 	Tree view after select.
        /// </summary>
        void tvReport_AfterSelect( object sender, TreeViewEventArgs e )
        {
            try
            {
                // LoadTreeView keys every node by its report ID, so the node Name is that ID as a
                // string. It is converted with ToInt and the argument 1, as ShowReport also does.
                int reportID = tvReport.SelectedNode.Name.ToInt(1);

                // Each case selects the tab page whose controls the chosen report reads: 0 holds
                // cboCompany, clbPeriods and clbRatios2; 1 the term checklist; 2 the ratio
                // checklist; 3 the multi-company selectors. Category nodes hide the options and
                // the button. An ID not listed leaves the panel as it was.
                switch( reportID )
                {
                    // Both term definition reports use tab page 1. Only 26 prints the terms
                    // checked in clbFinancialTerms, so the list is shown for it and hidden for 24,
                    // which prints every term.
                    case 26: // financial term definition
                    case 24: // financial term definitions
                        // The inner test repeats the case split so that both IDs can share the
                        // Show and tab-selection lines below.
                        if( reportID == 26 )
                        {
                            // Show
                            lblFinancialTerms.Visible = true;
                            clbFinancialTerms.Visible = true;
                        }
                        else if( reportID == 24 )
                        {
                            // Hide.
                            lblFinancialTerms.Visible = false;
                            clbFinancialTerms.Visible = false;
                        }

                        // A category node chosen earlier may have hidden the tab control and the
                        // button, so every report case shows them again.
                        tabControl1.Show();
                        btnPreview.Show();
                        tabControl1.SelectedIndex = 1;
                        break;
                    // Ratio definitions use tab page 2. Report 25 prints only the ratios checked
                    // in clbRatios and so shows that list, while 23 prints them all and hides it.
                    case 23: // all ratio definitions
                    case 25: // ratio definitions
                        if( reportID == 23 )
                        {
                            // Hide.
                            lblRatios.Visible = false;
                            clbRatios.Visible = false;
                        }
                        else if( reportID == 25 )
                        {
                            // Show
                            lblRatios.Visible = true;
                            clbRatios.Visible = true;
                        }

                        tabControl1.Show();
                        btnPreview.Show();
                        tabControl1.SelectedIndex = 2;
                        break;
                    // Single-company statement, variance and ratio reports share tab page 0.
                    // There, cboCompany drives the Q4 period list in clbPeriods, and clbRatios2
                    // offers the ratios.
                    case 29: // income statement
                    case 30: // balance sheet
                    case 31: // cash flow
                    case 32: // all financial statements
                    case 34: // income statement variance
                    case 35: // balance sheet variance
                    case 36: // cash flow variance
                    case 37: // all variance fin stats
                    case 21: // multiple ratios
                    case 22: // all ratios
                    case 43: // multiple ratios chart
                        // Show
                        clbRatios2.Visible = true;
                        // The ratio checklist is first shown and then hidden again for every ID in
                        // the test below. It stays visible only for 21 and 43, the two reports
                        // whose ShowReport branches read clbRatios2.
                        lblRatios2.Visible = true;

                        tabControl1.Show();
                        btnPreview.Show();

                        // Hide multi ratios
                        if( reportID == 22 | reportID == 29 | reportID == 30 | reportID == 31 | reportID == 32 | reportID == 34 | reportID == 35 | reportID == 36 | reportID == 37 )
                        {
                            // Hide.
                            clbRatios2.Visible = false;
                            lblRatios2.Visible = false;
                        }

                        tabControl1.SelectedIndex = 0;
                        break;
                    // These IDs are exactly the parent IDs ShowReport branches on (28, 33, 5, 39,
                    // 8, 4 and 7). They group reports rather than build one, so the options and
                    // the preview button are hidden.
                    case 4: // company comparison
                    case 5: // all ratios
                    case 7: // all ind ratio comparison
                    case 8: // All Financial definitions.
                    case 28: // financial statements
                    case 33: // variance
                    case 39: // industry average ratio variance comparison
                        tabControl1.Hide();
                        btnPreview.Hide();
                        break;
                    // These comparisons follow one financial term across companies. cboTerm is
                    // enabled and cboRatio disabled, matching ShowReport, which reads
                    // cboTerm.SelectedValue for 17, 18 and 45.
                    case 17: // company fin comparison
                    case 18: // company fin variance comparison
                    case 45: // company fin comparison chart
                        lblRatio.Enabled = false;
                        cboRatio.Enabled = false;

                        lblTerm.Enabled = true;
                        cboTerm.Enabled = true;

                        tabControl1.Show();
                        btnPreview.Show();
                        tabControl1.SelectedIndex = 3; // company comparison.
                        break;
                    // Ratio comparisons read cboRatio instead. Disabling the term selector keeps
                    // the page showing which combo ShowReport will use for 15, 16 and 44.
                    case 15: // company ratio comparison
                    case 16: // company ratio variance
                    case 44: // company ratio chart
                        lblRatio.Enabled = true;
                        cboRatio.Enabled = true;

                        lblTerm.Enabled = false;
                        cboTerm.Enabled = false;

                        tabControl1.Show();
                        btnPreview.Show();
                        tabControl1.SelectedIndex = 3; // company comparison.
                        break;
                    // Industry-average reports use the same page and the same ratio selector as
                    // the company ratio comparisons. In ShowReport they differ only by passing
                    // true as the last argument of GetCompanyRatioResults.
                    case 40: // industry average ratio
                    case 41: // industry average ratio variance
                    case 42: // industry average ratio chart
                        lblRatio.Enabled = true;
                        cboRatio.Enabled = true;

                        lblTerm.Enabled = false;
                        cboTerm.Enabled = false;

                        tabControl1.Show();
                        btnPreview.Show();
                        tabControl1.SelectedIndex = 3; // company comparison.
                        break;
                    // Tab page 0 without the ratio checklist, the same way the all-ratio and
                    // statement reports show it.
                    case 38: // all industry average ratio
                        tabControl1.Show();
                        btnPreview.Show();
                        clbRatios2.Visible = false;
                        lblRatios2.Visible = false;
                        tabControl1.SelectedIndex = 0;
                        break;
                }
            }
            catch( Exception ex )
            {
                // Show error.
                AppUtility.ShowErrorScreen( ex.Message, ex.StackTrace );
            }
        }

        /// <summary>	
        /// 	Combobox selected index changed.
        /// </summary>
        void cboCompany_SelectedIndexChanged( object sender, EventArgs e )
        {
            try
            {
                // Rebuilds clbPeriods for the company now selected. The list is cleared first, so
                // period checks made for the previous company are discarded.
                LoadPeriodDropdown( cboCompany.SelectedValue.ToInt() );
            }
            catch( Exception ex )
            {
                // Show error.
                AppUtility.ShowErrorScreen( ex.Message, ex.StackTrace );
            }
        }

        /// <summary>	
        /// 	Checked list box item check.
        /// </summary>
        void clbCompany_ItemCheck( object sender, ItemCheckEventArgs e )
        {
            // ItemCheck comes before the check changes, so the period list is rebuilt from the
            // companies checked once the change is done.
            BeginInvoke( (MethodInvoker)delegate
            {
                // The try sits inside the delegate because the delegate runs later from the
                // message loop, after this handler has returned. A try around BeginInvoke would
                // not see its exceptions.
                try
                {
                    // LoadPeriods reads the checked companies afresh, so the list it builds
                    // matches the check state after the click, not before it.
                    LoadPeriods();
                }
                catch( Exception ex )
                {
                    // Show error.
                    AppUtility.ShowErrorScreen( ex.Message, ex.StackTrace );
                }
            } );
        }

        /// <summary>	
        /// 	Combobox selected value changed.
        /// </summary>
        void cboRatio_SelectedValueChanged( object sender, EventArgs e )
        {

        }

        /// <summary>	
        /// 	Form closing.
        /// </summary>
        void frmMain_FormClosing( object sender, FormClosingEventArgs e )
        {
            try
            {
                AppSettings app;

                // Stores the current size so that the next frmMain_Load restores it through
                // GetScreenHorizReports and GetScreenVertReports.
                app = CSObject<AppSettings>.New();
                app.SetScreenHorizReports( Width );
                app.SetScreenVertReports( Height );
            }
            catch( Exception ex )
            {
                // Errors here go to a plain MessageBox instead of AppUtility.ShowErrorScreen.
                // e.Cancel is never set, so the form closes either way.
                MessageBox.Show( this, ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }

        /// <summary>	
        /// 	Split container 2 splitter moved.
        /// </summary>
        void kryptonSplitContainer2_SplitterMoved( object sender, SplitterEventArgs e )
        {
            // Repaints the whole form after the splitter between the options group and the preview
            // group has moved.
            this.Refresh();
        }

        #endregion

        #region Methods

        /// <summary>	
        /// 	Loads the controls.
        /// </summary>
        void LoadControls()
        {
            // Load Tree View.
            LoadTreeView();

            // Load Company.
            LoadCompany( _currentPortfolioID );

            // Load Financial Terms.
            LoadFinancialTerms();

            // Load Ratios.
            LoadRatios();

            // Load dropdown.
            if( cboCompany.Items.Count > 1 )
            {
                // Runs only when the combo holds two or more companies. It then selects the first
                // company and loads its Q4 periods directly, without waiting for the change event.
                cboCompany.SelectedIndex = 0;

                // Select first company
                LoadPeriodDropdown( cboCompany.SelectedValue.ToInt() );
            }
        }

        /// <summary>	
        /// 	Loads the Tree View.
        /// </summary>
        void LoadTreeView()
        {
            // The tree has exactly two levels. Roots are reports whose ParentReportID is 0, and
            // each root gets its direct children; deeper descendants are not loaded. The method
            // issues one query for the roots plus one per root.
            CSList<Report> reportList;

            // Get reports.
            reportList = GetReports( 0 );

            // Add parents to tree view.
            foreach( Report repParent in reportList )
            {
                TreeNode parentNode;
                CSList<Report> subReportList;

                // Add report.
                parentNode = tvReport.Nodes.Add( repParent.ID.ToString(), repParent.Name );

                // Get sub reports.
                subReportList = GetReports( repParent.ID );

                // Add child nodes.
                foreach( Report repChild in subReportList )
                {
                    // parentNode is the node just added, so indexing by its Index reaches that
                    // same node. The child's key is its report ID string, which
                    // tvReport_AfterSelect and ShowReport read back through Name.
                    tvReport.Nodes[parentNode.Index].Nodes.Add( repChild.ID.ToString(), repChild.Name );
                }
            }
        }

        /// <summary>	
        /// 	Gets a list of reports.
        /// </summary>
        CSList<Report> GetReports( int parentReportID )
        {
            // CoolStorage query ordered by SortOrder, with the parent ID bound as @ParentReportID
            // instead of being concatenated into the filter. Passing 0 yields the top-level
            // reports.
            return CSObject<Report, int>.OrderedList( "SortOrder", "ParentReportID=@ParentReportID", "@ParentReportID", parentReportID );
        }

        /// <summary>	
        /// 	Get the checked text list box items.
        /// </summary>
        string GetSelectedItems( KryptonCheckedListBox listBox, int maxCount )
        {
            // Joins the ShortText of the first maxCount checked items with commas. For checked Q4
            // 2006, Q4 2007 and Q4 2008 with maxCount 2, the result is Q4 2006,Q4 2007. With
            // nothing checked, the result is an empty string.
            string selectedItems = "";
            // index starts at 1, so the test index <= maxCount keeps exactly maxCount items; a
            // maxCount of 0 or less keeps none.
            int index=1;

            // Only checked entries are enumerated, so unchecked items never advance index.
            foreach( KryptonListItem item in listBox.CheckedItems )
            {
                if( index <= maxCount )
                    selectedItems += item.ShortText + ",";
                
                // index keeps counting past the cap, so items beyond maxCount are walked through
                // but not appended.
                index++;
            }

            // Removes the comma left after the last kept item. The length check matters: with
            // nothing kept, LastIndexOf would return -1 and Remove would throw.
            if( selectedItems.Length > 0 )
                selectedItems = selectedItems.Remove( selectedItems.LastIndexOf( ',' ) );

            return selectedItems;
        }

        /// <summary>	
        /// 	Get the checked value list box items.
        /// </summary>
        string GetSelectedIDs( KryptonCheckedListBox listBox, int maxCount )
        {
            // Works like GetSelectedItems but appends each item's Tag, which the Load methods set
            // to a record ID. Checked companies with IDs 3, 7 and 12 give 3,7,12. An item with no
            // Tag contributes an empty entry between commas.
            string selectedItems = "";
            int index = 1;

            foreach( KryptonListItem item in listBox.CheckedItems )
            {
                if( index <= maxCount )
                    selectedItems += item.Tag + ",";

                index++;
            }

            if( selectedItems.Length > 0 )
                selectedItems = selectedItems.Remove( selectedItems.LastIndexOf( ',' ) );

            return selectedItems;
        }

        /// <summary>	
        /// 	Adds a data source.
        /// </summary>
        void AddDataSource( string dataSourceName )
        {
            // The name must equal the dataset name declared inside the embedded layout. Chart
            // branches call this first and add their second source afterwards, since the Clear
            // here removes anything added earlier.
            ReportDataSource dataSource;

            // The source wraps BindingSource1 itself, not a list. The list each branch later
            // assigns to BindingSource1.DataSource is therefore what the viewer renders at
            // RefreshReport.
            dataSource = new ReportDataSource( dataSourceName, BindingSource1 );

            // Clear other data source.
            reportViewer1.LocalReport.DataSources.Clear();

            // Add data.
            reportViewer1.LocalReport.DataSources.Add( dataSource );
        }

        /// <summary>	
        /// 	Load financial terms select list.
        /// </summary>
        void LoadFinancialTerms()
        {
            // Clear list.
            clbFinancialTerms.Items.Clear();

            // Only active terms, sorted by name. The same CSList fills the checklist for the
            // definition report and binds cboTerm for the comparison reports.
            CSList<FinancialTerm> list = CSObject<FinancialTerm, int>.OrderedList( "Name", "IsActive=1" );

            // Add all terms.
            foreach( FinancialTerm data in list )
            {
                KryptonListItem item = new KryptonListItem();

                item.ShortText = data.Name;
                // The term ID kept in Tag is what GetSelectedIDs collects for
                // GetFinancialTermDescriptions in report 26.
                item.Tag = data.ID;

                clbFinancialTerms.Items.Add( item );
            }

            // Clear combo.
            cboTerm.Items.Clear();

            // Set as data source.
            cboTerm.DataSource = list;
            // Items.Clear comes before DataSource is set, because a combo bound to a data source
            // rejects direct changes to Items. Name is shown, and SelectedValue returns the term
            // ID that ShowReport converts with ToInt.
            cboTerm.DisplayMember = "Name";
            cboTerm.ValueMember = "ID";
        }

        /// <summary>	
        /// 	Load ratio select list.
        /// </summary>
        void LoadRatios()
        {
            // Clear list.
            clbRatios.Items.Clear();
            // Both ratio checklists are refilled together: clbRatios serves the ratio definition
            // report and clbRatios2 the multiple-ratio reports.
            clbRatios2.Items.Clear();

            // Active ratios only, sorted by name, feeding both checklists and cboRatio.
            CSList<CSRatio> list = CSObject<CSRatio, int>.OrderedList( "Name", "IsActive=1" );

            // Add all ratios.
            foreach( CSRatio data in list )
            {
                KryptonListItem item = new KryptonListItem();

                item.ShortText = data.Name;
                item.Tag = data.ID;

                clbRatios.Items.Add( item );
                // The same KryptonListItem object goes into both lists, so a later change to an
                // item's text or Tag would show in both.
                clbRatios2.Items.Add( item );
            }

            // Clear combo.
            cboRatio.Items.Clear();

            // Set as data source.
            cboRatio.DataSource = list;
            // SelectedValue then yields the ratio ID, which every comparison branch in ShowReport
            // converts with ToInt(-1) for GetCompanyRatioResults.
            cboRatio.DisplayMember = "Name";
            cboRatio.ValueMember = "ID";
        }

        /// <summary>	
        /// 	Loads the company.
        /// </summary>
        void LoadCompany( int portfolioID )
        {
            // Clear
            cboCompany.Items.Clear();

            // Get data.
            CSList<CSCompany> dataList = CSObject<CSCompany, int>.OrderedList( "Name", "PortfolioID=@PortfolioID", "@PortfolioID", portfolioID );

            // Set data source.
            cboCompany.DataSource = dataList;
            // With ValueMember ID, cboCompany.SelectedValue is the company ID used by
            // LoadPeriodDropdown and ShowReport, and cboCompany.Text is the name printed in report
            // headers.
            cboCompany.DisplayMember = "Name";
            cboCompany.ValueMember = "ID";

            // Clear
            clbCompany.Items.Clear();

            // Add all companies.
            foreach( CSCompany data in dataList )
            {
                KryptonListItem item = new KryptonListItem();

                item.ShortText = data.Name;
                // The company ID in Tag lets GetSelectedIDs build the comma list sent to
                // GetCommonCompanyPeriods and to the comparison queries. Both controls come from
                // one list, so they show the same companies in the same order.
                item.Tag = data.ID;

                clbCompany.Items.Add( item );
            }
        }

        /// <summary>	
        /// 	Loads the periods select list.
        /// </summary>
        void LoadPeriods()
        {
            Period.QueryCommonPeriods[] variablePeriods;
            string selectedCompanies;

            // Passing the full item count as maxCount includes every checked company, not only the
            // first five. With none checked, the ID list is an empty string.
            selectedCompanies = GetSelectedIDs( clbCompany, clbCompany.Items.Count );

            // Get data.
            variablePeriods = CSObject<Period>.New().GetCommonCompanyPeriods( selectedCompanies );

            // Clear list.
            clbPeriod2.Items.Clear();

            // Add all periods.
            foreach( Period.QueryCommonPeriods data in variablePeriods )
            {
                KryptonListItem item;

                item = new KryptonListItem();

                // Items carry only a label such as Q3 2008, with no Tag. ShowReport passes these
                // labels through GetSelectedItems, both as the period list for the comparison
                // queries and as the period parameters shown on the report.
                item.ShortText = "Q" + data.Quarter + " " + data.Year;

                clbPeriod2.Items.Add( item );
            }
        }

        /// <summary>	
        /// 	Loads the period dropdown with available year end dates.
        /// </summary>
        void LoadPeriodDropdown( int companyID )
        {
            // Get data.			
            CSList<Period> periodList = CSObject<Period, int>.OrderedList( "Year", "CompanyID=@CompanyID and Quarter=@Quarter", "@CompanyID", companyID, "@Quarter", 4 );

            // Clear list.
            clbPeriods.Items.Clear();

            // Add all periods.
            foreach( Period data in periodList )
            {
                // The query binds Quarter to 4, so only fourth-quarter rows of this company reach
                // this loop, ordered by year. The list was cleared just before, so earlier checks
                // do not survive a company change.
                KryptonListItem item = new KryptonListItem();

                // Same Q-quarter, space, year form as LoadPeriods. ShowReport reads this list only
                // through GetSelectedItems, so it is these labels, not the stored IDs, that reach
                // the statement and ratio queries.
                item.ShortText = "Q" + data.Quarter + " " + data.Year;
                item.Tag = data.ID;

                clbPeriods.Items.Add( item );
            }
        }

        /// <summary>	
        /// 	Save iniFile file to database.
        /// </summary>
        void SaveIniToDB( String iniFilePath )
        {
            AppSettings settings;
            // Opens the file at the path resolved in frmMain_Load. Each value is read by section
            // and key and copied into the matching AppSettings setter, so the stored settings are
            // refreshed from the file on every load.
            Ini iniFile = new Ini( iniFilePath );

            settings = CSObject<AppSettings>.New();
            // Save settings.
            settings.SetPROGRAM_PROG_CHK_OPEN( iniFile.IniReadValue( "PROGRAM", "PROG_CHK_OPEN" ) );
            settings.SetPROGRAM_ARCHIVE_OPTION( iniFile.IniReadValue( "PROGRAM", "ARCHIVE_OPTION" ) );
            settings.SetPROGRAM_ARCHIVE_LOC_DEFAULT( iniFile.IniReadValue( "PROGRAM", "ARCHIVE_LOC_DEFAULT" ) );
            settings.SetPROGRAM_ARCHIVE_LOC( iniFile.IniReadValue( "PROGRAM", "ARCHIVE_LOC" ) );
            settings.SetPROGRAM_PROG_PORT_NAME( iniFile.IniReadValue( "PROGRAM", "PROG_PORT_NAME" ) );
            settings.SetPROGRAM_PROG_SHOW_QUICKSTART( iniFile.IniReadValue( "PROGRAM", "PROG_SHOW_QUICKSTART" ) );

            settings.SetAPPEARANCE_MENU_BUTTON_STYLE_BIG( iniFile.IniReadValue( "APPEARANCE", "MENU_BUTTON_STYLE_BIG" ) );
            settings.SetAPPEARANCE_SCREEN_SIZE_MAX_ONSTART( iniFile.IniReadValue( "APPEARANCE", "SCREEN_SIZE_MAX_ONSTART" ) );

            // The PRINTINGREPORTS values copied here are the ones every report branch later reads
            // back and compares with Y to fill the program-name, caption, page-number and date
            // parameters.
            settings.SetPRINTINGREPORTS_SHOW_PG_NUMBERS( iniFile.IniReadValue( "PRINTINGREPORTS", "SHOW_PG_NUMBERS" ) );
            settings.SetPRINTINGREPORTS_SHOW_PROG_NAME( iniFile.IniReadValue( "PRINTINGREPORTS", "SHOW_PROG_NAME" ) );
            settings.SetPRINTINGREPORTS_SHOW_REP_DATE( iniFile.IniReadValue( "PRINTINGREPORTS", "SHOW_REP_DATE" ) );
            settings.SetPRINTINGREPORTS_SHOW_CUST_CAPTION( iniFile.IniReadValue( "PRINTINGREPORTS", "SHOW_CUST_CAPTION" ) );
            settings.SetPRINTINGREPORTS_CUST_CAPTION_TEXT( iniFile.IniReadValue( "PRINTINGREPORTS", "CUST_CAPTION_TEXT" ) );

            settings.SetLICENSE_LIC_ORIG_BASIC_NAME( iniFile.IniReadValue( "LICENSE", "LIC_ORIG_BASIC_NAME" ) );
            settings.SetLICENSE_LIC_ORIG_BASIC_KEY( iniFile.IniReadValue( "LICENSE", "LIC_ORIG_BASIC_KEY" ) );
            settings.SetLICENSE_LIC_ORIG_PRO_NAME( iniFile.IniReadValue( "LICENSE", "LIC_ORIG_PRO_NAME" ) );
            settings.SetLICENSE_LIC_ORIG_PRO_KEY( iniFile.IniReadValue( "LICENSE", "LIC_ORIG_PRO_KEY" ) );

            settings.SetONFIRSTLOAD_ATTEMPTED( iniFile.IniReadValue( "ONFIRSTLOAD", "ONFIRSTLOAD_ATTEMPTED" ) );
            settings.SetONFIRSTLOAD_IS_UPGRD_ATTEMPTED( iniFile.IniReadValue( "ONFIRSTLOAD", "ONFIRSTLOAD_IS_UPGRD_ATTEMPTED" ) );
            settings.SetONFIRSTLOAD_IS_VERS_FOUND( iniFile.IniReadValue( "ONFIRSTLOAD", "ONFIRSTLOAD_IS_VERS_FOUND" ) );
            settings.SetONFIRSTLOAD_UPGRD_RESULTS( iniFile.IniReadValue( "ONFIRSTLOAD", "ONFIRSTLOAD_UPGRD_RESULTS" ) );
            settings.SetONFIRSTLOAD_FINAL_CPY_RESULTS( iniFile.IniReadValue( "ONFIRSTLOAD", "ONFIRSTLOAD_FINAL_CPY_RESULTS" ) );
        }

        /// <summary>	
        /// 	Create a financial statement.
        /// </summary>
        void ShowReportFinancialStatement(int companyID, int statementTypeID)
        {
            // Reset returns the viewer to its default state and drops the previous layout and data
            // sources, so the overload below starts clean.
            reportViewer1.Reset();

            // Types 1, 2 and 3 become report records 29, 30 and 31, the IDs the overload below
            // tests. Any other type skips straight to RefreshReport on the empty viewer.
            if( statementTypeID == 1 )
            {
                // Reads the Report record by ID; the overload uses only its ID.
                ShowReportFinancialStatement( companyID, CSObject<Report, int>.Read( 29 ) );
            }
            else if( statementTypeID == 2 )
            {
                ShowReportFinancialStatement( companyID, CSObject<Report, int>.Read( 30 ) );
            }
            else if( statementTypeID == 3 )
            {
                ShowReportFinancialStatement( companyID, CSObject<Report, int>.Read( 31 ) );
            }

            // This path refreshes on its own. When the overload below is reached from ShowReport,
            // ShowReport's final RefreshReport does the rendering instead.
            reportViewer1.RefreshReport();
        }

        /// <summary>	
        /// 	Create a financial statement.
        /// </summary>
        void ShowReportFinancialStatement( int companyID, Report report )
        {
            // For any report other than 29, 30 or 31, such as the all-statements report,
            // statementTypeID stays -1 and is passed to GetFinancialData as is, and the title
            // keeps the five-year default set below.
            int statementTypeID = -1;
            string statementName = "";
            // The header's company name comes from this record for companyID, not from
            // cboCompany.Text as in the other single-company reports.
            CSCompany company = CSObject<CSCompany, int>.Read( companyID );

            statementName = "Financial Statements: Five Years";

            // Income Statement.
            if( report.ID == 29 )
            {
                statementTypeID = 1;
                statementName = "Income Statement: Five Years";
            }

                // Balance  Sheet.
            else if( report.ID == 30 )
            {
                statementTypeID = 2;
                statementName = "Balance Sheet: Five Years";
            }

                // Cash Flow Statement.
            else if( report.ID == 31 )
            {
                statementTypeID = 3;
                statementName = "Cash Flow Statement: Five Years";
            }

            // Clears any other source and binds BindingSource1 under the dataset name the
            // statement layout declares.
            AddDataSource( "CSDataLib_QueryFinancialData_5_Period" );

            // The layout has to be chosen before GetParameters below, which returns the parameters
            // of the report loaded at that moment.
            reportViewer1.LocalReport.ReportEmbeddedResource = "Reports.Reports.ReportFinancialStatement.rdlc";

            StatementData sdata = CSObject<StatementData>.New();
            // At most five checked Q4 periods from clbPeriods. When reached from frmMain_Load, the
            // list has just been filled and nothing is checked, so this string is empty.
            string selectedPeriods = GetSelectedItems( clbPeriods, 5 );
            string periodFields = sdata.GetPeriodFields( companyID, selectedPeriods );
            // The period labels first go through GetPeriodFields for this company, and that result
            // goes to GetFinancialData together with the statement type.
            List<StatementData.QueryFinancialData_5_Period> list = sdata.GetFinancialData( companyID, statementTypeID, periodFields );

            // Split.
            string[] values = selectedPeriods.Split( new[] { ',' } );

            // Parameters are matched by position: slot i takes the name of the layout's i-th
            // parameter. The statement layout must therefore declare its eleven parameters in the
            // order filled below.
            ReportParameterInfoCollection reportParameterInfo = reportViewer1.LocalReport.GetParameters();
            // Slots 0-4 period labels, 5 title, 6 company name, 7 program-name line, 8 custom
            // caption, 9 page-number flag, 10 report-date flag.
            ReportParameter[] reportParam = new ReportParameter[11];

            for( int i = 0; i < 5; i++ )
            {
                // Splitting an empty string yields one empty entry, so with no periods every slot
                // from 0 to 4 ends up empty. With Q4 2006,Q4 2007, slots 0 and 1 carry those
                // labels, trimmed, and slots 2-4 are empty.
                if( values.Length > i )
                    reportParam[i] = new ReportParameter( reportParameterInfo[i].Name, values[i].Trim() );
                else
                    reportParam[i] = new ReportParameter( reportParameterInfo[i].Name, "" );
            }

            // Company Name.
            reportParam[5] = new ReportParameter( reportParameterInfo[5].Name, statementName );
            reportParam[6] = new ReportParameter( reportParameterInfo[6].Name, company.Name );
            
            AppSettings app;

            // The stored settings that SaveIniToDB copied from the INI decide the last four slots.
            // Each flag counts as on only for Y in any letter case, and an off flag sends an empty
            // string rather than false.
            app = CSObject<AppSettings>.New();

            // Show program name.
            if( app.GetPRINTINGREPORTS_SHOW_PROG_NAME().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                reportParam[7] = new ReportParameter( reportParameterInfo[7].Name, "Report created with " + Application.ProductName + " by " + Application.CompanyName + "\r\n http://www.vendor.example" );
            else
                reportParam[7] = new ReportParameter( reportParameterInfo[7].Name, "" );

            // Custom caption text.
            if( app.GetPRINTINGREPORTS_SHOW_CUST_CAPTION().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                reportParam[8] = new ReportParameter( reportParameterInfo[8].Name, app.GetPRINTINGREPORTS_CUST_CAPTION_TEXT() );
            else
                reportParam[8] = new ReportParameter( reportParameterInfo[8].Name, "" );

            // Page numbers.
            if( app.GetPRINTINGREPORTS_SHOW_PG_NUMBERS().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                reportParam[9] = new ReportParameter( reportParameterInfo[9].Name, "true" );
            else
                reportParam[9] = new ReportParameter( reportParameterInfo[9].Name, "" );

            // Report date.
            if( app.GetPRINTINGREPORTS_SHOW_REP_DATE().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                reportParam[10] = new ReportParameter( reportParameterInfo[10].Name, "true" );
            else
                reportParam[10] = new ReportParameter( reportParameterInfo[10].Name, "" );

            // Every one of the eleven slots has been filled by this point, so the array passed
            // holds no null entry.
            reportViewer1.LocalReport.SetParameters( reportParam );

            // Assigned last. The registered data source is BindingSource1 itself, so the viewer
            // reads this list when the report is refreshed.
            BindingSource1.DataSource = list;
        }

        /// <summary>	
        /// 	Show a report using the reportViewer.
        /// </summary>
        void ShowReport()
        {
            Microsoft.Reporting.WinForms.ReportParameterInfoCollection reportParameterInfo;
            Microsoft.Reporting.WinForms.ReportParameter[] reportParam;

            // Each branch starts from a reset viewer, so no layout, data source or parameter from
            // the previous preview carries over.
            reportViewer1.Reset();

            // Get report.
            int reportID = tvReport.SelectedNode.Name.ToInt(1);
            // The tree selection is reloaded as a Report record: ParentReportID picks the branch
            // and ID the report within it. With no node selected, SelectedNode is null and the
            // lookup before this throws to btnPreview_Click.
            Report r = CSObject<Report, int>.Read( reportID );

            // Used only by the single-company branches; the comparison branches read clbCompany
            // instead.
            int companyID = cboCompany.SelectedValue.ToInt();

            // Statement types.
            int statementTypeID = -1;
            // Becomes the title parameter in each branch that sets parameters; the final fallback
            // branch sets none.
            string statementName = "";

            // If parent is financial statements.
            if( r.ParentReportID == 28 )
            {
                // Statement reports reuse the overload the constructor path uses, so both routes
                // produce the same layout and parameters.
                ShowReportFinancialStatement( companyID, r );
            }
            else if( r.ParentReportID == 33 ) // if report is financial statement variance report.
            {
                // Variance reports compare two periods. IDs other than 34, 35 and 36 keep this
                // general title and leave statementTypeID at -1.
                statementName = "Financial Statements Variance Report: Two Years";

                // Income Statement.
                if( r.ID == 34 ) 
                {
                    statementTypeID = 1;
                    statementName = "Income Statement Variance Report: Two Years";
                }
                // Balance  Sheet.
                else if( r.ID == 35 ) 
                {
                    statementTypeID = 2;
                    statementName = "Balance Sheet Variance Report: Two Years";
                }
                // Cash Flow Statement.
                else if( r.ID == 36 ) 
                {
                    statementTypeID = 3;
                    statementName = "Cash Flow Statement Variance Report: Two Years";
                }

                // Dataset name for the two-period variance layout; it matches the BindingSource1
                // item type set in the designer.
                AddDataSource( "CSDataLib_QueryFinancialData_2_Period_Variance" );

                reportViewer1.LocalReport.ReportEmbeddedResource = "Reports.Reports.ReportVariance2Period.rdlc";

                StatementData sdata = CSObject<StatementData>.New();
                // Only the first two checked periods are used, however many are checked.
                string selectedPeriods = GetSelectedItems( clbPeriods, 2 );
                string periodFields = sdata.GetPeriodFields( companyID, selectedPeriods );
                string periodColNames = sdata.GetPeriodColumnNames( companyID, selectedPeriods );
                // GetPeriodColumnNames returns a comma list for the same labels, and it is split
                // so that the two names can be passed as separate arguments.
                string[] periodColumnNames = periodColNames.Split( new[] { ',' } );
                List<StatementData.QueryFinancialData_2_Period_Variance> list = null;

                // With fewer than two names, for example when only one period is checked, list
                // stays null and the report is bound to no rows. Otherwise the second name is
                // passed before the first.
                if( periodColumnNames.Length >= 2 )
                    list = sdata.GetFinancialData( companyID, statementTypeID, periodFields, periodColumnNames[1], periodColumnNames[0] );

                // Split.
                string[] values = selectedPeriods.Split( new[] { ',' } );

                reportParameterInfo = reportViewer1.LocalReport.GetParameters();
                // Eight slots for the two-period layout: 0-1 period labels, 2 title, 3 company
                // name, 4-7 the same setting-driven footer values as the five-period reports.
                reportParam = new ReportParameter[8];

                // This layout has only two period parameters, so the loop stops at two.
                for( int i = 0; i < 2; i++ )
                {
                    if( values.Length > i )
                        reportParam[i] = new ReportParameter( reportParameterInfo[i].Name, values[i].Trim() );
                    else
                        reportParam[i] = new ReportParameter( reportParameterInfo[i].Name, "" );
                }

                // Company Name.
                reportParam[2] = new ReportParameter( reportParameterInfo[2].Name, statementName );
                // cboCompany.Text is the display name of the selected company, since LoadCompany
                // set DisplayMember to Name.
                reportParam[3] = new ReportParameter( reportParameterInfo[3].Name, cboCompany.Text );

                AppSettings app;

                app = CSObject<AppSettings>.New();

                // Show program name.
                if( app.GetPRINTINGREPORTS_SHOW_PROG_NAME().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                    reportParam[4] = new ReportParameter( reportParameterInfo[4].Name, "Report created with " + Application.ProductName + " by " + Application.CompanyName + "\r\n http://www.vendor.example" );
                else
                    reportParam[4] = new ReportParameter( reportParameterInfo[4].Name, "" );

                // Custom caption text.
                if( app.GetPRINTINGREPORTS_SHOW_CUST_CAPTION().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                    reportParam[5] = new ReportParameter( reportParameterInfo[5].Name, app.GetPRINTINGREPORTS_CUST_CAPTION_TEXT() );
                else
                    reportParam[5] = new ReportParameter( reportParameterInfo[5].Name, "" );

                // Page numbers.
                if( app.GetPRINTINGREPORTS_SHOW_PG_NUMBERS().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                    reportParam[6] = new ReportParameter( reportParameterInfo[6].Name, "true" );
                else
                    reportParam[6] = new ReportParameter( reportParameterInfo[6].Name, "" );

                // Report date.
                if( app.GetPRINTINGREPORTS_SHOW_REP_DATE().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                    reportParam[7] = new ReportParameter( reportParameterInfo[7].Name, "true" );
                else
                    reportParam[7] = new ReportParameter( reportParameterInfo[7].Name, "" );

                reportViewer1.LocalReport.SetParameters( reportParam );

                // Null when fewer than two period columns were found; the layout still renders
                // with its parameters but no rows.
                BindingSource1.DataSource = list;
            }
            else if( r.ParentReportID == 5 ) //  if report is ratio.
            {
                // The ratio category holds reports 21, 22 and 43. An ID outside them sets only
                // this title and reaches RefreshReport with an empty viewer.
                statementName = "All Ratios: Five Years";

                // Multiple Ratios.
                if( r.ID == 21 )
                {
                    statementName = "Multiple Ratios: Five Years";

                    // All three ratio reports bind BindingSource1 under the same five-period ratio
                    // dataset name.
                    AddDataSource( "CalcLib_QueryRatio_5_Period" );

                    reportViewer1.LocalReport.ReportEmbeddedResource = "Reports.Reports.ReportRatio.rdlc";

                    StatementData sdata = CSObject<StatementData>.New();
                    string selectedPeriods = GetSelectedItems( clbPeriods, 5 );
                    string periodFields = sdata.GetPeriodFields(companyID, selectedPeriods);

                // Up to five ratio IDs from clbRatios2, the checklist that tvReport_AfterSelect
                // leaves visible only for 21 and 43.
                string selectedRatios = GetSelectedIDs( clbRatios2, 5 );

                    CalcLib.Calc cdata = new CalcLib.Calc();
                    // GetRatioResults receives the period labels and the ratio IDs as comma lists.
                    List<CalcLib.Calc.QueryRatio_5_Period> list = cdata.GetRatioResults( companyID, selectedPeriods, selectedRatios );

                    // Split.
                    string[] values = selectedPeriods.Split( new[] { ',' } );

                    reportParameterInfo = reportViewer1.LocalReport.GetParameters();

                    // Same eleven-slot order as the statement report, except that slot 6 takes the
                    // company name from cboCompany.Text.
                    reportParam = new ReportParameter[11];

                    for( int i = 0; i < 5; i++ )
                    {
                        if( values.Length > i )
                            reportParam[i] = new ReportParameter( reportParameterInfo[i].Name, values[i].Trim() );
                        else
                            reportParam[i] = new ReportParameter( reportParameterInfo[i].Name, "" );
                    }

                    // Company Name.
                    reportParam[5] = new ReportParameter( reportParameterInfo[5].Name, statementName );
                    reportParam[6] = new ReportParameter( reportParameterInfo[6].Name, cboCompany.Text );

                    AppSettings app;

                    app = CSObject<AppSettings>.New();

                    // Show program name.
                    if( app.GetPRINTINGREPORTS_SHOW_PROG_NAME().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[7] = new ReportParameter( reportParameterInfo[7].Name, "Report created with " + Application.ProductName + " by " + Application.CompanyName + "\r\n http://www.vendor.example" );
                    else
                        reportParam[7] = new ReportParameter( reportParameterInfo[7].Name, "" );

                    // Custom caption text.
                    if( app.GetPRINTINGREPORTS_SHOW_CUST_CAPTION().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[8] = new ReportParameter( reportParameterInfo[8].Name, app.GetPRINTINGREPORTS_CUST_CAPTION_TEXT() );
                    else
                        reportParam[8] = new ReportParameter( reportParameterInfo[8].Name, "" );

                    // Page numbers.
                    if( app.GetPRINTINGREPORTS_SHOW_PG_NUMBERS().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[9] = new ReportParameter( reportParameterInfo[9].Name, "true" );
                    else
                        reportParam[9] = new ReportParameter( reportParameterInfo[9].Name, "" );

                    // Report date.
                    if( app.GetPRINTINGREPORTS_SHOW_REP_DATE().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[10] = new ReportParameter( reportParameterInfo[10].Name, "true" );
                    else
                        reportParam[10] = new ReportParameter( reportParameterInfo[10].Name, "" );

                    reportViewer1.LocalReport.SetParameters( reportParam );

                    BindingSource1.DataSource = list;
                }
                else if( r.ID == 22 ) // All ratios.
                {
                    // Same steps as report 21, except that no ratio list is read and the
                    // two-argument GetRatioResults overload is called.
                    statementName = "All Ratios: Five Years";

                    AddDataSource( "CalcLib_QueryRatio_5_Period" );

                    reportViewer1.LocalReport.ReportEmbeddedResource = "Reports.Reports.ReportRatio.rdlc";

                    StatementData sdata = CSObject<StatementData>.New();
                    string selectedPeriods = GetSelectedItems( clbPeriods, 5 );
                    string periodFields = sdata.GetPeriodFields(companyID, selectedPeriods);

                    CalcLib.Calc cdata = new CalcLib.Calc();
                    // Without a ratio list this covers every ratio, which is why
                    // tvReport_AfterSelect hides clbRatios2 for this report.
                    List<CalcLib.Calc.QueryRatio_5_Period> list = cdata.GetRatioResults( companyID, selectedPeriods );

                    // Split.
                    string[] values = selectedPeriods.Split( new[] { ',' } );

                    reportParameterInfo = reportViewer1.LocalReport.GetParameters();
                    reportParam = new ReportParameter[11];

                    for( int i = 0; i < 5; i++ )
                    {
                        if( values.Length > i )
                            reportParam[i] = new ReportParameter( reportParameterInfo[i].Name, values[i].Trim() );
                        else
                            reportParam[i] = new ReportParameter( reportParameterInfo[i].Name, "" );
                    }

                    // Company Name.
                    reportParam[5] = new ReportParameter( reportParameterInfo[5].Name, statementName );
                    reportParam[6] = new ReportParameter( reportParameterInfo[6].Name, cboCompany.Text );

                    AppSettings app;

                    app = CSObject<AppSettings>.New();

                    // Show program name.
                    if( app.GetPRINTINGREPORTS_SHOW_PROG_NAME().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[7] = new ReportParameter( reportParameterInfo[7].Name, "Report created with " + Application.ProductName + " by " + Application.CompanyName + "\r\n http://www.vendor.example" );
                    else
                        reportParam[7] = new ReportParameter( reportParameterInfo[7].Name, "" );

                    // Custom caption text.
                    if( app.GetPRINTINGREPORTS_SHOW_CUST_CAPTION().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[8] = new ReportParameter( reportParameterInfo[8].Name, app.GetPRINTINGREPORTS_CUST_CAPTION_TEXT() );
                    else
                        reportParam[8] = new ReportParameter( reportParameterInfo[8].Name, "" );

                    // Page numbers.
                    if( app.GetPRINTINGREPORTS_SHOW_PG_NUMBERS().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[9] = new ReportParameter( reportParameterInfo[9].Name, "true" );
                    else
                        reportParam[9] = new ReportParameter( reportParameterInfo[9].Name, "" );

                    // Report date.
                    if( app.GetPRINTINGREPORTS_SHOW_REP_DATE().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[10] = new ReportParameter( reportParameterInfo[10].Name, "true" );
                    else
                        reportParam[10] = new ReportParameter( reportParameterInfo[10].Name, "" );

                    reportViewer1.LocalReport.SetParameters( reportParam );

                    BindingSource1.DataSource = list;
                }
                else if( r.ID == 43 )  // Multiple Ratios Chart.
                {
                    // The chart reuses the multiple-ratio query and parameters, but renders
                    // ReportRatioChart, which needs a second dataset.
                    statementName = "Multiple Ratios: Five Years";

                    AddDataSource( "CalcLib_QueryRatio_5_Period" );

                    ReportDataSource dataSource;

                    // The second dataset goes through bindingSource2, whose designer item type is
                    // CalcLib.Calc.Transaction. It is added after AddDataSource, whose Clear would
                    // otherwise remove it.
                    dataSource = new ReportDataSource( "CalcLib_Transaction", bindingSource2 );

                    // Add data.
                    reportViewer1.LocalReport.DataSources.Add( dataSource );

                    reportViewer1.LocalReport.ReportEmbeddedResource = "Reports.Reports.ReportRatioChart.rdlc";

                    StatementData sdata = CSObject<StatementData>.New();
                    string selectedPeriods = GetSelectedItems( clbPeriods, 5 );
                    string periodFields = sdata.GetPeriodFields(companyID, selectedPeriods);

                string selectedRatios = GetSelectedIDs( clbRatios2, 5 );

                    CalcLib.Calc cdata = new CalcLib.Calc();
                    List<CalcLib.Calc.QueryRatio_5_Period> list = cdata.GetRatioResults( companyID, selectedPeriods, selectedRatios );

                    // Read only after GetRatioResults has run on the same Calc instance.
                    bindingSource2.DataSource = cdata.Transactions;

                    // Split.
                    string[] values = selectedPeriods.Split( new[] { ',' } );

                    reportParameterInfo = reportViewer1.LocalReport.GetParameters();

                    reportParam = new ReportParameter[11];

                    for( int i = 0; i < 5; i++ )
                    {
                        if( values.Length > i )
                            reportParam[i] = new ReportParameter( reportParameterInfo[i].Name, values[i].Trim() );
                        else
                            reportParam[i] = new ReportParameter( reportParameterInfo[i].Name, "" );
                    }

                    // Company Name.
                    reportParam[5] = new ReportParameter( reportParameterInfo[5].Name, statementName );
                    reportParam[6] = new ReportParameter( reportParameterInfo[6].Name, cboCompany.Text );

                    AppSettings app;

                    app = CSObject<AppSettings>.New();

                    // Show program name.
                    if( app.GetPRINTINGREPORTS_SHOW_PROG_NAME().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[7] = new ReportParameter( reportParameterInfo[7].Name, "Report created with " + Application.ProductName + " by " + Application.CompanyName + "\r\n http://www.vendor.example" );
                    else
                        reportParam[7] = new ReportParameter( reportParameterInfo[7].Name, "" );

                    // Custom caption text.
                    if( app.GetPRINTINGREPORTS_SHOW_CUST_CAPTION().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[8] = new ReportParameter( reportParameterInfo[8].Name, app.GetPRINTINGREPORTS_CUST_CAPTION_TEXT() );
                    else
                        reportParam[8] = new ReportParameter( reportParameterInfo[8].Name, "" );

                    // Page numbers.
                    if( app.GetPRINTINGREPORTS_SHOW_PG_NUMBERS().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[9] = new ReportParameter( reportParameterInfo[9].Name, "true" );
                    else
                        reportParam[9] = new ReportParameter( reportParameterInfo[9].Name, "" );

                    // Report date.
                    if( app.GetPRINTINGREPORTS_SHOW_REP_DATE().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[10] = new ReportParameter( reportParameterInfo[10].Name, "true" );
                    else
                        reportParam[10] = new ReportParameter( reportParameterInfo[10].Name, "" );

                    reportViewer1.LocalReport.SetParameters( reportParam );

                    BindingSource1.DataSource = list;
                }
            }
            else if( r.ParentReportID == 39 )  // if report is ratio variance report.
            {
                // Ratio variance reports use two periods from clbPeriods and no ratio selection.
                // They bind the five-period ratio dataset name but load the two-period variance
                // layout.
                statementName = "All Ratios Variance Report: Two Years";

                AddDataSource( "CalcLib_QueryRatio_5_Period" );

                reportViewer1.LocalReport.ReportEmbeddedResource = "Reports.Reports.ReportRatioVariance2Period.rdlc";

                StatementData sdata = CSObject<StatementData>.New();
                string selectedPeriods = GetSelectedItems( clbPeriods, 2 );
                string periodFields = sdata.GetPeriodFields( companyID, selectedPeriods );

                CalcLib.Calc cdata = new CalcLib.Calc();
                // The two-argument overload, as in report 22, so no ratio filter applies.
                List<CalcLib.Calc.QueryRatio_5_Period> list = cdata.GetRatioResults( companyID, selectedPeriods );

                // Split.
                string[] values = selectedPeriods.Split( new[] { ',' } );

                reportParameterInfo = reportViewer1.LocalReport.GetParameters();
                // Eight slots, laid out as in the statement variance report: two periods, title,
                // company name, then the four footer values.
                reportParam = new ReportParameter[8];

                for( int i = 0; i < 2; i++ )
                {
                    if( values.Length > i )
                        reportParam[i] = new ReportParameter( reportParameterInfo[i].Name, values[i].Trim() );
                    else
                        reportParam[i] = new ReportParameter( reportParameterInfo[i].Name, "" );
                }

                // Company Name.
                reportParam[2] = new ReportParameter( reportParameterInfo[2].Name, statementName );
                reportParam[3] = new ReportParameter( reportParameterInfo[3].Name, cboCompany.Text );

                AppSettings app;

                app = CSObject<AppSettings>.New();

                // Show program name.
                if( app.GetPRINTINGREPORTS_SHOW_PROG_NAME().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                    reportParam[4] = new ReportParameter( reportParameterInfo[4].Name, "Report created with " + Application.ProductName + " by " + Application.CompanyName + "\r\n http://www.vendor.example" );
                else
                    reportParam[4] = new ReportParameter( reportParameterInfo[4].Name, "" );

                // Custom caption text.
                if( app.GetPRINTINGREPORTS_SHOW_CUST_CAPTION().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                    reportParam[5] = new ReportParameter( reportParameterInfo[5].Name, app.GetPRINTINGREPORTS_CUST_CAPTION_TEXT() );
                else
                    reportParam[5] = new ReportParameter( reportParameterInfo[5].Name, "" );

                // Page numbers.
                if( app.GetPRINTINGREPORTS_SHOW_PG_NUMBERS().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                    reportParam[6] = new ReportParameter( reportParameterInfo[6].Name, "true" );
                else
                    reportParam[6] = new ReportParameter( reportParameterInfo[6].Name, "" );

                // Report date.
                if( app.GetPRINTINGREPORTS_SHOW_REP_DATE().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                    reportParam[7] = new ReportParameter( reportParameterInfo[7].Name, "true" );
                else
                    reportParam[7] = new ReportParameter( reportParameterInfo[7].Name, "" );

                reportViewer1.LocalReport.SetParameters( reportParam );

                BindingSource1.DataSource = list;
            }
            else if( r.ParentReportID == 8 ) // if financial definitions.
            {
                // Definition reports take no company or period input. Each of the four IDs handled
                // below replaces this title with its own.
                statementName = "All Financial Term Definitions";

                string selectedTerms = "";

                // Financial Term Definitions Selected.	 
                if( r.ID == 26 )
                {
                    statementName = "Financial Term Definitions";
                    // Passing the full item count includes every checked term, with no cap.
                    selectedTerms = GetSelectedIDs( clbFinancialTerms, clbFinancialTerms.Items.Count );

                    AddDataSource( "CSDataLib_QueryFinancialTermDescription" );

                    reportViewer1.LocalReport.ReportEmbeddedResource = "Reports.Reports.ReportFinancialTermDefinition.rdlc";

                    FinancialTerm ft = CSObject<FinancialTerm>.New();

                    // The comma list of term IDs decides which descriptions come back.
                    List<FinancialTerm.QueryFinancialTermDescription> list = ft.GetFinancialTermDescriptions( selectedTerms );

                    BindingSource1.DataSource = list;
                }

                    // Financial Term Desciptions.
                else if( r.ID == 24 )
                {
                    statementName = "Financial Term Definitions";

                    AddDataSource( "CSDataLib_QueryFinancialTermDescription" );

                  reportViewer1.LocalReport.ReportEmbeddedResource = "Reports.Reports.ReportFinancialTermDefinition.rdlc";

                  FinancialTerm ft = CSObject<FinancialTerm>.New();

                  // Report 24 passes an empty string where report 26 passes its ID list.
                  List<FinancialTerm.QueryFinancialTermDescription> list = ft.GetFinancialTermDescriptions( "" );

                  BindingSource1.DataSource = list;
                }

                // Ratios.

                // Ratio Desciptions.
                if( r.ID == 23 )
                {
                    // A new if chain starts here instead of continuing the one above. Each ID
                    // matches at most one block, so exactly one of the four runs for IDs 23 to 26.
                    statementName = "All Financial Ratio Definitions";

                    AddDataSource( "CSDataLib_QueryRatioDescription" );

                    reportViewer1.LocalReport.ReportEmbeddedResource = "Reports.Reports.ReportRatioDefinition.rdlc";

                    CSRatio ratios = CSObject<CSRatio>.New();

                    // Like report 24, the all-ratios report passes an empty selection string.
                    List<CSRatio.QueryRatioDescription> list = ratios.GetRatioDescriptions( "" );

                    BindingSource1.DataSource = list;
                }
                // Ratio Desciptions Selected.
                else if( r.ID == 25 )
                {
                    statementName = "Financial Ratio Definitions";
                    string selectedIDs = "";
                    // IDs of every ratio checked in clbRatios, with no cap.
                    selectedIDs = GetSelectedIDs( clbRatios, clbRatios.Items.Count );

                    AddDataSource( "CSDataLib_QueryRatioDescription" );

                    reportViewer1.LocalReport.ReportEmbeddedResource = "Reports.Reports.ReportRatioDefinition.rdlc";

                    CSRatio ratios = CSObject<CSRatio>.New();

                    List<CSRatio.QueryRatioDescription> list = ratios.GetRatioDescriptions( selectedIDs );

                    BindingSource1.DataSource = list;
                }

                
                // Report Parameters

                reportParameterInfo = reportViewer1.LocalReport.GetParameters();
                // Six slots: 0 title, 1 an empty period, 2-5 the footer values. Both
                // ReportFinancialTermDefinition and ReportRatioDefinition must declare their
                // parameters in this order.
                reportParam = new ReportParameter[6];

                reportParam[0] = new ReportParameter( reportParameterInfo[0].Name, statementName );

              // Blank out the first period since these selected reports don't have any
              // financial statement parameters.
              reportParam[1] = new ReportParameter( reportParameterInfo[1].Name, "" );

              AppSettings app;

              app = CSObject<AppSettings>.New();

              // Show program name.
              if( app.GetPRINTINGREPORTS_SHOW_PROG_NAME().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                reportParam[2] = new ReportParameter( reportParameterInfo[2].Name, "Report created with " + Application.ProductName + " by " + Application.CompanyName + "\r\n http://www.vendor.example" );
              else
                reportParam[2] = new ReportParameter( reportParameterInfo[2].Name, "" );

              // Custom caption text.
              if( app.GetPRINTINGREPORTS_SHOW_CUST_CAPTION().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                reportParam[3] = new ReportParameter( reportParameterInfo[3].Name, app.GetPRINTINGREPORTS_CUST_CAPTION_TEXT() );
              else
                reportParam[3] = new ReportParameter( reportParameterInfo[3].Name, "" );

              // Page numbers.
              if( app.GetPRINTINGREPORTS_SHOW_PG_NUMBERS().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                reportParam[4] = new ReportParameter( reportParameterInfo[4].Name, "true" );
              else
                reportParam[4] = new ReportParameter( reportParameterInfo[4].Name, "" );

              // Report date.
              if( app.GetPRINTINGREPORTS_SHOW_REP_DATE().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                reportParam[5] = new ReportParameter( reportParameterInfo[5].Name, "true" );
              else
                reportParam[5] = new ReportParameter( reportParameterInfo[5].Name, "" );

              // Runs after the data blocks, so the parameters apply to whichever definition layout
              // was loaded above.
              reportViewer1.LocalReport.SetParameters( reportParam );
            }
            // If the report parent is company comparison.
            else if( r.ParentReportID == 4 )
            {
                // Company comparison reports read clbCompany, clbPeriod2 and the two combos on tab
                // page 3, not cboCompany and clbPeriods.
                statementName = "Company Comparison";

                // if the report is company ratios comparison.
                if( r.ID == 15 )
                {
                    statementName = "Company Ratio Comparison";

                    AddDataSource( "CalcLib_QueryCompanyRatio_5_Period" );

                    reportViewer1.LocalReport.ReportEmbeddedResource = "Reports.Reports.ReportCompanyComparisonRatio.rdlc";

                    StatementData sdata = CSObject<StatementData>.New();
                    string selectedCompanies = GetSelectedIDs( clbCompany, 5 );
                    // At most five companies by ID and five periods by label. clbPeriod2 was built
                    // by LoadPeriods from the companies checked, so it offers only periods they
                    // have in common.
                    string selectedPeriods = GetSelectedItems( clbPeriod2, 5 );

                    CalcLib.Calc cdata = new CalcLib.Calc();
                    // cboRatio.SelectedValue is converted with ToInt(-1). The final false is what
                    // separates this call from the industry-average reports, which pass true.
                    List<CalcLib.Calc.QueryCompanyRatio_5_Period> list = cdata.GetCompanyRatioResults( selectedCompanies, cboRatio.SelectedValue.ToInt(-1), selectedPeriods, false );

                    // Split.
                    string[] values = selectedPeriods.Split( new[] { ',' } );

                    reportParameterInfo = reportViewer1.LocalReport.GetParameters();
                    reportParam = new ReportParameter[11];

                    for( int i = 0; i < 5; i++ )
                    {
                        if( values.Length > i )
                            reportParam[i] = new ReportParameter( reportParameterInfo[i].Name, values[i].Trim() );
                        else
                            reportParam[i] = new ReportParameter( reportParameterInfo[i].Name, "" );
                    }

                    // Company Name.
                    reportParam[5] = new ReportParameter( reportParameterInfo[5].Name, statementName );
                    // Slot 6, which holds the company name in single-company reports, carries the
                    // ratio name here because several companies appear.
                    reportParam[6] = new ReportParameter( reportParameterInfo[6].Name, cboRatio.Text );

                    AppSettings app;

                    app = CSObject<AppSettings>.New();

                    // Show program name.
                    if( app.GetPRINTINGREPORTS_SHOW_PROG_NAME().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[7] = new ReportParameter( reportParameterInfo[7].Name, "Report created with " + Application.ProductName + " by " + Application.CompanyName + "\r\n http://www.vendor.example" );
                    else
                        reportParam[7] = new ReportParameter( reportParameterInfo[7].Name, "" );

                    // Custom caption text.
                    if( app.GetPRINTINGREPORTS_SHOW_CUST_CAPTION().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[8] = new ReportParameter( reportParameterInfo[8].Name, app.GetPRINTINGREPORTS_CUST_CAPTION_TEXT() );
                    else
                        reportParam[8] = new ReportParameter( reportParameterInfo[8].Name, "" );

                    // Page numbers.
                    if( app.GetPRINTINGREPORTS_SHOW_PG_NUMBERS().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[9] = new ReportParameter( reportParameterInfo[9].Name, "true" );
                    else
                        reportParam[9] = new ReportParameter( reportParameterInfo[9].Name, "" );

                    // Report date.
                    if( app.GetPRINTINGREPORTS_SHOW_REP_DATE().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[10] = new ReportParameter( reportParameterInfo[10].Name, "true" );
                    else
                        reportParam[10] = new ReportParameter( reportParameterInfo[10].Name, "" );

                    reportViewer1.LocalReport.SetParameters( reportParam );

                    BindingSource1.DataSource = list;
                }
                    // if the report is company ratios comparison chart.
                else if( r.ID == 44 )
                {
                    // Same query and parameters as report 15, plus a second dataset for the chart
                    // layout.
                    statementName = "Company Ratio Comparison";

                    AddDataSource( "CalcLib_QueryCompanyRatio_5_Period" );

                    ReportDataSource dataSource;

                    // Added after AddDataSource so that its Clear does not remove it.
                    dataSource = new ReportDataSource( "CalcLib_Transaction", bindingSource2 );

                    // Add data.
                    reportViewer1.LocalReport.DataSources.Add( dataSource );

                    reportViewer1.LocalReport.ReportEmbeddedResource = "Reports.Reports.ReportCompanyComparisonRatioChart.rdlc";

                    StatementData sdata = CSObject<StatementData>.New();
                    string selectedCompanies = GetSelectedIDs( clbCompany, 5 );
                    string selectedPeriods = GetSelectedItems( clbPeriod2, 5 );

                    CalcLib.Calc cdata = new CalcLib.Calc();
                    List<CalcLib.Calc.QueryCompanyRatio_5_Period> list = cdata.GetCompanyRatioResults( selectedCompanies, cboRatio.SelectedValue.ToInt(-1), selectedPeriods, false );

                    // Read after GetCompanyRatioResults on the same Calc instance.
                    bindingSource2.DataSource = cdata.Transactions;

                    // Split.
                    string[] values = selectedPeriods.Split( new[] { ',' } );

                    reportParameterInfo = reportViewer1.LocalReport.GetParameters();

                    reportParam = new ReportParameter[11];

                    for( int i = 0; i < 5; i++ )
                    {
                        if( values.Length > i )
                            reportParam[i] = new ReportParameter( reportParameterInfo[i].Name, values[i].Trim() );
                        else
                            reportParam[i] = new ReportParameter( reportParameterInfo[i].Name, "" );
                    }

                    // Company Name.
                    reportParam[5] = new ReportParameter( reportParameterInfo[5].Name, statementName );
                    reportParam[6] = new ReportParameter( reportParameterInfo[6].Name, cboRatio.Text );

                    AppSettings app;

                    app = CSObject<AppSettings>.New();

                    // Show program name.
                    if( app.GetPRINTINGREPORTS_SHOW_PROG_NAME().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[7] = new ReportParameter( reportParameterInfo[7].Name, "Report created with " + Application.ProductName + " by " + Application.CompanyName + "\r\n http://www.vendor.example" );
                    else
                        reportParam[7] = new ReportParameter( reportParameterInfo[7].Name, "" );

                    // Custom caption text.
                    if( app.GetPRINTINGREPORTS_SHOW_CUST_CAPTION().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[8] = new ReportParameter( reportParameterInfo[8].Name, app.GetPRINTINGREPORTS_CUST_CAPTION_TEXT() );
                    else
                        reportParam[8] = new ReportParameter( reportParameterInfo[8].Name, "" );

                    // Page numbers.
                    if( app.GetPRINTINGREPORTS_SHOW_PG_NUMBERS().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[9] = new ReportParameter( reportParameterInfo[9].Name, "true" );
                    else
                        reportParam[9] = new ReportParameter( reportParameterInfo[9].Name, "" );

                    // Report date.
                    if( app.GetPRINTINGREPORTS_SHOW_REP_DATE().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[10] = new ReportParameter( reportParameterInfo[10].Name, "true" );
                    else
                        reportParam[10] = new ReportParameter( reportParameterInfo[10].Name, "" );

                    reportViewer1.LocalReport.SetParameters( reportParam );

                    BindingSource1.DataSource = list;
                }
                    // if the report is company ratios variance comparison.
                else if( r.ID == 16 )
                {
                    // Uses the two-period variance layout with eight slots. Up to five companies
                    // and periods are still sent to GetCompanyRatioResults, but only the first two
                    // period labels become parameters.
                    statementName = "Company Ratio Variance Comparison";

                    AddDataSource( "CalcLib_QueryCompanyRatio_5_Period" );

                    reportViewer1.LocalReport.ReportEmbeddedResource = "Reports.Reports.ReportCompanyComparisonRatioVariance2Period.rdlc";

                    StatementData sdata = CSObject<StatementData>.New();
                    string selectedCompanies = GetSelectedIDs( clbCompany, 5 );
                    string selectedPeriods = GetSelectedItems( clbPeriod2, 5 );

                    CalcLib.Calc cdata = new CalcLib.Calc();
                    List<CalcLib.Calc.QueryCompanyRatio_5_Period> list = cdata.GetCompanyRatioResults( selectedCompanies, cboRatio.SelectedValue.ToInt(-1), selectedPeriods, false );

                    // Split.
                    string[] values = selectedPeriods.Split( new[] { ',' } );

                    reportParameterInfo = reportViewer1.LocalReport.GetParameters();
                    reportParam = new ReportParameter[8];

                    for( int i = 0; i < 2; i++ )
                    {
                        if( values.Length > i )
                            reportParam[i] = new ReportParameter( reportParameterInfo[i].Name, values[i].Trim() );
                        else
                            reportParam[i] = new ReportParameter( reportParameterInfo[i].Name, "" );
                    }

                    // Company Name.
                    reportParam[2] = new ReportParameter( reportParameterInfo[2].Name, statementName );
                    // The ratio name again takes the place of a company name.
                    reportParam[3] = new ReportParameter( reportParameterInfo[3].Name, cboRatio.Text );

                    AppSettings app;

                    app = CSObject<AppSettings>.New();

                    // Show program name.
                    if( app.GetPRINTINGREPORTS_SHOW_PROG_NAME().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[4] = new ReportParameter( reportParameterInfo[4].Name, "Report created with " + Application.ProductName + " by " + Application.CompanyName + "\r\n http://www.vendor.example" );
                    else
                        reportParam[4] = new ReportParameter( reportParameterInfo[4].Name, "" );

                    // Custom caption text.
                    if( app.GetPRINTINGREPORTS_SHOW_CUST_CAPTION().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[5] = new ReportParameter( reportParameterInfo[5].Name, app.GetPRINTINGREPORTS_CUST_CAPTION_TEXT() );
                    else
                        reportParam[5] = new ReportParameter( reportParameterInfo[5].Name, "" );

                    // Page numbers.
                    if( app.GetPRINTINGREPORTS_SHOW_PG_NUMBERS().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[6] = new ReportParameter( reportParameterInfo[6].Name, "true" );
                    else
                        reportParam[6] = new ReportParameter( reportParameterInfo[6].Name, "" );

                    // Report date.
                    if( app.GetPRINTINGREPORTS_SHOW_REP_DATE().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[7] = new ReportParameter( reportParameterInfo[7].Name, "true" );
                    else
                        reportParam[7] = new ReportParameter( reportParameterInfo[7].Name, "" );

                    reportViewer1.LocalReport.SetParameters( reportParam );

                    BindingSource1.DataSource = list;
                }
                    // if the report is company financial comparison.
                else if( r.ID == 17 )
                {
                    // Compares the one financial term chosen in cboTerm across up to five
                    // companies and five common periods.
                    statementName = "Company Financial Comparison";

                    AddDataSource( "CSDataLib_QueryFinancialDataCompany_5_Period" );

                    reportViewer1.LocalReport.ReportEmbeddedResource = "Reports.Reports.ReportCompanyComparison.rdlc";

                    StatementData sdata = CSObject<StatementData>.New();
                    string selectedPeriods = GetSelectedItems( clbPeriod2, 5 );
                    string selectedCompanies = GetSelectedIDs( clbCompany, 5 );

                    // cboTerm.SelectedValue is the term ID, since LoadFinancialTerms set
                    // ValueMember to ID.
                    List<StatementData.QueryFinancialDataCompany_5_Period> list = sdata.GetCompanyComparisonData( selectedCompanies, cboTerm.SelectedValue.ToInt(), selectedPeriods );

                    // Split.
                    string[] values = selectedPeriods.Split( new[] { ',' } );

                    reportParameterInfo = reportViewer1.LocalReport.GetParameters();
                    reportParam = new ReportParameter[11];

                    for( int i = 0; i < 5; i++ )
                    {
                        if( values.Length > i )
                            reportParam[i] = new ReportParameter( reportParameterInfo[i].Name, values[i].Trim() );
                        else
                            reportParam[i] = new ReportParameter( reportParameterInfo[i].Name, "" );
                    }

                    // Company Name.
                    reportParam[5] = new ReportParameter( reportParameterInfo[5].Name, statementName );
                    // Slot 6 carries the term name instead of a company name.
                    reportParam[6] = new ReportParameter( reportParameterInfo[6].Name, cboTerm.Text );
                    
                    AppSettings app;

                    app = CSObject<AppSettings>.New();

                    // Show program name.
                    if( app.GetPRINTINGREPORTS_SHOW_PROG_NAME().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[7] = new ReportParameter( reportParameterInfo[7].Name, "Report created with " + Application.ProductName + " by " + Application.CompanyName + "\r\n http://www.vendor.example" );
                    else
                        reportParam[7] = new ReportParameter( reportParameterInfo[7].Name, "" );

                    // Custom caption text.
                    if( app.GetPRINTINGREPORTS_SHOW_CUST_CAPTION().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[8] = new ReportParameter( reportParameterInfo[8].Name, app.GetPRINTINGREPORTS_CUST_CAPTION_TEXT() );
                    else
                        reportParam[8] = new ReportParameter( reportParameterInfo[8].Name, "" );

                    // Page numbers.
                    if( app.GetPRINTINGREPORTS_SHOW_PG_NUMBERS().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[9] = new ReportParameter( reportParameterInfo[9].Name, "true" );
                    else
                        reportParam[9] = new ReportParameter( reportParameterInfo[9].Name, "" );

                    // Report date.
                    if( app.GetPRINTINGREPORTS_SHOW_REP_DATE().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[10] = new ReportParameter( reportParameterInfo[10].Name, "true" );
                    else
                        reportParam[10] = new ReportParameter( reportParameterInfo[10].Name, "" );

                    reportViewer1.LocalReport.SetParameters( reportParam );

                    BindingSource1.DataSource = list;
                }
                    // if the report is company financial comparison chart.
                else if( r.ID == 45 )
                {
                    // Same query and parameters as report 17, with a second dataset for the chart
                    // layout.
                    statementName = "Company Financial Comparison";

                    AddDataSource( "CSDataLib_QueryFinancialDataCompany_5_Period" );

                    ReportDataSource dataSource;

                    // The chart's second dataset is named CSDataLib_Term and is added after
                    // AddDataSource so that its Clear does not remove it.
                    dataSource = new ReportDataSource( "CSDataLib_Term", bindingSource2 );

                    // Add data.
                    reportViewer1.LocalReport.DataSources.Add( dataSource );

                    reportViewer1.LocalReport.ReportEmbeddedResource = "Reports.Reports.ReportCompanyComparisonChart.rdlc";

                    StatementData sdata = CSObject<StatementData>.New();
                    string selectedPeriods = GetSelectedItems( clbPeriod2, 5 );
                    string selectedCompanies = GetSelectedIDs( clbCompany, 5 );

                    List<StatementData.QueryFinancialDataCompany_5_Period> list = sdata.GetCompanyComparisonData( selectedCompanies, cboTerm.SelectedValue.ToInt(), selectedPeriods );

                    // Read after GetCompanyComparisonData on the same StatementData instance.
                    bindingSource2.DataSource = sdata.Terms;

                    // Split.
                    string[] values = selectedPeriods.Split( new[] { ',' } );

                    reportParameterInfo = reportViewer1.LocalReport.GetParameters();

                    reportParam = new ReportParameter[11];

                    for( int i = 0; i < 5; i++ )
                    {
                        if( values.Length > i )
                            reportParam[i] = new ReportParameter( reportParameterInfo[i].Name, values[i].Trim() );
                        else
                            reportParam[i] = new ReportParameter( reportParameterInfo[i].Name, "" );
                    }

                    // Company Name.
                    reportParam[5] = new ReportParameter( reportParameterInfo[5].Name, statementName );
                    reportParam[6] = new ReportParameter( reportParameterInfo[6].Name, cboTerm.Text );

                    AppSettings app;

                    app = CSObject<AppSettings>.New();

                    // Show program name.
                    if( app.GetPRINTINGREPORTS_SHOW_PROG_NAME().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[7] = new ReportParameter( reportParameterInfo[7].Name, "Report created with " + Application.ProductName + " by " + Application.CompanyName + "\r\n http://www.vendor.example" );
                    else
                        reportParam[7] = new ReportParameter( reportParameterInfo[7].Name, "" );

                    // Custom caption text.
                    if( app.GetPRINTINGREPORTS_SHOW_CUST_CAPTION().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[8] = new ReportParameter( reportParameterInfo[8].Name, app.GetPRINTINGREPORTS_CUST_CAPTION_TEXT() );
                    else
                        reportParam[8] = new ReportParameter( reportParameterInfo[8].Name, "" );

                    // Page numbers.
                    if( app.GetPRINTINGREPORTS_SHOW_PG_NUMBERS().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[9] = new ReportParameter( reportParameterInfo[9].Name, "true" );
                    else
                        reportParam[9] = new ReportParameter( reportParameterInfo[9].Name, "" );

                    // Report date.
                    if( app.GetPRINTINGREPORTS_SHOW_REP_DATE().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[10] = new ReportParameter( reportParameterInfo[10].Name, "true" );
                    else
                        reportParam[10] = new ReportParameter( reportParameterInfo[10].Name, "" );

                    reportViewer1.LocalReport.SetParameters( reportParam );

                    BindingSource1.DataSource = list;
                }
                    // if the report is company financial variance comparison.
                else if( r.ID == 18 )
                {
                    // For this variance layout, both the periods and the companies are capped at
                    // two.
                    statementName = "Company Variance Comparison";

                    AddDataSource( "CSDataLib_QueryFinancialDataCompany_2_Period_Variance" );

                    reportViewer1.LocalReport.ReportEmbeddedResource = "Reports.Reports.ReportCompanyComparisonVariance2Period.rdlc";

                    StatementData sdata = CSObject<StatementData>.New();
                    string selectedPeriods = GetSelectedItems( clbPeriod2, 2 );
                    string periodFields = sdata.GetPeriodFields(companyID, selectedPeriods);

                    string selectedCompanies = GetSelectedIDs( clbCompany, 2 );

                    // Takes the two company IDs, the term ID from cboTerm and the two period
                    // labels.
                    List<StatementData.QueryFinancialDataCompany_2_Period_Variance> list = sdata.GetCompanyComparisonVarianceData( selectedCompanies, cboTerm.SelectedValue.ToInt(), selectedPeriods );

                    // Split.
                    string[] values = selectedPeriods.Split( new[] { ',' } );

                    reportParameterInfo = reportViewer1.LocalReport.GetParameters();
                    reportParam = new ReportParameter[8];

                    for( int i = 0; i < 2; i++ )
                    {
                        if( values.Length > i )
                            reportParam[i] = new ReportParameter( reportParameterInfo[i].Name, values[i].Trim() );
                        else
                            reportParam[i] = new ReportParameter( reportParameterInfo[i].Name, "" );
                    }

                    // Company Name.
                    reportParam[2] = new ReportParameter( reportParameterInfo[2].Name, statementName );
                    // The term name fills the slot used for a company name in single-company
                    // layouts.
                    reportParam[3] = new ReportParameter( reportParameterInfo[3].Name, cboTerm.Text );

                    AppSettings app;

                    app = CSObject<AppSettings>.New();

                    // Show program name.
                    if( app.GetPRINTINGREPORTS_SHOW_PROG_NAME().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[4] = new ReportParameter( reportParameterInfo[4].Name, "Report created with " + Application.ProductName + " by " + Application.CompanyName + "\r\n http://www.vendor.example" );
                    else
                        reportParam[4] = new ReportParameter( reportParameterInfo[4].Name, "" );

                    // Custom caption text.
                    if( app.GetPRINTINGREPORTS_SHOW_CUST_CAPTION().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[5] = new ReportParameter( reportParameterInfo[5].Name, app.GetPRINTINGREPORTS_CUST_CAPTION_TEXT() );
                    else
                        reportParam[5] = new ReportParameter( reportParameterInfo[5].Name, "" );

                    // Page numbers.
                    if( app.GetPRINTINGREPORTS_SHOW_PG_NUMBERS().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[6] = new ReportParameter( reportParameterInfo[6].Name, "true" );
                    else
                        reportParam[6] = new ReportParameter( reportParameterInfo[6].Name, "" );

                    // Report date.
                    if( app.GetPRINTINGREPORTS_SHOW_REP_DATE().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[7] = new ReportParameter( reportParameterInfo[7].Name, "true" );
                    else
                        reportParam[7] = new ReportParameter( reportParameterInfo[7].Name, "" );

                    reportViewer1.LocalReport.SetParameters( reportParam );

                    BindingSource1.DataSource = list;
                }
            }
            else if( r.ParentReportID == 7 ) // if report is industry average comparison.
            {
                // These branches mirror the company ratio comparisons (40 as 15, 42 as 44, 41 as
                // 16). The difference is that true is passed as the last argument of
                // GetCompanyRatioResults.
                statementName = "Industry Average Comparison";

                // if report is industry average ratio comparison.
                if( r.ID == 40 )
                {
                    // The company ratio comparison title is used, since the layout is shared with
                    // report 15.
                    statementName = "Company Ratio Comparison";

                    AddDataSource( "CalcLib_QueryCompanyRatio_5_Period" );

                    reportViewer1.LocalReport.ReportEmbeddedResource = "Reports.Reports.ReportCompanyComparisonRatio.rdlc";

                    StatementData sdata = CSObject<StatementData>.New();
                    string selectedCompanies = GetSelectedIDs( clbCompany, 5 );
                    string selectedPeriods = GetSelectedItems( clbPeriod2, 5 );

                    CalcLib.Calc cdata = new CalcLib.Calc();
                    // The final true is the only change from report 15's call.
                    List<CalcLib.Calc.QueryCompanyRatio_5_Period> list = cdata.GetCompanyRatioResults( selectedCompanies, cboRatio.SelectedValue.ToInt(-1), selectedPeriods, true );

                    // Split.
                    string[] values = selectedPeriods.Split( new[] { ',' } );

                    reportParameterInfo = reportViewer1.LocalReport.GetParameters();
                    reportParam = new ReportParameter[11];

                    for( int i = 0; i < 5; i++ )
                    {
                        if( values.Length > i )
                            reportParam[i] = new ReportParameter( reportParameterInfo[i].Name, values[i].Trim() );
                        else
                            reportParam[i] = new ReportParameter( reportParameterInfo[i].Name, "" );
                    }

                    // Company Name.
                    reportParam[5] = new ReportParameter( reportParameterInfo[5].Name, statementName );
                    reportParam[6] = new ReportParameter( reportParameterInfo[6].Name, cboRatio.Text );

                    AppSettings app;

                    app = CSObject<AppSettings>.New();

                    // Show program name.
                    if( app.GetPRINTINGREPORTS_SHOW_PROG_NAME().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[7] = new ReportParameter( reportParameterInfo[7].Name, "Report created with " + Application.ProductName + " by " + Application.CompanyName + "\r\n http://www.vendor.example" );
                    else
                        reportParam[7] = new ReportParameter( reportParameterInfo[7].Name, "" );

                    // Custom caption text.
                    if( app.GetPRINTINGREPORTS_SHOW_CUST_CAPTION().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[8] = new ReportParameter( reportParameterInfo[8].Name, app.GetPRINTINGREPORTS_CUST_CAPTION_TEXT() );
                    else
                        reportParam[8] = new ReportParameter( reportParameterInfo[8].Name, "" );

                    // Page numbers.
                    if( app.GetPRINTINGREPORTS_SHOW_PG_NUMBERS().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[9] = new ReportParameter( reportParameterInfo[9].Name, "true" );
                    else
                        reportParam[9] = new ReportParameter( reportParameterInfo[9].Name, "" );

                    // Report date.
                    if( app.GetPRINTINGREPORTS_SHOW_REP_DATE().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[10] = new ReportParameter( reportParameterInfo[10].Name, "true" );
                    else
                        reportParam[10] = new ReportParameter( reportParameterInfo[10].Name, "" );

                    reportViewer1.LocalReport.SetParameters( reportParam );

                    BindingSource1.DataSource = list;
                }
                    // if report is industry average ratio chart.
                else if( r.ID == 42 )
                {
                    statementName = "Company Ratio Comparison";

                    AddDataSource( "CalcLib_QueryCompanyRatio_5_Period" );

                    ReportDataSource dataSource;

                    // Added after AddDataSource so that its Clear does not remove it.
                    dataSource = new ReportDataSource( "CalcLib_Transaction", bindingSource2 );

                    // Add data.
                    reportViewer1.LocalReport.DataSources.Add( dataSource );

                    reportViewer1.LocalReport.ReportEmbeddedResource = "Reports.Reports.ReportCompanyComparisonRatioChart.rdlc";

                    StatementData sdata = CSObject<StatementData>.New();
                    string selectedCompanies = GetSelectedIDs( clbCompany, 5 );
                    string selectedPeriods = GetSelectedItems( clbPeriod2, 5 );

                    CalcLib.Calc cdata = new CalcLib.Calc();
                    List<CalcLib.Calc.QueryCompanyRatio_5_Period> list = cdata.GetCompanyRatioResults( selectedCompanies, cboRatio.SelectedValue.ToInt(-1), selectedPeriods, true );

                    bindingSource2.DataSource = cdata.Transactions;

                    // Split.
                    string[] values = selectedPeriods.Split( new[] { ',' } );

                    reportParameterInfo = reportViewer1.LocalReport.GetParameters();

                    reportParam = new ReportParameter[11];

                    for( int i = 0; i < 5; i++ )
                    {
                        if( values.Length > i )
                            reportParam[i] = new ReportParameter( reportParameterInfo[i].Name, values[i].Trim() );
                        else
                            reportParam[i] = new ReportParameter( reportParameterInfo[i].Name, "" );
                    }

                    // Company Name.
                    reportParam[5] = new ReportParameter( reportParameterInfo[5].Name, statementName );
                    reportParam[6] = new ReportParameter( reportParameterInfo[6].Name, cboRatio.Text );

                    AppSettings app;

                    app = CSObject<AppSettings>.New();

                    // Show program name.
                    if( app.GetPRINTINGREPORTS_SHOW_PROG_NAME().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[7] = new ReportParameter( reportParameterInfo[7].Name, "Report created with " + Application.ProductName + " by " + Application.CompanyName + "\r\n http://www.vendor.example" );
                    else
                        reportParam[7] = new ReportParameter( reportParameterInfo[7].Name, "" );

                    // Custom caption text.
                    if( app.GetPRINTINGREPORTS_SHOW_CUST_CAPTION().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[8] = new ReportParameter( reportParameterInfo[8].Name, app.GetPRINTINGREPORTS_CUST_CAPTION_TEXT() );
                    else
                        reportParam[8] = new ReportParameter( reportParameterInfo[8].Name, "" );

                    // Page numbers.
                    if( app.GetPRINTINGREPORTS_SHOW_PG_NUMBERS().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[9] = new ReportParameter( reportParameterInfo[9].Name, "true" );
                    else
                        reportParam[9] = new ReportParameter( reportParameterInfo[9].Name, "" );

                    // Report date.
                    if( app.GetPRINTINGREPORTS_SHOW_REP_DATE().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[10] = new ReportParameter( reportParameterInfo[10].Name, "true" );
                    else
                        reportParam[10] = new ReportParameter( reportParameterInfo[10].Name, "" );

                    reportViewer1.LocalReport.SetParameters( reportParam );

                    BindingSource1.DataSource = list;
                }
                    // If report is industry average ratio variance comparison
                else if( r.ID == 41 )
                {
                    // Shares the two-period variance layout of report 16, with five companies and
                    // five periods still sent to the query.
                    statementName = "Company Ratio Variance Comparison";

                    AddDataSource( "CalcLib_QueryCompanyRatio_5_Period" );

                    reportViewer1.LocalReport.ReportEmbeddedResource = "Reports.Reports.ReportCompanyComparisonRatioVariance2Period.rdlc";

                    StatementData sdata = CSObject<StatementData>.New();
                    string selectedCompanies = GetSelectedIDs( clbCompany, 5 );
                    string selectedPeriods = GetSelectedItems( clbPeriod2, 5 );

                    CalcLib.Calc cdata = new CalcLib.Calc();
                    List<CalcLib.Calc.QueryCompanyRatio_5_Period> list = cdata.GetCompanyRatioResults( selectedCompanies, cboRatio.SelectedValue.ToInt(-1), selectedPeriods, true );

                    bindingSource2.DataSource = cdata.Transactions;

                    // Split.
                    string[] values = selectedPeriods.Split( new[] { ',' } );

                    reportParameterInfo = reportViewer1.LocalReport.GetParameters();
                    reportParam = new ReportParameter[8];

                    for( int i = 0; i < 2; i++ )
                    {
                        if( values.Length > i )
                            reportParam[i] = new ReportParameter( reportParameterInfo[i].Name, values[i].Trim() );
                        else
                            reportParam[i] = new ReportParameter( reportParameterInfo[i].Name, "" );
                    }

                    // Company Name.
                    reportParam[2] = new ReportParameter( reportParameterInfo[2].Name, statementName );
                    // The ratio name fills the company-name slot.
                    reportParam[3] = new ReportParameter( reportParameterInfo[3].Name, cboRatio.Text );

                    AppSettings app;

                    app = CSObject<AppSettings>.New();

                    // Show program name.
                    if( app.GetPRINTINGREPORTS_SHOW_PROG_NAME().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[4] = new ReportParameter( reportParameterInfo[4].Name, "Report created with " + Application.ProductName + " by " + Application.CompanyName + "\r\n http://www.vendor.example" );
                    else
                        reportParam[4] = new ReportParameter( reportParameterInfo[4].Name, "" );

                    // Custom caption text.
                    if( app.GetPRINTINGREPORTS_SHOW_CUST_CAPTION().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[5] = new ReportParameter( reportParameterInfo[5].Name, app.GetPRINTINGREPORTS_CUST_CAPTION_TEXT() );
                    else
                        reportParam[5] = new ReportParameter( reportParameterInfo[5].Name, "" );

                    // Page numbers.
                    if( app.GetPRINTINGREPORTS_SHOW_PG_NUMBERS().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[6] = new ReportParameter( reportParameterInfo[6].Name, "true" );
                    else
                        reportParam[6] = new ReportParameter( reportParameterInfo[6].Name, "" );

                    // Report date.
                    if( app.GetPRINTINGREPORTS_SHOW_REP_DATE().Equals( "Y", StringComparison.CurrentCultureIgnoreCase ) )
                        reportParam[7] = new ReportParameter( reportParameterInfo[7].Name, "true" );
                    else
                        reportParam[7] = new ReportParameter( reportParameterInfo[7].Name, "" );

                    reportViewer1.LocalReport.SetParameters( reportParam );

                    BindingSource1.DataSource = list;
                }
            }
            else
            {
                // Any parent ID not handled above falls through to the ReportTest01 layout. It is
                // bound to the terms GetFinancialTerms returns for a fixed table name, and no
                // parameters are set.
                AddDataSource( "CSDataLib_QueryFinancialTerm" );
                reportViewer1.LocalReport.ReportEmbeddedResource = "Reports.Reports.ReportTest01.rdlc";

                StatementData sdata = CSObject<StatementData>.New();

                List<StatementData.QueryFinancialTerm> list = sdata.GetFinancialTerms( "tblStatementData001" );

                // The single RefreshReport after the chain renders whichever branch ran, including
                // the statement branch, whose overload does not refresh on its own.
                BindingSource1.DataSource = list;
            }

            // Refresh.
            reportViewer1.RefreshReport();
        }

        #endregion
    }
}
