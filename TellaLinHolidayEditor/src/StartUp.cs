/*
 * Starts the holiday editor: Main hands Run to TellaLinHelper.StartApplication, and Run runs the
 * message loop on the main window.
 */
using System;
using System.Windows.Forms;
using TellaLin.Xtras;

namespace TellaLin.HolidayEditor
{
    public static class StartUp
    {
        [STAThread]
        private static void Main()
        {
            TellaLinHelper.StartApplication(Run);
        }

        private static void Run()
        {
            Application.Run(new MainForm());
        }
    }
}
