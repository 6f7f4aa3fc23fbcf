/*
 * Modal dialog that lets a user pick the year, quarter and period type (annual or quarterly, with
 * a hidden monthly option) for a column. A caller sets Year, Quarter and ColumnType, calls
 * LoadControls to fill the combo boxes and preselect those values, shows the form, and reads the
 * properties back after an OK result. The radio button handlers enable or disable the quarter
 * picker, and Save copies the chosen values back into the fields behind the properties. Each
 * handler catches its exceptions and passes them to AppUtility.ShowErrorScreen, so the dialog
 * stays open when one occurs.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using PRINETOR.Library.Utility;
using FileImport.Classes;
using CSDataLib;

namespace FileImport
{
	public partial class frmAssignData : KryptonForm
	{
		//	Variables -------------------------->
		#region Variables - Private
		//*********************************************
		//	VARIABLES - PRIVATE
		//*********************************************
		private string[]					_months = new string[] { "January","February","March","April","May","June","July","August","September","October","November","December" };
		/// <summary>
		/// Defaults to the current year. LoadYears preselects whatever this holds, so Year must be
		/// set before LoadControls runs.
		/// </summary>
		private int							_year = System.DateTime.Now.Year;
		private int							_quarter = 1;
		/// <summary>
		/// Zero-based index into _months, so LoadMonths needs it to be between 0 and 11. Save never
		/// changes it.
		/// </summary>
		private int							_month = 0;
		
		private ColumnTypeEnum				_columnType = ColumnTypeEnum.QUARTERLY;
		#endregion

		//*********************************************
		//	CLASS ENUM
		//*********************************************
		#region CLASS ENUM

		public enum ColumnTypeEnum
		{
			/// <summary>
			/// The values are explicit, so casting to int gives 1, 2 or 3.
			/// </summary>
			ANNUAL = 1,
			QUARTERLY = 2,
			MONTHLY = 3
		}
		#endregion

		//	Property --------------------------->
		//*********************************************
		//	PROPERTY DECLARATION
		//*********************************************
		#region PROPERTY DECLARATION
		public int Year
		{
			get { return _year; }
			set { _year = value; }
		}

		public int Quarter
		{
			get { return _quarter; }
			set { _quarter = value; }
		}

		public int Month
		{
			get { return _month; }
			set { _month = value; }
		}

		public ColumnTypeEnum ColumnType
		{
			get { return _columnType; }
			set { _columnType = value; }
		}
		#endregion

		//	Function --------------------------->
		//*********************************************
		//					FUNCTION
		//*********************************************
		public frmAssignData()
		{
			// Only builds the controls. The combo boxes stay empty until the caller runs
			// LoadControls.
			InitializeComponent();

		}

		//*********************************************
		//	LOAD CONTROLS
		//*********************************************
		#region LOAD CONTROLS

		public void LoadControls()
		{
			try {

				//	load year
				this.LoadYears();

				//	load quarter
				this.LoadQuarters();


			}
			catch (System.Exception ex) { AppUtility.ShowErrorScreen(ex.Message, ex.StackTrace); }
			
		}

		private void LoadYears()
		{
			ddlYear.Items.Clear();

			int year = System.DateTime.Now.Year;

			// Fills 201 entries, running from 100 years before the current year to 100 years after
			// it.
			for (int ctr = year - 100; ctr <= year + 100; ctr++)
			{
				ddlYear.Items.Add(new ComboItem(ctr, ctr));
			}

			// FindString matches the first item whose text starts with _year's digits. A year
			// outside the window returns -1, which leaves no year selected.
			ddlYear.SelectedIndex = ddlYear.FindString(_year.ToString());
		}

		private void LoadQuarters()
		{
			ddlQuarter.Items.Clear();
			ddlQuarter.Items.Add(new ComboItem(1, 1));
			ddlQuarter.Items.Add(new ComboItem(2, 2));
			ddlQuarter.Items.Add(new ComboItem(3, 3));
			ddlQuarter.Items.Add(new ComboItem(4, 4));

			// A quarter outside 1 to 4 finds no item, so no quarter is selected.
			ddlQuarter.SelectedIndex = ddlQuarter.FindString(_quarter.ToString());

			// Setting Checked raises CheckedChanged. Quarter 4 therefore disables the quarter
			// picker through ShowAsAnnual, and any other quarter keeps it enabled through
			// ShowAsQuarterly.
			if (_quarter == 4)
			{
				//	show as annual column
				optAnnual.Checked = true;
			}
			else
				optQuarterly.Checked = true;
		}

		private void LoadMonths()
		{
			ddlMonth.Items.Clear();
			ddlMonth.Items.Add(new ComboItem(0, "January"));
			ddlMonth.Items.Add(new ComboItem(1, "February"));
			ddlMonth.Items.Add(new ComboItem(2, "March"));
			ddlMonth.Items.Add(new ComboItem(3, "April"));
			ddlMonth.Items.Add(new ComboItem(4, "May"));
			ddlMonth.Items.Add(new ComboItem(5, "June"));
			ddlMonth.Items.Add(new ComboItem(6, "July"));
			ddlMonth.Items.Add(new ComboItem(7, "August"));
			ddlMonth.Items.Add(new ComboItem(8, "September"));
			ddlMonth.Items.Add(new ComboItem(9, "October"));
			ddlMonth.Items.Add(new ComboItem(10, "November"));
			ddlMonth.Items.Add(new ComboItem(11, "December"));

			// Selects by the month name looked up from _month, so the item text must begin with
			// that name.
			ddlMonth.SelectedIndex = ddlMonth.FindString(_months[_month]);
		}
		#endregion

		//*********************************************
		//	INPUT LOGIC PROCEDURES
		//*********************************************
		#region INPUT LOGIC PROCEDURES

		private void ShowAsAnnual()
		{
			lblQuarter.Enabled = false;
			ddlQuarter.Enabled = false;
		}

		private void ShowAsQuarterly()
		{
			lblQuarter.Enabled = true;
			ddlQuarter.Enabled = true;
		}

		/// <summary>
		/// Behaves the same as quarterly: the quarter picker stays enabled, and the month controls
		/// are not made visible here.
		/// </summary>
		private void ShowAsMonthly()
		{
			lblQuarter.Enabled = true;
			ddlQuarter.Enabled = true;
		}
		#endregion

		//*********************************************
		//	INPUT EVENTS
		//*********************************************
		#region INPUT EVENTS

		private void optAnnual_CheckedChanged(object sender, EventArgs e)
		{
			try {
				if (optAnnual.Checked)
				{
					this.ShowAsAnnual();
				}
			}
			catch (System.Exception ex) { AppUtility.ShowErrorScreen(ex.Message, ex.StackTrace); }
		}

		private void optQuarterly_CheckedChanged(object sender, EventArgs e)
		{
			try {
				if (optQuarterly.Checked)
				{
					this.ShowAsQuarterly();
				}
			}
			catch (System.Exception ex) { AppUtility.ShowErrorScreen(ex.Message, ex.StackTrace); }
		}

		private void optMonthly_CheckedChanged(object sender, EventArgs e)
		{
			try {
				if (optMonthly.Checked)
				{
					this.ShowAsMonthly();
				}
			}
			catch (System.Exception ex) { AppUtility.ShowErrorScreen(ex.Message, ex.StackTrace); }
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			try {
				// Parses the text of each selected item into an integer through
				// SafeTypecast.ToInt.
				_year = SafeTypecast.ToInt(ddlYear.Items[ddlYear.SelectedIndex].ToString());
				_quarter = SafeTypecast.ToInt(ddlQuarter.Items[ddlQuarter.SelectedIndex].ToString());
				// Annual wins if it is checked, then monthly. Anything else falls back to
				// quarterly.
				_columnType = optAnnual.Checked ? ColumnTypeEnum.ANNUAL : (optMonthly.Checked ? ColumnTypeEnum.MONTHLY : ColumnTypeEnum.QUARTERLY);

				// Only Save updates Year, Quarter and ColumnType and answers OK, so the caller
				// reads them after the form closes; Cancel just closes.
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			catch (System.Exception ex) { AppUtility.ShowErrorScreen(ex.Message, ex.StackTrace); }
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			try {

				// Leaves Year, Quarter and ColumnType unchanged. A ShowDialog call then returns
				// Cancel, because DialogResult was never set.
				this.Close();
			}
			catch (System.Exception ex) { AppUtility.ShowErrorScreen(ex.Message, ex.StackTrace); }
		}
		#endregion
	}
}
