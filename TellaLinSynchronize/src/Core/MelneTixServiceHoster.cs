/*
 * Hosts five WCF services in-process over named pipes on a worker thread, each at a base address
 * made unique per process by a fresh GUID. Start runs RunServiceHost through an asynchronous
 * delegate and blocks until StartEvent reports the hosts open or the worker ends early. Stop sets
 * StopEvent, which releases the worker's wait so it begins closing the hosts. The address
 * properties are read by client-side code to build endpoint addresses; the static constructor runs
 * on first use of any member, so the addresses exist before hosts or clients need them.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using TellaLin.Business.Client;

namespace TellaLin.Synchronize.Core
{
    public static class MelneTixServiceHoster
    {
        /// <summary>
        /// Both events are auto-reset: one Set releases one wait and then resets, and a Set with no
        /// waiter stays signaled until the next wait consumes it.
        /// </summary>
        private static readonly AutoResetEvent StopEvent;
        private static readonly AutoResetEvent StartEvent;

        static MelneTixServiceHoster()
        {
            StopEvent = new AutoResetEvent(false);
            StartEvent = new AutoResetEvent(false);
            // Mapping definitions are initialised once, before any service host is opened.
            TellaLin.Core.Services.MappingDefinitions.Init();
            AuthenticationServiceBaseAddress = new Uri("net.pipe://localhost/" + Guid.NewGuid() + "/");
            SyncServiceBaseAddress = new Uri("net.pipe://localhost/" + Guid.NewGuid() + "/");
            SyncInfoServiceBaseAddress = new Uri("net.pipe://localhost/" + Guid.NewGuid() + "/");
            ProjectServiceBaseAddress = new Uri("net.pipe://localhost/" + Guid.NewGuid() + "/");
            CommonTaskServiceBaseAddress = new Uri("net.pipe://localhost/" + Guid.NewGuid() + "/");
        }

        /// <summary>
        /// BaseAdress for the named pipe access to the SyncInfoService
        /// </summary>
        public static Uri SyncInfoServiceBaseAddress
        {
            get;
            private set;
        }

        /// <summary>
        /// BaseAdress for the named pipe access to the SyncService
        /// </summary>
        public static Uri SyncServiceBaseAddress
        {
            get;
            private set;
        }

        /// <summary>
        /// BaseAdress for the named pipe access to the ProjectService
        /// </summary>
        public static Uri ProjectServiceBaseAddress
        {
            get;
            private set;
        }

        /// <summary>
        /// BaseAdress for the named pipe access to the CommonTaskService
        /// </summary>
        public static Uri CommonTaskServiceBaseAddress
        {
            get;
            private set;
        }

        /// <summary>
        /// BaseAdress for the named pipe access to the AuthenticationService
        /// </summary>
        public static Uri AuthenticationServiceBaseAddress
        {
            get;
            private set;
        }

        /// <summary>
        /// Runs on a thread-pool thread for the whole lifetime of the hosts: it opens them in
        /// order, signals StartEvent, then blocks on StopEvent. If any Open throws, StartEvent is
        /// never set and the exception ends the method.
        /// </summary>
        private static void RunServiceHost()
        {
            ClientFactory.TechLogService.LogInformation(typeof(MelneTixServiceHoster), "Starting TpAuthenticationService ...");
            var authenticationHost = new ServiceHost(typeof(TellaLin.Core.Services.AuthenticationService.TpAuthenticationService), AuthenticationServiceBaseAddress);
            // Attached before Open so that a fault on this host is logged by OnFaultedState.
            authenticationHost.Faulted += OnFaultedState;
            authenticationHost.Open();

            ClientFactory.TechLogService.LogInformation(typeof(MelneTixServiceHoster), "Starting SyncService ...");
            var syncHost = new ServiceHost(typeof(TellaLin.Core.Services.SyncService.TpSyncService), SyncServiceBaseAddress);
            syncHost.Faulted += OnFaultedState;
            syncHost.Open();

            ClientFactory.TechLogService.LogInformation(typeof(MelneTixServiceHoster), "Starting SyncInfoService ...");
            var syncInfoHost = new ServiceHost(typeof(TellaLin.Core.Services.SyncService.TpSyncInfoService), SyncInfoServiceBaseAddress);
            syncInfoHost.Faulted += OnFaultedState;
            syncInfoHost.Open();

            ClientFactory.TechLogService.LogInformation(typeof(MelneTixServiceHoster), "Starting ProjectService ...");
            var projectHost = new ServiceHost(typeof(TellaLin.Core.Services.ProjectService.ProjectService), ProjectServiceBaseAddress);
            projectHost.Faulted += OnFaultedState;
            projectHost.Open();
                
            ClientFactory.TechLogService.LogInformation(typeof(MelneTixServiceHoster), "Starting CommonTaskService ...");
            var commonTaskHost = new ServiceHost(typeof(TellaLin.Core.Services.TaskService.CommonTaskService), CommonTaskServiceBaseAddress);
            commonTaskHost.Faulted += OnFaultedState;
            commonTaskHost.Open();

            // Releases Start, which is waiting on this event; from here the hosts stay open until
            // Stop is called.
            StartEvent.Set();

            StopEvent.WaitOne();
            // BeginClose with EndClose as its callback closes each host without waiting, so the
            // worker returns right after starting the five closes.
            syncHost.BeginClose(syncHost.EndClose, null);
            syncInfoHost.BeginClose(syncInfoHost.EndClose, null);
            projectHost.BeginClose(projectHost.EndClose, null);
            commonTaskHost.BeginClose(commonTaskHost.EndClose, null);
            authenticationHost.BeginClose(authenticationHost.EndClose, null);

        }

        public static void Start()
        {
            var runHost = new Action(RunServiceHost);
            var asyncResult = runHost.BeginInvoke(null, null);
            // WaitAny returns 0 when StartEvent fires, meaning all hosts are open. It returns 1
            // when the worker finished first, which happens only if it threw before setting
            // StartEvent; EndInvoke then rethrows that exception to the caller of Start.
            if (WaitHandle.WaitAny(new WaitHandle[] { StartEvent, asyncResult.AsyncWaitHandle }) == 1)
            {
                runHost.EndInvoke(asyncResult);
            }
        }

        public static void Stop()
        {
            // Only one worker waits on StopEvent, so one Set ends it; calling Stop before Start
            // leaves the event signaled, and the next worker would close its hosts right after
            // opening them.
            StopEvent.Set();    
        }

        private static void OnFaultedState(object sender, EventArgs e)
        {
            // Only ServiceHost senders are logged; any other sender is ignored.
            var serviceHost = sender as ServiceHost;
            if (serviceHost == null)
            {
                return;
            }

            // The first base address identifies which of the five hosts faulted, since each has
            // its own GUID path.
            ClientFactory.TechLogService.LogError(typeof(MelneTixServiceHoster), "Faulted Service " + serviceHost.BaseAddresses.First().AbsoluteUri);
        }
    }
}
