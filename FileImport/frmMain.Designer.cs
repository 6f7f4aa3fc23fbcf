namespace FileImport
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            this.kryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.btnBack = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnNext = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnFinish = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.grpFileSelection = new System.Windows.Forms.GroupBox();
            this.btnBrowse = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.txtFile = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblType = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblFileTypeLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.ddlWorkSheet = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.lblWorksheet = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.grpCompany = new System.Windows.Forms.GroupBox();
            this.ddlCompany = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.dgData = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.grpFileInfo = new System.Windows.Forms.GroupBox();
            this.lblFileLocationPage2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblFileTypePage2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.chkIsFirstRowColumnHeaders = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.btnAutoPopulate = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.grpMapValues = new System.Windows.Forms.GroupBox();
            this.lblFileLocationPage3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblFileTypePage3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel9 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel10 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.dgMapValues = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).BeginInit();
            this.kryptonPanel.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.grpFileSelection.SuspendLayout();
            this.grpCompany.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
            this.grpFileInfo.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.grpMapValues.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMapValues)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonManager
            // 
            this.kryptonManager.GlobalPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.ProfessionalOffice2003;
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.Controls.Add(this.btnBack);
            this.kryptonPanel.Controls.Add(this.btnNext);
            this.kryptonPanel.Controls.Add(this.btnFinish);
            this.kryptonPanel.Controls.Add(this.btnCancel);
            this.kryptonPanel.Controls.Add(this.tabControl1);
            this.kryptonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.Size = new System.Drawing.Size(871, 543);
            this.kryptonPanel.TabIndex = 0;
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.Enabled = false;
            this.btnBack.Location = new System.Drawing.Point(462, 506);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(90, 25);
            this.btnBack.TabIndex = 4;
            this.btnBack.Text = "<  Back";
            this.btnBack.Values.ExtraText = "";
            this.btnBack.Values.Image = null;
            this.btnBack.Values.ImageStates.ImageCheckedNormal = null;
            this.btnBack.Values.ImageStates.ImageCheckedPressed = null;
            this.btnBack.Values.ImageStates.ImageCheckedTracking = null;
            this.btnBack.Values.Text = "<  Back";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.Enabled = false;
            this.btnNext.Location = new System.Drawing.Point(558, 506);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(90, 25);
            this.btnNext.TabIndex = 3;
            this.btnNext.Text = "Next  >";
            this.btnNext.Values.ExtraText = "";
            this.btnNext.Values.Image = null;
            this.btnNext.Values.ImageStates.ImageCheckedNormal = null;
            this.btnNext.Values.ImageStates.ImageCheckedPressed = null;
            this.btnNext.Values.ImageStates.ImageCheckedTracking = null;
            this.btnNext.Values.Text = "Next  >";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnFinish
            // 
            this.btnFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFinish.Enabled = false;
            this.btnFinish.Location = new System.Drawing.Point(678, 506);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(90, 25);
            this.btnFinish.TabIndex = 2;
            this.btnFinish.Text = "Finish";
            this.btnFinish.Values.ExtraText = "";
            this.btnFinish.Values.Image = null;
            this.btnFinish.Values.ImageStates.ImageCheckedNormal = null;
            this.btnFinish.Values.ImageStates.ImageCheckedPressed = null;
            this.btnFinish.Values.ImageStates.ImageCheckedTracking = null;
            this.btnFinish.Values.Text = "Finish";
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(774, 506);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 25);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Values.ExtraText = "";
            this.btnCancel.Values.Image = null;
            this.btnCancel.Values.ImageStates.ImageCheckedNormal = null;
            this.btnCancel.Values.ImageStates.ImageCheckedPressed = null;
            this.btnCancel.Values.ImageStates.ImageCheckedTracking = null;
            this.btnCancel.Values.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(12, -21);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(856, 509);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.kryptonLabel5);
            this.tabPage1.Controls.Add(this.grpFileSelection);
            this.tabPage1.Controls.Add(this.grpCompany);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(848, 483);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new System.Drawing.Point(27, 16);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(356, 18);
            this.kryptonLabel5.StateCommon.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel5.TabIndex = 2;
            this.kryptonLabel5.Text = "Step 1:  Select a company, select a file, and click  the Next button.";
            this.kryptonLabel5.Values.ExtraText = "";
            this.kryptonLabel5.Values.Image = null;
            this.kryptonLabel5.Values.Text = "Step 1:  Select a company, select a file, and click  the Next button.";
            // 
            // grpFileSelection
            // 
            this.grpFileSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpFileSelection.Controls.Add(this.btnBrowse);
            this.grpFileSelection.Controls.Add(this.txtFile);
            this.grpFileSelection.Controls.Add(this.kryptonLabel4);
            this.grpFileSelection.Controls.Add(this.lblType);
            this.grpFileSelection.Controls.Add(this.lblFileTypeLabel);
            this.grpFileSelection.Controls.Add(this.ddlWorkSheet);
            this.grpFileSelection.Controls.Add(this.lblWorksheet);
            this.grpFileSelection.Location = new System.Drawing.Point(27, 176);
            this.grpFileSelection.Name = "grpFileSelection";
            this.grpFileSelection.Size = new System.Drawing.Size(804, 279);
            this.grpFileSelection.TabIndex = 1;
            this.grpFileSelection.TabStop = false;
            this.grpFileSelection.Text = "File Selection:";
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowse.Location = new System.Drawing.Point(684, 54);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(108, 24);
            this.btnBrowse.TabIndex = 8;
            this.btnBrowse.Text = "Select File";
            this.btnBrowse.Values.ExtraText = "";
            this.btnBrowse.Values.Image = null;
            this.btnBrowse.Values.ImageStates.ImageCheckedNormal = null;
            this.btnBrowse.Values.ImageStates.ImageCheckedPressed = null;
            this.btnBrowse.Values.ImageStates.ImageCheckedTracking = null;
            this.btnBrowse.Values.Text = "Select File";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // txtFile
            // 
            this.txtFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFile.Location = new System.Drawing.Point(140, 56);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(538, 20);
            this.txtFile.TabIndex = 7;
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(20, 58);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(82, 22);
            this.kryptonLabel4.TabIndex = 6;
            this.kryptonLabel4.Text = "File Location:";
            this.kryptonLabel4.Values.ExtraText = "";
            this.kryptonLabel4.Values.Image = null;
            this.kryptonLabel4.Values.Text = "File Location:";
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(140, 114);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(6, 4);
            this.lblType.TabIndex = 5;
            this.lblType.Values.ExtraText = "";
            this.lblType.Values.Image = null;
            this.lblType.Values.Text = "";
            // 
            // lblFileTypeLabel
            // 
            this.lblFileTypeLabel.Location = new System.Drawing.Point(20, 114);
            this.lblFileTypeLabel.Name = "lblFileTypeLabel";
            this.lblFileTypeLabel.Size = new System.Drawing.Size(76, 22);
            this.lblFileTypeLabel.TabIndex = 4;
            this.lblFileTypeLabel.Text = "Type of File:";
            this.lblFileTypeLabel.Values.ExtraText = "";
            this.lblFileTypeLabel.Values.Image = null;
            this.lblFileTypeLabel.Values.Text = "Type of File:";
            this.lblFileTypeLabel.Visible = false;
            // 
            // ddlWorkSheet
            // 
            this.ddlWorkSheet.DropDownWidth = 121;
            this.ddlWorkSheet.FormattingEnabled = false;
            this.ddlWorkSheet.Location = new System.Drawing.Point(140, 163);
            this.ddlWorkSheet.Name = "ddlWorkSheet";
            this.ddlWorkSheet.Size = new System.Drawing.Size(216, 21);
            this.ddlWorkSheet.TabIndex = 3;
            this.ddlWorkSheet.Visible = false;
            this.ddlWorkSheet.SelectedIndexChanged += new System.EventHandler(this.ddlWorkSheet_SelectedIndexChanged);
            // 
            // lblWorksheet
            // 
            this.lblWorksheet.Location = new System.Drawing.Point(20, 165);
            this.lblWorksheet.Name = "lblWorksheet";
            this.lblWorksheet.Size = new System.Drawing.Size(108, 22);
            this.lblWorksheet.TabIndex = 2;
            this.lblWorksheet.Text = "Worksheet Name:";
            this.lblWorksheet.Values.ExtraText = "";
            this.lblWorksheet.Values.Image = null;
            this.lblWorksheet.Values.Text = "Worksheet Name:";
            this.lblWorksheet.Visible = false;
            // 
            // grpCompany
            // 
            this.grpCompany.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpCompany.Controls.Add(this.ddlCompany);
            this.grpCompany.Controls.Add(this.kryptonLabel1);
            this.grpCompany.Location = new System.Drawing.Point(27, 52);
            this.grpCompany.Name = "grpCompany";
            this.grpCompany.Size = new System.Drawing.Size(804, 110);
            this.grpCompany.TabIndex = 0;
            this.grpCompany.TabStop = false;
            this.grpCompany.Text = "Company Information:";
            // 
            // ddlCompany
            // 
            this.ddlCompany.DropDownWidth = 121;
            this.ddlCompany.FormattingEnabled = false;
            this.ddlCompany.Location = new System.Drawing.Point(140, 35);
            this.ddlCompany.Name = "ddlCompany";
            this.ddlCompany.Size = new System.Drawing.Size(347, 21);
            this.ddlCompany.TabIndex = 1;
            this.ddlCompany.SelectedIndexChanged += new System.EventHandler(this.ddlCompany_SelectedIndexChanged);
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(20, 35);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(123, 22);
            this.kryptonLabel1.TabIndex = 0;
            this.kryptonLabel1.Text = "Company (Portfolio):";
            this.kryptonLabel1.Values.ExtraText = "";
            this.kryptonLabel1.Values.Image = null;
            this.kryptonLabel1.Values.Text = "Company (Portfolio):";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.kryptonLabel3);
            this.tabPage2.Controls.Add(this.dgData);
            this.tabPage2.Controls.Add(this.grpFileInfo);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(848, 483);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(27, 16);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(286, 18);
            this.kryptonLabel3.StateCommon.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel3.TabIndex = 3;
            this.kryptonLabel3.Text = "Step 2:  Select and Assign Periods Found in the File.";
            this.kryptonLabel3.Values.ExtraText = "";
            this.kryptonLabel3.Values.Image = null;
            this.kryptonLabel3.Values.Text = "Step 2:  Select and Assign Periods Found in the File.";
            // 
            // dgData
            // 
            this.dgData.AllowUserToAddRows = false;
            this.dgData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgData.Location = new System.Drawing.Point(27, 140);
            this.dgData.Name = "dgData";
            this.dgData.RowHeadersVisible = false;
            this.dgData.Size = new System.Drawing.Size(805, 306);
            this.dgData.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundList;
            this.dgData.TabIndex = 1;
            this.dgData.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgData_ColumnHeaderMouseClick);
            this.dgData.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgData_CellContentClick);
            // 
            // grpFileInfo
            // 
            this.grpFileInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpFileInfo.Controls.Add(this.lblFileLocationPage2);
            this.grpFileInfo.Controls.Add(this.lblFileTypePage2);
            this.grpFileInfo.Controls.Add(this.kryptonLabel6);
            this.grpFileInfo.Controls.Add(this.kryptonLabel2);
            this.grpFileInfo.Controls.Add(this.chkIsFirstRowColumnHeaders);
            this.grpFileInfo.Location = new System.Drawing.Point(27, 52);
            this.grpFileInfo.Name = "grpFileInfo";
            this.grpFileInfo.Size = new System.Drawing.Size(805, 82);
            this.grpFileInfo.TabIndex = 0;
            this.grpFileInfo.TabStop = false;
            this.grpFileInfo.Text = "File Information:";
            // 
            // lblFileLocationPage2
            // 
            this.lblFileLocationPage2.Location = new System.Drawing.Point(104, 43);
            this.lblFileLocationPage2.Name = "lblFileLocationPage2";
            this.lblFileLocationPage2.Size = new System.Drawing.Size(57, 22);
            this.lblFileLocationPage2.TabIndex = 4;
            this.lblFileLocationPage2.Text = "Location";
            this.lblFileLocationPage2.Values.ExtraText = "";
            this.lblFileLocationPage2.Values.Image = null;
            this.lblFileLocationPage2.Values.Text = "Location";
            // 
            // lblFileTypePage2
            // 
            this.lblFileTypePage2.Location = new System.Drawing.Point(104, 19);
            this.lblFileTypePage2.Name = "lblFileTypePage2";
            this.lblFileTypePage2.Size = new System.Drawing.Size(59, 22);
            this.lblFileTypePage2.TabIndex = 3;
            this.lblFileTypePage2.Text = "File Type";
            this.lblFileTypePage2.Values.ExtraText = "";
            this.lblFileTypePage2.Values.Image = null;
            this.lblFileTypePage2.Values.Text = "File Type";
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.Location = new System.Drawing.Point(17, 43);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Size = new System.Drawing.Size(82, 22);
            this.kryptonLabel6.TabIndex = 2;
            this.kryptonLabel6.Text = "File Location:";
            this.kryptonLabel6.Values.ExtraText = "";
            this.kryptonLabel6.Values.Image = null;
            this.kryptonLabel6.Values.Text = "File Location:";
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(17, 18);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(76, 22);
            this.kryptonLabel2.TabIndex = 1;
            this.kryptonLabel2.Text = "Type of File:";
            this.kryptonLabel2.Values.ExtraText = "";
            this.kryptonLabel2.Values.Image = null;
            this.kryptonLabel2.Values.Text = "Type of File:";
            // 
            // chkIsFirstRowColumnHeaders
            // 
            this.chkIsFirstRowColumnHeaders.Location = new System.Drawing.Point(312, 19);
            this.chkIsFirstRowColumnHeaders.Name = "chkIsFirstRowColumnHeaders";
            this.chkIsFirstRowColumnHeaders.Size = new System.Drawing.Size(231, 22);
            this.chkIsFirstRowColumnHeaders.TabIndex = 0;
            this.chkIsFirstRowColumnHeaders.Text = "The first row contains column headers";
            this.chkIsFirstRowColumnHeaders.Values.ExtraText = "";
            this.chkIsFirstRowColumnHeaders.Values.Image = null;
            this.chkIsFirstRowColumnHeaders.Values.Text = "The first row contains column headers";
            this.chkIsFirstRowColumnHeaders.CheckedChanged += new System.EventHandler(this.chkIsFirstRowColumnHeaders_CheckedChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.kryptonLabel7);
            this.tabPage3.Controls.Add(this.btnAutoPopulate);
            this.tabPage3.Controls.Add(this.grpMapValues);
            this.tabPage3.Controls.Add(this.dgMapValues);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(848, 483);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // kryptonLabel7
            // 
            this.kryptonLabel7.Location = new System.Drawing.Point(27, 16);
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Size = new System.Drawing.Size(292, 18);
            this.kryptonLabel7.StateCommon.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel7.TabIndex = 4;
            this.kryptonLabel7.Text = "Step 3:  Map Categories to Value Investor Categories.";
            this.kryptonLabel7.Values.ExtraText = "";
            this.kryptonLabel7.Values.Image = null;
            this.kryptonLabel7.Values.Text = "Step 3:  Map Categories to Value Investor Categories.";
            // 
            // btnAutoPopulate
            // 
            this.btnAutoPopulate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAutoPopulate.Location = new System.Drawing.Point(638, 140);
            this.btnAutoPopulate.Name = "btnAutoPopulate";
            this.btnAutoPopulate.Size = new System.Drawing.Size(72, 25);
            this.btnAutoPopulate.TabIndex = 2;
            this.btnAutoPopulate.Text = "Populate";
            this.btnAutoPopulate.Values.ExtraText = "";
            this.btnAutoPopulate.Values.Image = null;
            this.btnAutoPopulate.Values.ImageStates.ImageCheckedNormal = null;
            this.btnAutoPopulate.Values.ImageStates.ImageCheckedPressed = null;
            this.btnAutoPopulate.Values.ImageStates.ImageCheckedTracking = null;
            this.btnAutoPopulate.Values.Text = "Populate";
            this.btnAutoPopulate.Click += new System.EventHandler(this.btnAutoPopulate_Click);
            // 
            // grpMapValues
            // 
            this.grpMapValues.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpMapValues.Controls.Add(this.lblFileLocationPage3);
            this.grpMapValues.Controls.Add(this.lblFileTypePage3);
            this.grpMapValues.Controls.Add(this.kryptonLabel9);
            this.grpMapValues.Controls.Add(this.kryptonLabel10);
            this.grpMapValues.Location = new System.Drawing.Point(27, 52);
            this.grpMapValues.Name = "grpMapValues";
            this.grpMapValues.Size = new System.Drawing.Size(805, 82);
            this.grpMapValues.TabIndex = 1;
            this.grpMapValues.TabStop = false;
            this.grpMapValues.Text = "File Information:";
            // 
            // lblFileLocationPage3
            // 
            this.lblFileLocationPage3.Location = new System.Drawing.Point(104, 43);
            this.lblFileLocationPage3.Name = "lblFileLocationPage3";
            this.lblFileLocationPage3.Size = new System.Drawing.Size(57, 22);
            this.lblFileLocationPage3.TabIndex = 8;
            this.lblFileLocationPage3.Text = "Location";
            this.lblFileLocationPage3.Values.ExtraText = "";
            this.lblFileLocationPage3.Values.Image = null;
            this.lblFileLocationPage3.Values.Text = "Location";
            // 
            // lblFileTypePage3
            // 
            this.lblFileTypePage3.Location = new System.Drawing.Point(104, 19);
            this.lblFileTypePage3.Name = "lblFileTypePage3";
            this.lblFileTypePage3.Size = new System.Drawing.Size(59, 22);
            this.lblFileTypePage3.TabIndex = 7;
            this.lblFileTypePage3.Text = "File Type";
            this.lblFileTypePage3.Values.ExtraText = "";
            this.lblFileTypePage3.Values.Image = null;
            this.lblFileTypePage3.Values.Text = "File Type";
            // 
            // kryptonLabel9
            // 
            this.kryptonLabel9.Location = new System.Drawing.Point(17, 43);
            this.kryptonLabel9.Name = "kryptonLabel9";
            this.kryptonLabel9.Size = new System.Drawing.Size(82, 22);
            this.kryptonLabel9.TabIndex = 6;
            this.kryptonLabel9.Text = "File Location:";
            this.kryptonLabel9.Values.ExtraText = "";
            this.kryptonLabel9.Values.Image = null;
            this.kryptonLabel9.Values.Text = "File Location:";
            // 
            // kryptonLabel10
            // 
            this.kryptonLabel10.Location = new System.Drawing.Point(17, 18);
            this.kryptonLabel10.Name = "kryptonLabel10";
            this.kryptonLabel10.Size = new System.Drawing.Size(76, 22);
            this.kryptonLabel10.TabIndex = 5;
            this.kryptonLabel10.Text = "Type of File:";
            this.kryptonLabel10.Values.ExtraText = "";
            this.kryptonLabel10.Values.Image = null;
            this.kryptonLabel10.Values.Text = "Type of File:";
            // 
            // dgMapValues
            // 
            this.dgMapValues.AllowUserToAddRows = false;
            this.dgMapValues.AllowUserToDeleteRows = false;
            this.dgMapValues.AllowUserToResizeColumns = false;
            this.dgMapValues.AllowUserToResizeRows = false;
            this.dgMapValues.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgMapValues.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgMapValues.Location = new System.Drawing.Point(27, 140);
            this.dgMapValues.Name = "dgMapValues";
            this.dgMapValues.RowHeadersVisible = false;
            this.dgMapValues.Size = new System.Drawing.Size(597, 295);
            this.dgMapValues.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundList;
            this.dgMapValues.TabIndex = 0;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "vihelp.chm";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(871, 543);
            this.Controls.Add(this.kryptonPanel);
            this.HelpButton = true;
            this.helpProvider1.SetHelpKeyword(this, "HTML\\screen_import_local_file.html");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.helpProvider1.SetShowHelp(this, true);
            this.Text = "Import File";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).EndInit();
            this.kryptonPanel.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.grpFileSelection.ResumeLayout(false);
            this.grpFileSelection.PerformLayout();
            this.grpCompany.ResumeLayout(false);
            this.grpCompany.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            this.grpFileInfo.ResumeLayout(false);
            this.grpFileInfo.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.grpMapValues.ResumeLayout(false);
            this.grpMapValues.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMapValues)).EndInit();
            this.ResumeLayout(false);
        }

        private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnCancel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnBack;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnNext;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnFinish;
        private System.Windows.Forms.GroupBox grpFileSelection;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox ddlWorkSheet;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblWorksheet;
        private System.Windows.Forms.GroupBox grpCompany;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox ddlCompany;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnBrowse;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtFile;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblType;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblFileTypeLabel;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.GroupBox grpFileInfo;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkIsFirstRowColumnHeaders;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dgData;
        private System.Windows.Forms.GroupBox grpMapValues;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dgMapValues;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblFileLocationPage2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblFileTypePage2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblFileLocationPage3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblFileTypePage3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel9;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel10;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnAutoPopulate;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel7;
        private System.Windows.Forms.HelpProvider helpProvider1;
    }
}
