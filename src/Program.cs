/*
 * Starts the program: it sets up WinForms rendering, stores the version, machine name and
 * processor count in GlobalClass, turns on coms logging when "-log" is passed, sets English, then
 * runs the main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace synoRix
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            GlobalClass.sSWVersion = Application.ProductVersion;
            GlobalClass.sCompInfo = Environment.MachineName;
            GlobalClass.sProcInfo = String.Format("{0} processors", Environment.ProcessorCount);

            // "-log" on the command line writes the serial coms log.
            GlobalClass.bEnableSerialComsLogging = Array.IndexOf(args, "-log") >= 0;

            Languages.Instance.SetLanguage("en-US");
            Application.Run(BBMainForm.Instance);
        }
    }
}
