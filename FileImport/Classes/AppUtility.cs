/*
 * Static helpers for a file-import UI: they report errors by dialog or message box, pull year and
 * quarter tokens out of period names, and reshape imported DataTables and their grids.
 * AddNewTableRow and RemoveHeaderTableRow form a pair: the first moves the column names into an
 * inserted row 0 and renames the columns, and the second copies row 0 back into the column names
 * and drops it. IsNewRowPresent detects the first step by the "Not Set" text it leaves in column
 * names. RemoveF1Row and FormatDataGrid clean up the table and the grid that displays it.
 */
using System;
using System.Data;
using CSDataLib;
using CommonUILib;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Activa.CoolStorage;
using PRINETOR.Library.Utility;
using ComponentFactory.Krypton.Toolkit;
using System.Collections.Generic;
namespace FileImport.Classes
{
    public class AppUtility
    {
        /// <summary>
        /// Severity picks the message box icon and title suffix; it is used only when bug reporting
        /// is off.
        /// </summary>
        public enum ErrorSeverityEnum
        {
            INFO=1,
            WARNING=2,
            ERROR=3
        }
        public static void ShowErrorScreen(string userError, string stackTrace)
        {
            ShowErrorScreen(userError, stackTrace, ErrorSeverityEnum.ERROR);
        }
        /// <summary>
        /// With bug reporting on, the report form is shown and its opt-in choice is saved back to
        /// settings, so the user can turn reporting off from it. Otherwise a plain message box is
        /// shown. A severity outside the three enum values gives no icon and an empty label, so the
        /// title ends in a trailing space.
        /// </summary>
        public static void ShowErrorScreen(string userError, string stackTrace, ErrorSeverityEnum severity)
        {
            AppSettings appSettings = CSObject<AppSettings>.New();
            
            if (appSettings.GetIsBugReportingEnabled())
            {
                frmReportProblem formReportProblem = new CommonUILib.frmReportProblem();
                formReportProblem.ProductAppName = System.Windows.Forms.Application.ProductName;
                formReportProblem.ProductAppVersion = System.Windows.Forms.Application.ProductVersion;
                 formReportProblem.RunID = appSettings.GetRunID();
                 formReportProblem.IsBugReportingEnabled = appSettings.GetIsBugReportingEnabled();
                formReportProblem.OSVersion = System.Environment.OSVersion.VersionString;
                formReportProblem.ErrorSubmitMessage = stackTrace;
                formReportProblem.ErrorUserMessage = userError;
                formReportProblem.ShowDialog();
                appSettings.SetIsBugReportingEnabled(formReportProblem.IsBugReportingEnabled);
                formReportProblem.Dispose();
            }
            else
            {
                string msgProductName = "";
                System.Windows.Forms.MessageBoxIcon icon = MessageBoxIcon.None;

                if (severity == ErrorSeverityEnum.INFO)
                {
                    icon = MessageBoxIcon.Information;
                    msgProductName = "Information";
                }
                else if (severity == ErrorSeverityEnum.WARNING)
                {
                    icon = MessageBoxIcon.Warning;
                    msgProductName = "Warning";

                }
                else if (severity == ErrorSeverityEnum.ERROR)
                {
                    icon = MessageBoxIcon.Error;
                    msgProductName = "Error";
                }

                 MessageBox.Show(userError, System.Windows.Forms.Application.ProductName + " " + msgProductName, MessageBoxButtons.OK, icon);
            }
        }


        /// <summary>
        /// Looks first for four digits that start at a word boundary, then for four that end at
        /// one. For "2021Q1" the first pattern gives "2021". For "FY2021" it fails, because Y and 2
        /// are both word characters, and the second pattern gives "2021". Returns "" when neither
        /// pattern matches.
        /// </summary>
        public static string GetYearFromPeriodName(string targetPeriodName)
        {
            Match match = null;

            match = Regex.Match(targetPeriodName, @"(?<year>\b[0-9]{4})", RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace);
            if (match.ToString() == "")
            {
                match = Regex.Match(targetPeriodName, @"(?<year>[0-9]{4}\b)", RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace);
            }

            return match.ToString();
        }


        /// <summary>
        /// Same two-pass search for "Q" and one digit. IgnoreCase lets "q3" match, and it is
        /// returned in its original case. For "2021Q1" the first pattern fails and the second
        /// returns "Q1".
        /// </summary>
        public static string GetQuarterFromPeriodName(string targetPeriodName)
        {
            Match match = null;

            match = Regex.Match(targetPeriodName, @"(?<quarter>\bQ[0-9]{1})", RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace);
            if (match.ToString() == "")
            {
                match = Regex.Match(targetPeriodName, @"(?<quarter>Q[0-9]{1}\b)", RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace);
            }

            return match.ToString();
        }

