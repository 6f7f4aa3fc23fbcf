using System;

namespace FileImport
{
	partial class frmAssignData
	{
		//*********************************************
		//	VARIABLES - PRIVATE
		//*********************************************
		private System.ComponentModel.IContainer components;

		private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager;
		private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel;
		private System.Windows.Forms.GroupBox grpAssign;

		private ComponentFactory.Krypton.Toolkit.KryptonComboBox ddlMonth;
		private ComponentFactory.Krypton.Toolkit.KryptonComboBox ddlQuarter;
		private ComponentFactory.Krypton.Toolkit.KryptonComboBox ddlYear;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel lblMonth;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel lblQuarter;
		private ComponentFactory.Krypton.Toolkit.KryptonRadioButton optMonthly;
		private ComponentFactory.Krypton.Toolkit.KryptonRadioButton optQuarterly;
		private ComponentFactory.Krypton.Toolkit.KryptonRadioButton optAnnual;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel lblYear;

		private ComponentFactory.Krypton.Toolkit.KryptonButton btnCancel;
		private ComponentFactory.Krypton.Toolkit.KryptonButton btnSave;
		
		//*********************************************
		//	DISPOSE
		//*********************************************
		#region DISPOSE
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		//*********************************************
		//	INITIALIZE COMPONENT
		//*********************************************
		#region INITIALIZE COMPONENT

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAssignData));
			this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
			this.kryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.btnCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.btnSave = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.grpAssign = new System.Windows.Forms.GroupBox();
			this.ddlMonth = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
			this.ddlQuarter = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
			this.ddlYear = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
			this.lblMonth = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.lblQuarter = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.optMonthly = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
			this.optQuarterly = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
			this.optAnnual = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
			this.lblYear = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).BeginInit();
			this.kryptonPanel.SuspendLayout();
			this.grpAssign.SuspendLayout();
			this.SuspendLayout();
			// 
			// kryptonManager
			// 
			this.kryptonManager.GlobalPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.SparkleBlue;
			// 
			// kryptonPanel
			// 
			this.kryptonPanel.Controls.Add(this.btnCancel);
			this.kryptonPanel.Controls.Add(this.btnSave);
			this.kryptonPanel.Controls.Add(this.grpAssign);
			this.kryptonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kryptonPanel.Location = new System.Drawing.Point(0, 0);
			this.kryptonPanel.Name = "kryptonPanel";
			this.kryptonPanel.Size = new System.Drawing.Size(292, 301);
			this.kryptonPanel.TabIndex = 0;
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(208, 264);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(72, 25);
			this.btnCancel.TabIndex = 13;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Values.ExtraText = "";
			this.btnCancel.Values.Image = null;
			this.btnCancel.Values.ImageStates.ImageCheckedNormal = null;
			this.btnCancel.Values.ImageStates.ImageCheckedPressed = null;
			this.btnCancel.Values.ImageStates.ImageCheckedTracking = null;
			this.btnCancel.Values.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(124, 264);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 25);
			this.btnSave.TabIndex = 12;
			this.btnSave.Text = "Save";
			this.btnSave.Values.ExtraText = "";
			this.btnSave.Values.Image = null;
			this.btnSave.Values.ImageStates.ImageCheckedNormal = null;
			this.btnSave.Values.ImageStates.ImageCheckedPressed = null;
			this.btnSave.Values.ImageStates.ImageCheckedTracking = null;
			this.btnSave.Values.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// grpAssign
			// 
			this.grpAssign.BackColor = System.Drawing.Color.Transparent;
			this.grpAssign.Controls.Add(this.ddlMonth);
			this.grpAssign.Controls.Add(this.ddlQuarter);
			this.grpAssign.Controls.Add(this.ddlYear);
			this.grpAssign.Controls.Add(this.lblMonth);
			this.grpAssign.Controls.Add(this.lblQuarter);
			this.grpAssign.Controls.Add(this.optMonthly);
			this.grpAssign.Controls.Add(this.optQuarterly);
			this.grpAssign.Controls.Add(this.optAnnual);
			this.grpAssign.Controls.Add(this.lblYear);
			this.grpAssign.Location = new System.Drawing.Point(12, 12);
			this.grpAssign.Name = "grpAssign";
			this.grpAssign.Size = new System.Drawing.Size(268, 238);
			this.grpAssign.TabIndex = 0;
			this.grpAssign.TabStop = false;
			this.grpAssign.Text = "Assign Column";
			// 
			// ddlMonth
			// 
			this.ddlMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ddlMonth.DropDownWidth = 121;
			this.ddlMonth.FormattingEnabled = false;
			this.ddlMonth.Location = new System.Drawing.Point(129, 172);
			this.ddlMonth.Name = "ddlMonth";
			this.ddlMonth.Size = new System.Drawing.Size(92, 21);
			this.ddlMonth.TabIndex = 9;
			this.ddlMonth.Visible = false;
			// 
			// ddlQuarter
			// 
			this.ddlQuarter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ddlQuarter.DropDownWidth = 121;
			this.ddlQuarter.FormattingEnabled = false;
			this.ddlQuarter.Location = new System.Drawing.Point(129, 125);
			this.ddlQuarter.Name = "ddlQuarter";
			this.ddlQuarter.Size = new System.Drawing.Size(92, 21);
			this.ddlQuarter.TabIndex = 8;
			// 
			// ddlYear
			// 
			this.ddlYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ddlYear.DropDownWidth = 121;
			this.ddlYear.FormattingEnabled = false;
			this.ddlYear.Location = new System.Drawing.Point(129, 79);
			this.ddlYear.Name = "ddlYear";
			this.ddlYear.Size = new System.Drawing.Size(58, 21);
			this.ddlYear.TabIndex = 7;
			// 
			// lblMonth
			// 
			this.lblMonth.Location = new System.Drawing.Point(41, 174);
			this.lblMonth.Name = "lblMonth";
			this.lblMonth.Size = new System.Drawing.Size(50, 22);
			this.lblMonth.TabIndex = 6;
			this.lblMonth.Text = "Month:";
			this.lblMonth.Values.ExtraText = "";
			this.lblMonth.Values.Image = null;
			this.lblMonth.Values.Text = "Month:";
			this.lblMonth.Visible = false;
			// 
			// lblQuarter
			// 
			this.lblQuarter.Location = new System.Drawing.Point(41, 127);
			this.lblQuarter.Name = "lblQuarter";
			this.lblQuarter.Size = new System.Drawing.Size(55, 22);
			this.lblQuarter.TabIndex = 5;
			this.lblQuarter.Text = "Quarter:";
			this.lblQuarter.Values.ExtraText = "";
			this.lblQuarter.Values.Image = null;
			this.lblQuarter.Values.Text = "Quarter:";
			// 
			// optMonthly
			// 
			this.optMonthly.Location = new System.Drawing.Point(171, 31);
			this.optMonthly.Name = "optMonthly";
			this.optMonthly.Size = new System.Drawing.Size(69, 22);
			this.optMonthly.TabIndex = 4;
			this.optMonthly.Text = "Monthly";
			this.optMonthly.Values.ExtraText = "";
			this.optMonthly.Values.Image = null;
			this.optMonthly.Values.Text = "Monthly";
			this.optMonthly.Visible = false;
			this.optMonthly.CheckedChanged += new System.EventHandler(this.optMonthly_CheckedChanged);
			// 
			// optQuarterly
			// 
			this.optQuarterly.Location = new System.Drawing.Point(95, 31);
			this.optQuarterly.Name = "optQuarterly";
			this.optQuarterly.Size = new System.Drawing.Size(74, 22);
			this.optQuarterly.TabIndex = 3;
			this.optQuarterly.Text = "Quarterly";
			this.optQuarterly.Values.ExtraText = "";
			this.optQuarterly.Values.Image = null;
			this.optQuarterly.Values.Text = "Quarterly";
			this.optQuarterly.CheckedChanged += new System.EventHandler(this.optQuarterly_CheckedChanged);
			// 
			// optAnnual
			// 
			this.optAnnual.Location = new System.Drawing.Point(32, 31);
			this.optAnnual.Name = "optAnnual";
			this.optAnnual.Size = new System.Drawing.Size(62, 22);
			this.optAnnual.TabIndex = 2;
			this.optAnnual.Text = "Annual";
			this.optAnnual.Values.ExtraText = "";
			this.optAnnual.Values.Image = null;
			this.optAnnual.Values.Text = "Annual";
			this.optAnnual.CheckedChanged += new System.EventHandler(this.optAnnual_CheckedChanged);
			// 
			// lblYear
			// 
			this.lblYear.Location = new System.Drawing.Point(41, 81);
			this.lblYear.Name = "lblYear";
			this.lblYear.Size = new System.Drawing.Size(37, 22);
			this.lblYear.TabIndex = 1;
			this.lblYear.Text = "Year:";
			this.lblYear.Values.ExtraText = "";
			this.lblYear.Values.Image = null;
			this.lblYear.Values.Text = "Year:";
			// 
			// frmAssignData
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 301);
			this.Controls.Add(this.kryptonPanel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmAssignData";
			this.Text = "Assign Column";
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).EndInit();
			this.kryptonPanel.ResumeLayout(false);
			this.grpAssign.ResumeLayout(false);
			this.grpAssign.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
