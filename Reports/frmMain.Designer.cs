namespace Reports
{
    partial class frmMain
    {
        private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer kryptonSplitContainer1;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer kryptonSplitContainer2;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup grpReportSelect;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnPreview;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup grpReportPreview;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup grpReportList;
        private System.Windows.Forms.TreeView tvReport;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblCompany;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox cboCompany;
        private System.Windows.Forms.BindingSource BindingSource1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckedListBox clbPeriods;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblFinancialTerms;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckedListBox clbFinancialTerms;
        private System.Windows.Forms.TabPage tabPage3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblRatios;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckedListBox clbRatios;
        private System.Windows.Forms.TabPage tabPage4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckedListBox clbCompany;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox cboTerm;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblRatio;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckedListBox clbPeriod2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox cboRatio;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblTerm;
        private System.Windows.Forms.BindingSource bindingSource2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblRatios2;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckedListBox clbRatios2;
        private System.Windows.Forms.HelpProvider helpProvider1;

        #region Windows Form Designer generated code

        /// <summary>
        ///     Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            this.kryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonSplitContainer1 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.grpReportList = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.tvReport = new System.Windows.Forms.TreeView();
            this.kryptonSplitContainer2 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.grpReportSelect = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lblRatios2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.clbRatios2 = new ComponentFactory.Krypton.Toolkit.KryptonCheckedListBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.clbPeriods = new ComponentFactory.Krypton.Toolkit.KryptonCheckedListBox();
            this.lblCompany = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.cboCompany = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.lblFinancialTerms = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.clbFinancialTerms = new ComponentFactory.Krypton.Toolkit.KryptonCheckedListBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.lblRatios = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.clbRatios = new ComponentFactory.Krypton.Toolkit.KryptonCheckedListBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.cboRatio = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.lblTerm = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.clbCompany = new ComponentFactory.Krypton.Toolkit.KryptonCheckedListBox();
            this.cboTerm = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.lblRatio = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.clbPeriod2 = new ComponentFactory.Krypton.Toolkit.KryptonCheckedListBox();
            this.btnPreview = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.grpReportPreview = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.BindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).BeginInit();
            this.kryptonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).BeginInit();
            this.kryptonSplitContainer1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).BeginInit();
            this.kryptonSplitContainer1.Panel2.SuspendLayout();
            this.kryptonSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpReportList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpReportList.Panel)).BeginInit();
            this.grpReportList.Panel.SuspendLayout();
            this.grpReportList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2.Panel1)).BeginInit();
            this.kryptonSplitContainer2.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2.Panel2)).BeginInit();
            this.kryptonSplitContainer2.Panel2.SuspendLayout();
            this.kryptonSplitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpReportSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpReportSelect.Panel)).BeginInit();
            this.grpReportSelect.Panel.SuspendLayout();
            this.grpReportSelect.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpReportPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpReportPreview.Panel)).BeginInit();
            this.grpReportPreview.Panel.SuspendLayout();
            this.grpReportPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonManager
            // 
            this.kryptonManager.GlobalPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.ProfessionalOffice2003;
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.Controls.Add(this.kryptonSplitContainer1);
            this.kryptonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.Size = new System.Drawing.Size(1041, 540);
            this.kryptonPanel.TabIndex = 0;
            // 
            // kryptonSplitContainer1
            // 
            this.kryptonSplitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.kryptonSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonSplitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.kryptonSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.kryptonSplitContainer1.Name = "kryptonSplitContainer1";
            // 
            // kryptonSplitContainer1.Panel1
            // 
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.grpReportList);
            // 
            // kryptonSplitContainer1.Panel2
            // 
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.kryptonSplitContainer2);
            this.kryptonSplitContainer1.SeparatorStyle = ComponentFactory.Krypton.Toolkit.SeparatorStyle.HighProfile;
            this.kryptonSplitContainer1.Size = new System.Drawing.Size(1041, 540);
            this.kryptonSplitContainer1.SplitterDistance = 244;
            this.kryptonSplitContainer1.TabIndex = 0;
            // 
            // grpReportList
            // 
            this.grpReportList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpReportList.Location = new System.Drawing.Point(0, 0);
            this.grpReportList.Name = "grpReportList";
            // 
            // grpReportList.Panel
            // 
            this.grpReportList.Panel.Controls.Add(this.tvReport);
            this.grpReportList.Size = new System.Drawing.Size(244, 540);
            this.grpReportList.TabIndex = 1;
            this.grpReportList.Text = "Select Report";
            this.grpReportList.ValuesPrimary.Description = "";
            this.grpReportList.ValuesPrimary.Heading = "Select Report";
            this.grpReportList.ValuesPrimary.Image = null;
            this.grpReportList.ValuesSecondary.Description = "";
            this.grpReportList.ValuesSecondary.Heading = "";
            this.grpReportList.ValuesSecondary.Image = null;
            // 
            // tvReport
            // 
            this.tvReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvReport.Location = new System.Drawing.Point(0, 0);
            this.tvReport.Name = "tvReport";
            this.tvReport.Size = new System.Drawing.Size(242, 505);
            this.tvReport.TabIndex = 0;
            this.tvReport.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvReport_AfterSelect);
            // 
            // kryptonSplitContainer2
            // 
            this.kryptonSplitContainer2.Cursor = System.Windows.Forms.Cursors.Default;
            this.kryptonSplitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonSplitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.kryptonSplitContainer2.Location = new System.Drawing.Point(0, 0);
            this.kryptonSplitContainer2.Name = "kryptonSplitContainer2";
            this.kryptonSplitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // kryptonSplitContainer2.Panel1
            // 
            this.kryptonSplitContainer2.Panel1.Controls.Add(this.grpReportSelect);
            // 
            // kryptonSplitContainer2.Panel2
            // 
            this.kryptonSplitContainer2.Panel2.Controls.Add(this.grpReportPreview);
            this.kryptonSplitContainer2.SeparatorStyle = ComponentFactory.Krypton.Toolkit.SeparatorStyle.HighProfile;
            this.kryptonSplitContainer2.Size = new System.Drawing.Size(792, 540);
            this.kryptonSplitContainer2.SplitterDistance = 240;
            this.kryptonSplitContainer2.TabIndex = 0;
            this.kryptonSplitContainer2.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.kryptonSplitContainer2_SplitterMoved);
            // 
            // grpReportSelect
            // 
            this.grpReportSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpReportSelect.HeaderVisibleSecondary = false;
            this.grpReportSelect.Location = new System.Drawing.Point(0, 0);
            this.grpReportSelect.Name = "grpReportSelect";
            // 
            // grpReportSelect.Panel
            // 
            this.grpReportSelect.Panel.Controls.Add(this.tabControl1);
            this.grpReportSelect.Panel.Controls.Add(this.btnPreview);
            this.grpReportSelect.Size = new System.Drawing.Size(792, 240);
            this.grpReportSelect.TabIndex = 1;
            this.grpReportSelect.Text = "Report Options";
            this.grpReportSelect.ValuesPrimary.Description = "";
            this.grpReportSelect.ValuesPrimary.Heading = "Report Options";
            this.grpReportSelect.ValuesPrimary.Image = null;
            this.grpReportSelect.ValuesSecondary.Description = "";
            this.grpReportSelect.ValuesSecondary.Heading = "";
            this.grpReportSelect.ValuesSecondary.Image = null;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Location = new System.Drawing.Point(12, -21);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(771, 189);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lblRatios2);
            this.tabPage1.Controls.Add(this.clbRatios2);
            this.tabPage1.Controls.Add(this.kryptonLabel1);
            this.tabPage1.Controls.Add(this.clbPeriods);
            this.tabPage1.Controls.Add(this.lblCompany);
            this.tabPage1.Controls.Add(this.cboCompany);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(763, 163);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // lblRatios2
            // 
            this.lblRatios2.Location = new System.Drawing.Point(387, 6);
            this.lblRatios2.Name = "lblRatios2";
            this.lblRatios2.Size = new System.Drawing.Size(99, 22);
            this.lblRatios2.TabIndex = 12;
            this.lblRatios2.Text = "Available Ratios:";
            this.lblRatios2.Values.ExtraText = "";
            this.lblRatios2.Values.Image = null;
            this.lblRatios2.Values.Text = "Available Ratios:";
            // 
            // clbRatios2
            // 
            this.clbRatios2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.clbRatios2.CheckOnClick = true;
            this.clbRatios2.Location = new System.Drawing.Point(387, 31);
            this.clbRatios2.Name = "clbRatios2";
            this.clbRatios2.Size = new System.Drawing.Size(246, 122);
            this.clbRatios2.TabIndex = 11;
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(229, 6);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(106, 22);
            this.kryptonLabel1.TabIndex = 7;
            this.kryptonLabel1.Text = "Available Periods:";
            this.kryptonLabel1.Values.ExtraText = "";
            this.kryptonLabel1.Values.Image = null;
            this.kryptonLabel1.Values.Text = "Available Periods:";
            // 
            // clbPeriods
            // 
            this.clbPeriods.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.clbPeriods.CheckOnClick = true;
            this.clbPeriods.Location = new System.Drawing.Point(229, 31);
            this.clbPeriods.Name = "clbPeriods";
            this.clbPeriods.Size = new System.Drawing.Size(135, 121);
            this.clbPeriods.TabIndex = 6;
            // 
            // lblCompany
            // 
            this.lblCompany.Location = new System.Drawing.Point(16, 6);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(65, 22);
            this.lblCompany.TabIndex = 5;
            this.lblCompany.Text = "Company:";
            this.lblCompany.Values.ExtraText = "";
            this.lblCompany.Values.Image = null;
            this.lblCompany.Values.Text = "Company:";
            // 
            // cboCompany
            // 
            this.cboCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCompany.DropDownWidth = 121;
            this.cboCompany.FormattingEnabled = false;
            this.cboCompany.Location = new System.Drawing.Point(16, 31);
            this.cboCompany.Name = "cboCompany";
            this.cboCompany.Size = new System.Drawing.Size(179, 21);
            this.cboCompany.TabIndex = 4;
            this.cboCompany.SelectedIndexChanged += new System.EventHandler(this.cboCompany_SelectedIndexChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.lblFinancialTerms);
            this.tabPage2.Controls.Add(this.clbFinancialTerms);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(763, 163);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // lblFinancialTerms
            // 
            this.lblFinancialTerms.Location = new System.Drawing.Point(3, 7);
            this.lblFinancialTerms.Name = "lblFinancialTerms";
            this.lblFinancialTerms.Size = new System.Drawing.Size(150, 22);
            this.lblFinancialTerms.TabIndex = 8;
            this.lblFinancialTerms.Text = "Available Financial Terms:";
            this.lblFinancialTerms.Values.ExtraText = "";
            this.lblFinancialTerms.Values.Image = null;
            this.lblFinancialTerms.Values.Text = "Available Financial Terms:";
            // 
            // clbFinancialTerms
            // 
            this.clbFinancialTerms.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.clbFinancialTerms.CheckOnClick = true;
            this.clbFinancialTerms.Location = new System.Drawing.Point(3, 32);
            this.clbFinancialTerms.Name = "clbFinancialTerms";
            this.clbFinancialTerms.Size = new System.Drawing.Size(267, 123);
            this.clbFinancialTerms.TabIndex = 7;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.lblRatios);
            this.tabPage3.Controls.Add(this.clbRatios);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(763, 163);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // lblRatios
            // 
            this.lblRatios.Location = new System.Drawing.Point(3, 7);
            this.lblRatios.Name = "lblRatios";
            this.lblRatios.Size = new System.Drawing.Size(99, 22);
            this.lblRatios.TabIndex = 10;
            this.lblRatios.Text = "Available Ratios:";
            this.lblRatios.Values.ExtraText = "";
            this.lblRatios.Values.Image = null;
            this.lblRatios.Values.Text = "Available Ratios:";
            // 
            // clbRatios
            // 
            this.clbRatios.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.clbRatios.CheckOnClick = true;
            this.clbRatios.Location = new System.Drawing.Point(3, 32);
            this.clbRatios.Name = "clbRatios";
            this.clbRatios.Size = new System.Drawing.Size(260, 127);
            this.clbRatios.TabIndex = 9;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.cboRatio);
            this.tabPage4.Controls.Add(this.lblTerm);
            this.tabPage4.Controls.Add(this.kryptonLabel6);
            this.tabPage4.Controls.Add(this.kryptonLabel5);
            this.tabPage4.Controls.Add(this.clbCompany);
            this.tabPage4.Controls.Add(this.cboTerm);
            this.tabPage4.Controls.Add(this.lblRatio);
            this.tabPage4.Controls.Add(this.clbPeriod2);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(763, 163);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // cboRatio
            // 
            this.cboRatio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRatio.DropDownWidth = 121;
            this.cboRatio.FormattingEnabled = false;
            this.cboRatio.Location = new System.Drawing.Point(12, 81);
            this.cboRatio.Name = "cboRatio";
            this.cboRatio.Size = new System.Drawing.Size(235, 21);
            this.cboRatio.TabIndex = 18;
            // 
            // lblTerm
            // 
            this.lblTerm.Location = new System.Drawing.Point(12, 3);
            this.lblTerm.Name = "lblTerm";
            this.lblTerm.Size = new System.Drawing.Size(97, 22);
            this.lblTerm.TabIndex = 17;
            this.lblTerm.Text = "Financial Terms:";
            this.lblTerm.Values.ExtraText = "";
            this.lblTerm.Values.Image = null;
            this.lblTerm.Values.Text = "Financial Terms:";
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.Location = new System.Drawing.Point(545, 4);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Size = new System.Drawing.Size(106, 22);
            this.kryptonLabel6.TabIndex = 16;
            this.kryptonLabel6.Text = "Available Periods:";
            this.kryptonLabel6.Values.ExtraText = "";
            this.kryptonLabel6.Values.Image = null;
            this.kryptonLabel6.Values.Text = "Available Periods:";
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new System.Drawing.Point(287, 4);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(74, 22);
            this.kryptonLabel5.TabIndex = 15;
            this.kryptonLabel5.Text = "Companies:";
            this.kryptonLabel5.Values.ExtraText = "";
            this.kryptonLabel5.Values.Image = null;
            this.kryptonLabel5.Values.Text = "Companies:";
            // 
            // clbCompany
            // 
            this.clbCompany.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.clbCompany.CheckOnClick = true;
            this.clbCompany.Location = new System.Drawing.Point(287, 29);
            this.clbCompany.Name = "clbCompany";
            this.clbCompany.Size = new System.Drawing.Size(237, 122);
            this.clbCompany.TabIndex = 14;
            this.clbCompany.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbCompany_ItemCheck);
            // 
            // cboTerm
            // 
            this.cboTerm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTerm.DropDownWidth = 121;
            this.cboTerm.FormattingEnabled = false;
            this.cboTerm.Location = new System.Drawing.Point(12, 28);
            this.cboTerm.Name = "cboTerm";
            this.cboTerm.Size = new System.Drawing.Size(235, 21);
            this.cboTerm.TabIndex = 13;
            this.cboTerm.SelectedValueChanged += new System.EventHandler(this.cboRatio_SelectedValueChanged);
            // 
            // lblRatio
            // 
            this.lblRatio.Location = new System.Drawing.Point(12, 56);
            this.lblRatio.Name = "lblRatio";
            this.lblRatio.Size = new System.Drawing.Size(47, 22);
            this.lblRatio.TabIndex = 12;
            this.lblRatio.Text = "Ratios:";
            this.lblRatio.Values.ExtraText = "";
            this.lblRatio.Values.Image = null;
            this.lblRatio.Values.Text = "Ratios:";
            // 
            // clbPeriod2
            // 
            this.clbPeriod2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.clbPeriod2.CheckOnClick = true;
            this.clbPeriod2.Location = new System.Drawing.Point(545, 29);
            this.clbPeriod2.Name = "clbPeriod2";
            this.clbPeriod2.Size = new System.Drawing.Size(203, 122);
            this.clbPeriod2.TabIndex = 11;
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPreview.Location = new System.Drawing.Point(12, 174);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(122, 25);
            this.btnPreview.TabIndex = 0;
            this.btnPreview.Text = "Preview Report";
            this.btnPreview.Values.ExtraText = "";
            this.btnPreview.Values.Image = null;
            this.btnPreview.Values.ImageStates.ImageCheckedNormal = null;
            this.btnPreview.Values.ImageStates.ImageCheckedPressed = null;
            this.btnPreview.Values.ImageStates.ImageCheckedTracking = null;
            this.btnPreview.Values.Text = "Preview Report";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // grpReportPreview
            // 
            this.grpReportPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpReportPreview.HeaderVisibleSecondary = false;
            this.grpReportPreview.Location = new System.Drawing.Point(0, 0);
            this.grpReportPreview.Name = "grpReportPreview";
            // 
            // grpReportPreview.Panel
            // 
            this.grpReportPreview.Panel.Controls.Add(this.reportViewer1);
            this.grpReportPreview.Size = new System.Drawing.Size(792, 295);
            this.grpReportPreview.TabIndex = 2;
            this.grpReportPreview.Text = "Report Preview";
            this.grpReportPreview.ValuesPrimary.Description = "";
            this.grpReportPreview.ValuesPrimary.Heading = "Report Preview";
            this.grpReportPreview.ValuesPrimary.Image = null;
            this.grpReportPreview.ValuesSecondary.Description = "";
            this.grpReportPreview.ValuesSecondary.Heading = "";
            this.grpReportPreview.ValuesSecondary.Image = null;
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "Reports.Reports.ReportFinancialStatement.rdlc";
            this.reportViewer1.Location = new System.Drawing.Point(0, 0);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new System.Drawing.Size(790, 265);
            this.reportViewer1.TabIndex = 0;
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "vihelp.chm";
            // 
            // BindingSource1
            // 
            this.BindingSource1.DataSource = typeof(CSDataLib.StatementData.QueryFinancialData_2_Period_Variance);
            // 
            // bindingSource2
            // 
            this.bindingSource2.DataSource = typeof(CalcLib.Calc.Transaction);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1041, 540);
            this.Controls.Add(this.kryptonPanel);
            this.HelpButton = true;
            this.helpProvider1.SetHelpKeyword(this, "HTML\\workspace_reporting_and_printing.html");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.helpProvider1.SetShowHelp(this, true);
            this.Text = "View Reports";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).EndInit();
            this.kryptonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).EndInit();
            this.kryptonSplitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).EndInit();
            this.kryptonSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).EndInit();
            this.kryptonSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpReportList.Panel)).EndInit();
            this.grpReportList.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpReportList)).EndInit();
            this.grpReportList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2.Panel1)).EndInit();
            this.kryptonSplitContainer2.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2.Panel2)).EndInit();
            this.kryptonSplitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2)).EndInit();
            this.kryptonSplitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpReportSelect.Panel)).EndInit();
            this.grpReportSelect.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpReportSelect)).EndInit();
            this.grpReportSelect.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpReportPreview.Panel)).EndInit();
            this.grpReportPreview.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpReportPreview)).EndInit();
            this.grpReportPreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