        /// <summary>
        /// Returns true when the table has more than one row and any column name contains "not
        /// set", the text AddNewTableRow puts in renamed columns.
        /// </summary>
        public static bool IsNewRowPresent(DataTable table)
        {
            bool found = false;


            if (table.Rows.Count > 1)
            {
                foreach (DataColumn col in table.Columns)
                {
                    if (col.ColumnName.ToLower().Contains("not set"))
                    {
                        found = true;
                        break;
                    }
                }
            }

            return found;
        }

        /// <summary>
        /// Tables with one column or none are returned unchanged.
        /// </summary>
        public static DataTable AddNewTableRow(DataTable table)
        {
            DataRow newRow = table.NewRow();
            DataRow headerRow = table.NewRow();

            if (newRow.Table.Columns.Count > 1)
            {
                // newRow is never inserted into the table; its "Not Set" cells only supply the
                // suffix for the renamed columns.
                newRow[0] = "Category";
                // Header cells keep the old column names with '#' changed to '.'. For example,
                // column index 1 named "Jan#2020" gets header "Jan.2020" and is renamed "Column 2
                // Not Set".
                headerRow[0] = newRow.Table.Columns[0].ColumnName.Replace("#", ".");
                for (int x = 1; x < newRow.Table.Columns.Count; x++)
                {
                    newRow[x] = "Not Set";
                    headerRow[x] = newRow.Table.Columns[x].ColumnName.Replace("#", ".");
                }

                table.Rows.InsertAt(headerRow, 0);
                table.Columns[0].ColumnName = "Category";
                for (int x = 1; x < newRow.Table.Columns.Count; x++)
                {
                    table.Columns[x].ColumnName = "Column " + (x + 1) + " " + newRow[x].ToString();
                }
            }
            return table;
        }

        public static DataTable RemoveF1Row(DataTable table)
        {
            // Removes at most the first row whose first cell is "F1" or "col0", ignoring case. The
            // break is needed because removing from Rows during the foreach would throw on the
            // next iteration.
            foreach (DataRow row in table.Rows)
            {
                if (row.Table.Columns.Count > 0 && (SafeTypecast.ToString(row[0], "").Equals("F1", StringComparison.CurrentCultureIgnoreCase) ||
                     SafeTypecast.ToString(row[0], "").Equals("col0", StringComparison.CurrentCultureIgnoreCase)))
                {
                    {
                        table.Rows.Remove(row);
                        break;
                    }
                }
            }
            return table;
        }

        /// <summary>
        /// Expects row 0 to hold the column names, as AddNewTableRow leaves it; an empty table
        /// throws on Rows[0]. Duplicate names in row 0 make the rename throw.
        /// </summary>
        public static DataTable RemoveHeaderTableRow(DataTable table)
        {
            DataRow newRow = table.Rows[0];
            for (int x = 0; x < newRow.Table.Columns.Count; x++)
            {
                table.Columns[x].ColumnName = newRow[x].ToString();
            }
            table.Rows.RemoveAt(0);
            return table;
        }

        /// <summary>
        /// Only applies when the grid has more than one column. Sorting is turned off so the header
        /// row stays in place. The first column is made read-only and sized to its contents.
        /// </summary>
        public static KryptonDataGridView FormatDataGrid(KryptonDataGridView dg)
        {
            if (dg.Columns.Count > 1)
            {
                foreach (DataGridViewColumn col in dg.Columns)
                {
                    col.SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                dg.Columns[0].ReadOnly = true;
                dg.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            }
            return dg;
        }

        /// <summary>
        /// Always false when periodName equals startPeriod, ignoring case, or when the grid has no
        /// columns. Otherwise it is true if any column name matches periodName, ignoring case.
        /// </summary>
        public static bool DoesPeriodColumnNameExist(KryptonDataGridView dg, string periodName, string startPeriod)
        {
            bool found = false;

            foreach (DataGridViewColumn col in dg.Columns)
            {
                if (!startPeriod.Equals(periodName, StringComparison.CurrentCultureIgnoreCase) && col.Name.Equals(periodName, StringComparison.CurrentCultureIgnoreCase))
                {
                    found = true;
                    break;
                }
            }

            return found;
        }
    }
}
