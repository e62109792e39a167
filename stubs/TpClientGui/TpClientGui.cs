/*
 * Stands in for TpClientGui.exe, the TellaLin client (not in this repository) that Profiles starts with
 * /identity="<logon name>": it reports the identity it was started for, on standard output and in a message box.
 */
using System;
using System.Windows.Forms;

namespace TpClientGui
{
    public static class StandIn
    {
        [STAThread]
        private static void Main(string[] args)
        {
            string identity = string.Empty;
            foreach (string arg in args)
            {
                if (arg.StartsWith("/identity=", StringComparison.OrdinalIgnoreCase))
                    identity = arg.Substring("/identity=".Length).Trim('"');
            }
            string report = "TpClientGui (stand-in) started for identity: " + identity;
            Console.WriteLine(report);
            MessageBox.Show(report, "TpClientGui");
        }
    }
}
