using System;
using System.Configuration;
using System.ServiceModel;
using TellaLin.Business.Client;
using TellaLin.Core.Services;
using TellaLin.Core.Services.AuthenticationService;
using TellaLin.Core.Services.TimeEntryLoggingService;
using TellaLin.Core.Services.TimeEntryService;

namespace TellaLin.Studio.Core
{
    /// <summary>
    /// Hosts in process the Core.Services the Studio calls: authentication ("tpauth"), time-entry logging
    /// ("tplogging") and time entries ("tptimeEntries"), on net.tcp on this machine, each on the port of its
    /// application setting (Mono's net.tcp can't share a port between hosts). The endpoints are the app.config's.
    /// </summary>
    public static class TpStudioServiceHoster
    {
        private static ServiceHost authenticationHost;
        private static ServiceHost loggingHost;
        private static ServiceHost timeEntryHost;

        static TpStudioServiceHoster()
        {
            MappingDefinitions.Init();
        }

        public static Uri AuthenticationServiceBaseAddress
        {
            get { return BaseAddress("AuthenticationServicePort"); }
        }

        public static Uri TimeEntryLoggingServiceBaseAddress
        {
            get { return BaseAddress("TimeEntryLoggingServicePort"); }
        }

        public static Uri TimeEntryServiceBaseAddress
        {
            get { return BaseAddress("TimeEntryServicePort"); }
        }

        private static Uri BaseAddress(string portSetting)
        {
            return new Uri("net.tcp://127.0.0.1:" + int.Parse(ConfigurationManager.AppSettings[portSetting]) + "/TellaLinStudio/");
        }

        public static void Start()
        {
            authenticationHost = Open(typeof(TpAuthenticationService), AuthenticationServiceBaseAddress);
            loggingHost = Open(typeof(TimeEntryLoggingService), TimeEntryLoggingServiceBaseAddress);
            timeEntryHost = Open(typeof(TimeEntryService), TimeEntryServiceBaseAddress);
        }

        public static void Stop()
        {
            timeEntryHost.Close();
            loggingHost.Close();
            authenticationHost.Close();
        }

        private static ServiceHost Open(Type service, Uri baseAddress)
        {
            ClientFactory.TechLogService.LogInformation(typeof(TpStudioServiceHoster), "Starting " + service.Name + " ...");
            var host = new ServiceHost(service, baseAddress);
            host.Open();
            return host;
        }
    }
}
