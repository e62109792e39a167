/*
 * Starts the watcher: Main keeps the command-line arguments and hands Run to
 * TellaLinHelper.StartApplication, and Run parses the arguments into a WatcherContext, initializes
 * it and, on success, runs the message loop on it, disposing it when the loop ends.
 */
using System;
using System.Windows.Forms;
using PrilaVia.IO;
using TellaLin.CommonDialogs;
using TellaLin.Utils;
using TellaLin.Xtras;


namespace TellaLin.Watcher
{
	public static class StartUp
	{
        private static string[] args;

		#region Entry Point
        [STAThread]
        private static void Main(string[] parameters)
		{
            // Kept in a static field because Run takes no parameters when it is passed as a
            // delegate.
            args = parameters;
            TellaLinHelper.StartApplication(Run);
		}
		#endregion

		#region Private Methods
        private static void Run()
        {
            using (WatcherContext watcherContext = new WatcherContext())
            {
                try
                {
                    watcherContext.ParseParameters(args);
                }
                catch (ArgException exception)
                {
                    Console.WriteLine("Failed to parse arguments");
                    Console.WriteLine("");
                    Console.WriteLine(exception.Message);
                    Console.WriteLine("Parameter: " + exception.Argument);
                    // A parse failure ends the program before any initialization.
                    return;
                }

                if (watcherContext.Initialize())
                {
                    System.Windows.Forms.Application.Run(watcherContext);
                }
            }
        }
		#endregion
	}
}
