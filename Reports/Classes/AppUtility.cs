/*
 * Reports errors to the user and finds files under the shared application-data folder.
 * ShowErrorScreen opens the problem-report dialog when the stored setting allows bug reporting.
 * Otherwise it shows a plain message box whose icon and title follow the severity. GetUserDataPath
 * joins the common application-data folder, company name, product name and the given name, and
 * returns the path only if that file or folder exists.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Activa.CoolStorage;

using CSDataLib;

using CommonUILib;

namespace Reports.Classes
{
    public class AppUtility
    {
        public enum ErrorSeverityEnum { INFO = 1, WARNING = 2, ERROR = 3 }

        /// <summary>
        /// Callers that give no severity get ERROR, which matters only on the message-box path.
        /// </summary>
        public static void ShowErrorScreen(string userError, string stackTrace)
        {
            ShowErrorScreen(userError, stackTrace,  ErrorSeverityEnum.ERROR);
        }

        /// <summary>
        /// This function will show error popup which will allow user to submit the error to developer.
        /// </summary>
        public static void ShowErrorScreen(string userError, string stackTrace, ErrorSeverityEnum severity)
        {
            AppSettings appSettings = CSObject<AppSettings>.New();

            // Severity is ignored on this branch; the dialog gets the user message and stack trace
            // instead.
            if (appSettings.GetIsBugReportingEnabled())
            {
                frmReportProblem frm = new frmReportProblem();
                frm.ProductAppName = Application.ProductName;
                frm.ProductAppVersion = Application.ProductVersion;
                frm.RunID = appSettings.GetRunID();
                frm.IsBugReportingEnabled = appSettings.GetIsBugReportingEnabled();
                frm.OSVersion = System.Environment.OSVersion.VersionString;            
                frm.ErrorSubmitMessage = stackTrace;
                frm.ErrorUserMessage = userError;
                frm.ShowDialog();

                // The dialog may change the setting, so it is saved back before the form is
                // disposed, since ShowDialog does not dispose it.
                appSettings.SetIsBugReportingEnabled(frm.IsBugReportingEnabled);
                frm.Dispose();
            }
            else
            {
                // A severity outside the three values leaves no icon and an empty suffix, so the
                // title is the product name and a trailing space.
                string str = "";

                System.Windows.Forms.MessageBoxIcon ico = System.Windows.Forms.MessageBoxIcon.None;

                if (severity == ErrorSeverityEnum.INFO)
                {
                    ico = System.Windows.Forms.MessageBoxIcon.Asterisk;
                    str = "Information";
                }
                else if(severity == ErrorSeverityEnum.WARNING)
                {
                    ico = System.Windows.Forms.MessageBoxIcon.Exclamation;
                    str = "Warning";
                }
                else if (severity == ErrorSeverityEnum.ERROR)
                {
                    ico = System.Windows.Forms.MessageBoxIcon.Error;
                    str = "Error";
                }
                                                            
                // bug reporting is disabled, show just the error description to user
                MessageBox.Show(userError, Application.ProductName + " " + str, MessageBoxButtons.OK, ico);
            }
        }
                        
        /// <summary>
        /// This function returns the full filespec/directory to a file/folder
        ///     stored in the all users settings/data directory
        /// </summary>
        /// <param name="fileName">name of the file</param>
        /// <returns>filespec</returns>
        static public string GetUserDataPath(string fileName)
        {
            // For fileName "a.txt" the result is CommonApplicationData\Company\Product\a.txt, or
            // an empty string when that file is absent.
            string dataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

            dataPath = Path.Combine(dataPath, Application.CompanyName);
            dataPath = Path.Combine(dataPath, Application.ProductName);
            dataPath = Path.Combine(dataPath, fileName);
            
            if (fileName.Length > 0)
            {                
                if (File.Exists(dataPath))
                    return dataPath;
                
                return "";
            }
            
            // With an empty fileName, Combine returns the product folder unchanged, so the
            // folder's existence is checked instead.
            if (Directory.Exists(dataPath))
                return dataPath;
            
            return "";

        }

    }    
}
