using System;
using TellaLin.Xtras;

namespace TellaLin.SyncService
{
    /// <summary>
    /// Serves the authentication and sync services on the default database until Enter is pressed.
    /// Like the other programs it first initializes the client (logging, locale; the language is asked for once).
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            TellaLinHelper.InitializeWpfClient();
            ServiceHoster.Start();
            Console.WriteLine("TellaLin sync service at {0}tpauth and {1}tpsync; Enter stops it.",
                ServiceHoster.AuthenticationServiceBaseAddress, ServiceHoster.SyncServiceBaseAddress);
            Console.ReadLine();
            ServiceHoster.Stop();
        }
    }
}
