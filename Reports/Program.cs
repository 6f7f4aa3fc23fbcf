using System;
using System.Windows.Forms;

namespace Reports
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application. The arguments are the portfolio ID,
        /// optionally followed by a company ID and a statement type to open at once.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (args.Length >= 3)
            {
                Application.Run(new frmMain(args[0], args[1], args[2]));
            }
            else
            {
                Application.Run(new frmMain(args.Length > 0 ? args[0] : ""));
            }
        }
    }
}
