/*
 * Runs every service in-process for the tests and gives each test a channel to it. Start opens one
 * ServiceHost per row of the services table, on port FirstServicePort plus the row index. Call and
 * CallSync find the row of the requested client contract and rebuild the same address, so a row's
 * position ties host and client together. Start must run before any call, and Stop aborts and
 * forgets the hosts. Both sides use NetTcpBinding with security off, so their bindings match.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.ServiceModel;
using TellaLin.Core.Services.AuthenticationService;
using TellaLin.Core.Services.LicensingService;
using TellaLin.Core.Services.ProjectService;
using TellaLin.Core.Services.SyncService;
using TellaLin.Core.Services.TaskService;
using TellaLin.Core.Services.TimeEntryLoggingService;
using TellaLin.Core.Services.TimeEntryService;

namespace TellaLin.Core.Services.NUnits
{
    /// <summary>
    /// Hosts the services as the WPF programs' hosters do, but on net.tcp (named pipes fail under Mono), each on a port
    /// of its own from the FirstServicePort setting on, and calls them through the clients' contracts.
    /// </summary>
    public static class Services
    {
        /// <summary>The service, its server contract and the client contract that calls it.</summary>
        private static readonly Type[][] services =
            {
                new[] { typeof(TpAuthenticationService), typeof(ITpAuthenticationService), typeof(Wpf.Common.UI.AuthenticationService.ITpAuthenticationService) },
                new[] { typeof(TimeEntryLoggingService.TimeEntryLoggingService), typeof(ITimeEntryLoggingService), typeof(Wpf.Common.UI.TimeEntryLoggingService.ITimeEntryLoggingService) },
                new[] { typeof(ProjectService.ProjectService), typeof(IProjectService), typeof(Wpf.Common.UI.ProjectService.IProjectService) },
                new[] { typeof(CommonTaskService), typeof(ICommonTaskService), typeof(Wpf.Common.UI.CommonTaskService.ICommonTaskService) },
                new[] { typeof(TimeEntryService.TimeEntryService), typeof(ITimeEntryService), typeof(Wpf.Common.UI.TimeEntryService.ITimeEntryService) },
                new[] { typeof(LicensingService.LicensingService), typeof(ILicensingService), typeof(Wpf.Common.UI.LicensingService.ILicensingService) },
                new[] { typeof(TpSyncInfoService), typeof(ITpSyncInfoService), typeof(Synchronize.TpSyncInfoService.ITpSyncInfoService) },
                new[] { typeof(TpSyncService), typeof(ITpSyncService), typeof(Synchronize.TpSyncService.ITpSyncService) }
            };

        /// <summary>
        /// Filled by Start and emptied by Stop.
        /// </summary>
        private static readonly List<ServiceHost> hosts = new List<ServiceHost>();

        private static Uri Address(int index)
        {
            return new Uri(string.Format("net.tcp://{0}:{1}/TellaLin/service", ConfigurationManager.AppSettings["ServiceHost"],
                int.Parse(ConfigurationManager.AppSettings["FirstServicePort"]) + index));
        }

        private static Uri AddressOf(Type clientContract)
        {
            // Matches on the third column, the client contract. A type missing from the table
            // gives index -1, which is the port just below FirstServicePort, where none of these
            // hosts listens.
            return Address(Array.FindIndex(services, s => s[2] == clientContract));
        }

        public static void Start()
        {
            for (int i = 0; i < services.Length; i++)
            {
                // The host is built from the implementation type and exposes it under the server
                // contract. If Open throws, the hosts opened before it are already in the list, so
                // Stop still aborts them.
                var host = new ServiceHost(services[i][0]);
                host.AddServiceEndpoint(services[i][1], new NetTcpBinding(SecurityMode.None), Address(i));
                host.Open();
                hosts.Add(host);
            }
        }

        public static void Stop()
        {
            // Abort shuts each host down at once without waiting for pending calls.
            hosts.ForEach(h => h.Abort());
            hosts.Clear();
        }

        /// <summary>Calls the service through a channel of the client's contract.</summary>
        public static void Call<TContract>(Action<TContract> call)
        {
            var factory = new ChannelFactory<TContract>(new NetTcpBinding(SecurityMode.None), new EndpointAddress(AddressOf(typeof(TContract))));
            try
            {
                // The channel lives only inside the callback, and Close runs only if the callback
                // returns without throwing.
                call(factory.CreateChannel());
                factory.Close();
            }
            finally
            {
                // Abort runs in every case, so a factory left open by an exception is torn down
                // too.
                factory.Abort();
            }
        }

        /// <summary>Calls the duplex sync service; its callback gets the outcome (a duplex client ends with Abort() under Mono).</summary>
        public static void CallSync(SyncCallback callback, Action<Synchronize.TpSyncService.ITpSyncService> call)
        {
            // The callback object is wrapped in an InstanceContext so that the service's callback
            // calls reach it over the duplex channel.
            var factory = new DuplexChannelFactory<Synchronize.TpSyncService.ITpSyncService>(new InstanceContext(callback),
                new NetTcpBinding(SecurityMode.None), new EndpointAddress(AddressOf(typeof(Synchronize.TpSyncService.ITpSyncService))));
            try
            {
                call(factory.CreateChannel());
                // Blocks until the service reports an end or the one-minute wait lapses. The
                // result is not checked here, so callers read Succeeded and Fault instead.
                callback.WaitForEnd();
            }
            finally
            {
                factory.Abort();
            }
        }
    }
}
