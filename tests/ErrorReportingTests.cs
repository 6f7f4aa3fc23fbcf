/*
 * Drives the problem-report dialog by calling its submit handler directly, first against a local
 * case-filing server whose recorded cases are checked, then with nothing listening. A second test
 * goes through ShowErrorScreen, with a timer that ticks the hide option and closes the dialog so
 * that the bug-reporting setting can be read afterwards.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Activa.CoolStorage;
using BugSite;
using CommonUILib;
using ComponentFactory.Krypton.Toolkit;
using CSDataLib;
using Xunit;

namespace Tests
{
    public class ErrorReportingTests
    {
        [Fact]
        public void SubmitFilesACaseWithTheDialogsValues()
        {
            // The server is stopped in finally so that a failing assertion does not leave the port
            // taken for later tests.
            BugSiteServer site = new BugSiteServer(18642);
            site.Start();
            try
            {
                frmReportProblem dialog = new frmReportProblem();
                dialog.RunID = 123456;
                dialog.ProductAppName = "Statement Analyzer";
                dialog.ProductAppVersion = "1.0";
                dialog.OSVersion = "Unix";
                dialog.ErrorUserMessage = "Something failed";
                dialog.ErrorSubmitMessage = "at Reports.frmMain.ShowReport()";
                // The email box is a private field, reached by name.
                TestDatabase.Field<KryptonTextBox>(dialog, "txtEmail").Text = "user@example.org";

                TestDatabase.Invoke(dialog, "btnSubmitError_Click", null, EventArgs.Empty);

                BugCase filed = site.Cases.Single();
                // The title is built from RunID, the project from ProductAppName and the case's
                // event text from ErrorSubmitMessage.
                Assert.Equal("Error Submission from 123456", filed.Title);
                Assert.Equal("Statement Analyzer", filed.Project);
                Assert.Equal("user@example.org", filed.Email);
                Assert.Equal("at Reports.frmMain.ShowReport()", filed.Event);
                Assert.Equal("Status: Error submitted to Altalor Support.", TestDatabase.Field<KryptonLabel>(dialog, "lblSubmitStatus").Text);
            }
            finally
            {
                site.Stop();
            }

            // With no site to answer, the failed request is reported and nothing waits on it.
            frmReportProblem unanswered = new frmReportProblem();
            TestDatabase.Invoke(unanswered, "btnSubmitError_Click", null, EventArgs.Empty);
            Assert.Equal("Status: Could not send the error.", TestDatabase.Field<KryptonLabel>(unanswered, "lblSubmitStatus").Text);
        }

        [Fact]
        public void ClosingWithDoNotShowTickedTurnsBugReportingOff()
        {
            TestDatabase.Create();
            CSObject<AppSettings>.New().SetIsBugReportingEnabled(true);
            // The close is arranged before ShowErrorScreen because the dialog is closed from these
            // ticks while that call is under way. The ticks arrive through the message loop every
            // 300 ms until the dialog exists, and the timer is stopped before clicking so it acts
            // once.
            Timer close = new Timer();
            close.Interval = 300;
            close.Tick += delegate
            {
                frmReportProblem dialog = Application.OpenForms.OfType<frmReportProblem>().FirstOrDefault();
                if (dialog != null)
                {
                    close.Stop();
                    TestDatabase.Field<KryptonCheckBox>(dialog, "chkHideScreen").Checked = true;
                    TestDatabase.Field<KryptonButton>(dialog, "btnClose").PerformClick();
                }
            };
            close.Start();

            Reports.Classes.AppUtility.ShowErrorScreen("Something failed", "at somewhere");

            Assert.False(CSObject<AppSettings>.New().GetIsBugReportingEnabled());
        }
    }
}
