/*
 * Hosts six WCF services in-process on named pipes, each under its own GUID-based base address
 * created once in the static constructor. Start launches a background thread that opens all hosts,
 * signals StartEvent and then blocks on StopEvent, and Start returns only after that signal. Stop
 * releases the thread, which then starts closing every host asynchronously. The base address
 * properties are public so clients in the same process can build matching endpoints.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using static TellaLin.Business.Client.ClientFactory;
using TellaLin.Core.Services;
using TellaLin.Core.Services.AuthenticationService;
using TellaLin.Core.Services.LicensingService;
using TellaLin.Core.Services.ProjectService;
using TellaLin.Core.Services.TaskService;
using TellaLin.Core.Services.TimeEntryLoggingService;
using TellaLin.Core.Services.TimeEntryService;

namespace TellaLin.Watcher.Core
{
    public static class NorneRexServiceHoster
    {
        /// <summary>
        /// Both are AutoResetEvents, so each Set releases one wait and then resets. If Stop is
        /// called before the host thread reaches its wait, the signal stays set and the thread
        /// closes the hosts as soon as they are open.
        /// </summary>
        private static readonly AutoResetEvent StopEvent = new AutoResetEvent(false);
        private static readonly AutoResetEvent StartEvent = new AutoResetEvent(false);

        static NorneRexServiceHoster()
        {
            MappingDefinitions.Init();

            AuthenticationServiceBaseAddress = new Uri("net.pipe://localhost/" + Guid.NewGuid() + "/");
            TimeEntryLoggingServiceBaseAddress = new Uri("net.pipe://localhost/" + Guid.NewGuid() + "/");
            ProjectServiceBaseAddress = new Uri("net.pipe://localhost/" + Guid.NewGuid() + "/");
            CommonTaskServiceBaseAddress = new Uri("net.pipe://localhost/" + Guid.NewGuid() + "/");
            TimeEntryServiceBaseAddress = new Uri("net.pipe://localhost/" + Guid.NewGuid() + "/");
            LicensingServiceBaseAddress = new Uri("net.pipe://localhost/" + Guid.NewGuid() + "/");
        }

        public static Uri AuthenticationServiceBaseAddress
        {
            get;
            private set;
        }

        public static Uri TimeEntryLoggingServiceBaseAddress
        {
            get;
            private set;
        }

        public static Uri ProjectServiceBaseAddress
        {
            get;
            private set;
        }

        public static Uri CommonTaskServiceBaseAddress
        {
            get;
            private set;
        }

        public static Uri TimeEntryServiceBaseAddress
        {
            get;
            private set;
        }

        public static Uri LicensingServiceBaseAddress
        {
            get;
            private set;
        }

        /// <summary>
        /// Runs on the background thread started by Start. The hosts are opened one after another
        /// in this order. Each has OnFaultedState attached before Open, so faults from the moment
        /// of opening are logged.
        /// </summary>
        private static void RunServiceHost()
        {
            TechLogService.LogInformation(typeof(NorneRexServiceHoster), "Starting TpAuthenticationService ...");
            var authenticationHost = new ServiceHost(typeof(TpAuthenticationService), AuthenticationServiceBaseAddress);
            authenticationHost.Faulted += OnFaultedState;
            authenticationHost.Open();

            TechLogService.LogInformation(typeof(NorneRexServiceHoster), "Starting TimeEntryLoggingService ...");
            var loggingHost = new ServiceHost(typeof(TimeEntryLoggingService), TimeEntryLoggingServiceBaseAddress);
            loggingHost.Faulted += OnFaultedState;
            loggingHost.Open();

            TechLogService.LogInformation(typeof(NorneRexServiceHoster), "Starting ProjectServicee ...");
            var projectHost = new ServiceHost(typeof(ProjectService), ProjectServiceBaseAddress);
            projectHost.Faulted += OnFaultedState;
            projectHost.Open();

            TechLogService.LogInformation(typeof(NorneRexServiceHoster), "Starting CommonTaskService ...");
            var commonTaskHost = new ServiceHost(typeof(CommonTaskService), CommonTaskServiceBaseAddress);
            commonTaskHost.Faulted += OnFaultedState;
            commonTaskHost.Open();

            TechLogService.LogInformation(typeof(NorneRexServiceHoster), "Starting TimeEntryServicee ...");
            var timeEntryHost = new ServiceHost(typeof(TimeEntryService), TimeEntryServiceBaseAddress);
            timeEntryHost.Faulted += OnFaultedState;
            timeEntryHost.Open();

            TechLogService.LogInformation(typeof(NorneRexServiceHoster), "Starting LicensingService ...");
            var licensingHost = new ServiceHost(typeof(LicensingService), LicensingServiceBaseAddress);
            licensingHost.Faulted += OnFaultedState;
            licensingHost.Open();

            // Set only after all six Open calls have returned, which unblocks Start on the calling
            // thread.
            StartEvent.Set();
            
            StopEvent.WaitOne();


            // BeginClose, with EndClose as its callback, closes each host without waiting, so the
            // method returns right after starting the six closes.
            authenticationHost.BeginClose(authenticationHost.EndClose, null);
            loggingHost.BeginClose(loggingHost.EndClose, null);
            projectHost.BeginClose(projectHost.EndClose, null);
            commonTaskHost.BeginClose(commonTaskHost.EndClose, null);
            timeEntryHost.BeginClose(timeEntryHost.EndClose, null);
            licensingHost.BeginClose(licensingHost.EndClose, null);

        }

        /// <summary>
        /// Logs the first base address of a faulted host. Senders that are not ServiceHost
        /// instances are ignored.
        /// </summary>
        private static void OnFaultedState(object sender, EventArgs e)
        {
            var serviceHost = sender as ServiceHost;
            if (serviceHost == null)
            {
                return;
            }

            TechLogService.LogError(typeof(NorneRexServiceHoster), "Faulted Service " + serviceHost.BaseAddresses.First().AbsoluteUri);
        }

        public static void Start()
        {
            // Because IsBackground is set, this thread does not keep the process alive if Stop is
            // never called.
            var serviceCallThread = new Thread(RunServiceHost)
            {
                IsBackground = true
            };

            serviceCallThread.Start();
            StartEvent.WaitOne();
        }

        public static void Stop()
        {
            StopEvent.Set();
        }
    }
}
