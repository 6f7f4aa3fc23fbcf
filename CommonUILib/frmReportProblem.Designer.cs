namespace CommonUILib
{
	partial class frmReportProblem
	{
		private System.ComponentModel.IContainer components;
		private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager;
		private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel;
		private ComponentFactory.Krypton.Toolkit.KryptonButton btnSubmitError;
		private ComponentFactory.Krypton.Toolkit.KryptonButton btnClose;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label lblTitleMessage;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox grpMain;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel lblErrorTitle;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkHideScreen;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel lblEmail;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtEmail;
		private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkShowDetails;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel lblErrorMessage;
		private ComponentFactory.Krypton.Toolkit.KryptonPanel pnlDetails;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel lblErrorToSubmit;
		private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkHideDetails;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel lblSubmitStatus;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReportProblem));
			this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
			this.kryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.lblSubmitStatus = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.grpMain = new System.Windows.Forms.GroupBox();
			this.pnlDetails = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.lblErrorToSubmit = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.lnkHideDetails = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
			this.chkHideScreen = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.lnkShowDetails = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
			this.lblEmail = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.txtEmail = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.lblErrorTitle = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.lblErrorMessage = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.lblTitleMessage = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.btnSubmitError = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.btnClose = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).BeginInit();
			this.kryptonPanel.SuspendLayout();
			this.grpMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pnlDetails)).BeginInit();
			this.pnlDetails.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// kryptonManager
			// 
			this.kryptonManager.GlobalPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.Office2007Silver;
			// 
			// kryptonPanel
			// 
			this.kryptonPanel.Controls.Add(this.lblSubmitStatus);
			this.kryptonPanel.Controls.Add(this.grpMain);
			this.kryptonPanel.Controls.Add(this.lblTitleMessage);
			this.kryptonPanel.Controls.Add(this.label1);
			this.kryptonPanel.Controls.Add(this.pictureBox1);
			this.kryptonPanel.Controls.Add(this.btnSubmitError);
			this.kryptonPanel.Controls.Add(this.btnClose);
			this.kryptonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kryptonPanel.Location = new System.Drawing.Point(0, 0);
			this.kryptonPanel.Name = "kryptonPanel";
			this.kryptonPanel.Size = new System.Drawing.Size(568, 357);
			this.kryptonPanel.TabIndex = 0;
			// 
			// lblSubmitStatus
			// 
			this.lblSubmitStatus.Location = new System.Drawing.Point(12, 326);
			this.lblSubmitStatus.Name = "lblSubmitStatus";
			this.lblSubmitStatus.Size = new System.Drawing.Size(6, 2);
			this.lblSubmitStatus.TabIndex = 22;
			this.lblSubmitStatus.Values.ExtraText = "";
			this.lblSubmitStatus.Values.Image = null;
			this.lblSubmitStatus.Values.Text = "";
			this.lblSubmitStatus.Visible = false;
			// 
			// grpMain
			// 
			this.grpMain.BackColor = System.Drawing.Color.Transparent;
			this.grpMain.Controls.Add(this.pnlDetails);
			this.grpMain.Controls.Add(this.chkHideScreen);
			this.grpMain.Controls.Add(this.lnkShowDetails);
			this.grpMain.Controls.Add(this.lblEmail);
			this.grpMain.Controls.Add(this.txtEmail);
			this.grpMain.Controls.Add(this.lblErrorTitle);
			this.grpMain.Controls.Add(this.lblErrorMessage);
			this.grpMain.Location = new System.Drawing.Point(12, 65);
			this.grpMain.Name = "grpMain";
			this.grpMain.Size = new System.Drawing.Size(541, 249);
			this.grpMain.TabIndex = 21;
			this.grpMain.TabStop = false;
			this.grpMain.Text = "Details";
			// 
			// pnlDetails
			// 
			this.pnlDetails.Controls.Add(this.lblErrorToSubmit);
			this.pnlDetails.Controls.Add(this.lnkHideDetails);
			this.pnlDetails.Location = new System.Drawing.Point(1, 13);
			this.pnlDetails.Name = "pnlDetails";
			this.pnlDetails.Size = new System.Drawing.Size(523, 196);
			this.pnlDetails.TabIndex = 23;
			this.pnlDetails.Visible = false;
			// 
			// lblErrorToSubmit
			// 
			this.lblErrorToSubmit.AutoSize = false;
			this.lblErrorToSubmit.Location = new System.Drawing.Point(25, 30);
			this.lblErrorToSubmit.Name = "lblErrorToSubmit";
			this.lblErrorToSubmit.Size = new System.Drawing.Size(495, 138);
			this.lblErrorToSubmit.StateCommon.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
			this.lblErrorToSubmit.TabIndex = 24;
			this.lblErrorToSubmit.Text = "Error Details";
			this.lblErrorToSubmit.Values.ExtraText = "";
			this.lblErrorToSubmit.Values.Image = null;
			this.lblErrorToSubmit.Values.Text = "Error Details";
			// 
			// lnkHideDetails
			// 
			this.lnkHideDetails.Location = new System.Drawing.Point(415, 177);
			this.lnkHideDetails.Name = "lnkHideDetails";
			this.lnkHideDetails.Size = new System.Drawing.Size(70, 19);
			this.lnkHideDetails.TabIndex = 23;
			this.lnkHideDetails.Text = "Hide Details";
			this.lnkHideDetails.Values.ExtraText = "";
			this.lnkHideDetails.Values.Image = null;
			this.lnkHideDetails.Values.Text = "Hide Details";
			this.lnkHideDetails.LinkClicked += new System.EventHandler(this.lnkHideDetails_LinkClicked);
			// 
			// chkHideScreen
			// 
			this.chkHideScreen.Location = new System.Drawing.Point(322, 221);
			this.chkHideScreen.Name = "chkHideScreen";
			this.chkHideScreen.Size = new System.Drawing.Size(210, 19);
			this.chkHideScreen.TabIndex = 22;
			this.chkHideScreen.Text = "Do not show this screen in the future.";
			this.chkHideScreen.Values.ExtraText = "";
			this.chkHideScreen.Values.Image = null;
			this.chkHideScreen.Values.Text = "Do not show this screen in the future.";
			// 
			// lnkShowDetails
			// 
			this.lnkShowDetails.Location = new System.Drawing.Point(416, 190);
			this.lnkShowDetails.Name = "lnkShowDetails";
			this.lnkShowDetails.Size = new System.Drawing.Size(102, 19);
			this.lnkShowDetails.TabIndex = 23;
			this.lnkShowDetails.Text = "Show Error Details";
			this.lnkShowDetails.Values.ExtraText = "";
			this.lnkShowDetails.Values.Image = null;
			this.lnkShowDetails.Values.Text = "Show Error Details";
			this.lnkShowDetails.LinkClicked += new System.EventHandler(this.lnkShowDetails_LinkClicked);
			// 
			// lblEmail
			// 
			this.lblEmail.Location = new System.Drawing.Point(6, 221);
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.Size = new System.Drawing.Size(91, 19);
			this.lblEmail.TabIndex = 21;
			this.lblEmail.Text = "Email (optional):";
			this.lblEmail.Values.ExtraText = "";
			this.lblEmail.Values.Image = null;
			this.lblEmail.Values.Text = "Email (optional):";
			// 
			// txtEmail
			// 
			this.txtEmail.Location = new System.Drawing.Point(105, 221);
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.Size = new System.Drawing.Size(192, 22);
			this.txtEmail.TabIndex = 20;
			// 
			// lblErrorTitle
			// 
			this.lblErrorTitle.Location = new System.Drawing.Point(6, 19);
			this.lblErrorTitle.Name = "lblErrorTitle";
			this.lblErrorTitle.Size = new System.Drawing.Size(86, 16);
			this.lblErrorTitle.StateCommon.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblErrorTitle.TabIndex = 19;
			this.lblErrorTitle.Text = "The error was:";
			this.lblErrorTitle.Values.ExtraText = "";
			this.lblErrorTitle.Values.Image = null;
			this.lblErrorTitle.Values.Text = "The error was:";
			// 
			// lblErrorMessage
			// 
			this.lblErrorMessage.AutoSize = false;
			this.lblErrorMessage.Location = new System.Drawing.Point(26, 43);
			this.lblErrorMessage.Name = "lblErrorMessage";
			this.lblErrorMessage.Size = new System.Drawing.Size(498, 125);
			this.lblErrorMessage.StateCommon.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
			this.lblErrorMessage.TabIndex = 25;
			this.lblErrorMessage.Text = "Error Message";
			this.lblErrorMessage.Values.ExtraText = "";
			this.lblErrorMessage.Values.Image = null;
			this.lblErrorMessage.Values.Text = "Error Message";
			// 
			// lblTitleMessage
			// 
			this.lblTitleMessage.AutoSize = true;
			this.lblTitleMessage.BackColor = System.Drawing.Color.White;
			this.lblTitleMessage.Location = new System.Drawing.Point(89, 36);
			this.lblTitleMessage.Name = "lblTitleMessage";
			this.lblTitleMessage.Size = new System.Drawing.Size(355, 13);
			this.lblTitleMessage.TabIndex = 18;
			this.lblTitleMessage.Text = "#APP_NAME encountered an error.  Details of the error are shown below.";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.White;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(67, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(181, 20);
			this.label1.TabIndex = 17;
			this.label1.Text = "An error was created.";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.White;
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(568, 59);
			this.pictureBox1.TabIndex = 6;
			this.pictureBox1.TabStop = false;
			// 
			// btnSubmitError
			// 
			this.btnSubmitError.Location = new System.Drawing.Point(367, 320);
			this.btnSubmitError.Name = "btnSubmitError";
			this.btnSubmitError.Size = new System.Drawing.Size(90, 25);
			this.btnSubmitError.TabIndex = 2;
			this.btnSubmitError.Text = "Submit Error";
			this.btnSubmitError.Values.ExtraText = "";
			this.btnSubmitError.Values.Image = null;
			this.btnSubmitError.Values.ImageStates.ImageCheckedNormal = null;
			this.btnSubmitError.Values.ImageStates.ImageCheckedPressed = null;
			this.btnSubmitError.Values.ImageStates.ImageCheckedTracking = null;
			this.btnSubmitError.Values.Text = "Submit Error";
			this.btnSubmitError.Click += new System.EventHandler(this.btnSubmitError_Click);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(463, 320);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(90, 25);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Close";
			this.btnClose.Values.ExtraText = "";
			this.btnClose.Values.Image = null;
			this.btnClose.Values.ImageStates.ImageCheckedNormal = null;
			this.btnClose.Values.ImageStates.ImageCheckedPressed = null;
			this.btnClose.Values.ImageStates.ImageCheckedTracking = null;
			this.btnClose.Values.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// frmReportProblem
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(568, 357);
			this.Controls.Add(this.kryptonPanel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmReportProblem";
			this.Text = "Report a Problem";
			this.Load += new System.EventHandler(this.frmReportProblem_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmReportProblem_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).EndInit();
			this.kryptonPanel.ResumeLayout(false);
			this.kryptonPanel.PerformLayout();
			this.grpMain.ResumeLayout(false);
			this.grpMain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pnlDetails)).EndInit();
			this.pnlDetails.ResumeLayout(false);
			this.pnlDetails.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
