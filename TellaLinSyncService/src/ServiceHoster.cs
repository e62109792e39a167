using System;
using System.Configuration;
using System.ServiceModel;
using TellaLin.SyncService.Implementation;

namespace TellaLin.SyncService {
    /// <summary>
    /// Hosts the authentication service (endpoint "tpauth") and the sync service (endpoint "tpsync") on net.tcp
    /// on localhost, each on the port of its application setting (Mono's net.tcp can't share a port between hosts).
    /// </summary>
    public static class ServiceHoster {
        private static ServiceHost authenticationHost;
        private static ServiceHost syncHost;

        public static Uri AuthenticationServiceBaseAddress {
            get { return BaseAddress("AuthenticationServicePort"); }
        }

        public static Uri SyncServiceBaseAddress {
            get { return BaseAddress("SyncServicePort"); }
        }

        private static Uri BaseAddress(string portSetting) {
            return new Uri("net.tcp://127.0.0.1:" + int.Parse(ConfigurationManager.AppSettings[portSetting]) + "/TellaLin/");
        }

        public static void Start() {
            authenticationHost = Open(typeof(TpAuthenticationService), typeof(ITpAuthenticationService), AuthenticationServiceBaseAddress, "tpauth");
            syncHost = Open(typeof(TpSyncService), typeof(ITpSyncService), SyncServiceBaseAddress, "tpsync");
        }

        public static void Stop() {
            syncHost.Close();
            authenticationHost.Close();
        }

        private static ServiceHost Open(Type service, Type contract, Uri baseAddress, string address) {
            ServiceHost host = new ServiceHost(service, baseAddress);
            host.AddServiceEndpoint(contract, new NetTcpBinding(SecurityMode.None), address);
            host.Open();
            return host;
        }
    }
}
