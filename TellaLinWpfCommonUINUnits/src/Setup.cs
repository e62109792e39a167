using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using NUnit.Framework;
using TellaLin.Core.Services;
using TellaLin.Wpf.Common.UI.Mappings;
using TellaLin.Xtras;

namespace TellaLin.Wpf.Common.UI.NUnits {
    /// <summary>
    /// Makes the test database and hosts the Core.Services the TellaLinWpfCommonUI clients call, each on net.tcp on 127.0.0.1 on a port of
    /// its own from 8750 (Mono's net.tcp can't share a port between hosts; named pipes fail under Mono).
    /// </summary>
    [SetUpFixture]
    public class Setup {
        private static readonly List<ServiceHost> hosts = new List<ServiceHost>();
        private static readonly Dictionary<Type, Uri> addresses = new Dictionary<Type, Uri>();

        [SetUp]
        public void SetupTestCases() {
            TellaLinHelper.InitializeWpfClient();
            TestDatabase.Create();
            MappingDefinitions.Init();
            TimeEntryDtoMapping.Init(); // as the Watcher's controller does at its start
            Host(typeof(TellaLin.Core.Services.AuthenticationService.TpAuthenticationService), 8750);
            Host(typeof(TellaLin.Core.Services.TimeEntryLoggingService.TimeEntryLoggingService), 8751);
            Host(typeof(TellaLin.Core.Services.TimeEntryService.TimeEntryService), 8752);
            Host(typeof(TellaLin.Core.Services.ProjectService.ProjectService), 8753);
            Host(typeof(TellaLin.Core.Services.TaskService.CommonTaskService), 8754);
            Host(typeof(TellaLin.Core.Services.LicensingService.LicensingService), 8755);
        }

        [TearDown]
        public void TearDownTestCases() {
            hosts.ForEach(host => host.Abort());
        }

        /// <summary>A binding and address for a TellaLinWpfCommonUI client of the given service, as its constructor takes them.</summary>
        public static NetTcpBinding Binding {
            get { return new NetTcpBinding(SecurityMode.None); }
        }

        public static EndpointAddress Address(Type service) {
            return new EndpointAddress(addresses[service]);
        }

        private static void Host(Type service, int port) {
            Uri address = new Uri("net.tcp://127.0.0.1:" + port + "/TellaLin/" + service.Name);
            ServiceHost host = new ServiceHost(service);
            Type contract = service.GetInterfaces().Single(i => i.IsDefined(typeof(ServiceContractAttribute), false));
            host.AddServiceEndpoint(contract, Binding, address);
            host.Open();
            hosts.Add(host);
            addresses[service] = address;
        }
    }
}
