/*
 * Starts Profiles: Main hands Run to TellaLinHelper.StartApplication, and Run sets up the main window
 * (command line, default connection, password, licence and role check) and runs the message loop on it.
 */
using System;
using System.Windows.Forms;
using TellaLin.Xtras;

namespace TellaLin.Profiles
{
    public static class StartUp
    {
        private static string[] args;

        [STAThread]
        private static void Main(string[] arguments)
        {
            args = arguments;
            TellaLinHelper.StartApplication(Run);
        }

        private static void Run()
        {
            MainForm mainForm = new MainForm();
            mainForm.ParseParameters(args);
            mainForm.Initialize();
            Application.Run(mainForm);
        }
    }
}
