using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Ninject;
using NUnit.Framework;
using PrilaVia.Utils;
using PrilaVia.Utils.WCF;
using TellaLin.Core.Services;
using TellaLin.Watcher.Core;
using TellaLin.Wpf.Common.UI.AuthenticationService;
using TellaLin.Wpf.Common.UI.CommonTaskService;
using TellaLin.Wpf.Common.UI.ProjectService;
using TellaLin.Wpf.Common.UI.TimeEntryLoggingService;
using TellaLin.Wpf.Common.UI.TimeEntryService;
using TellaLin.Xtras;
using Services = TellaLin.Core.Services;

namespace TellaLin.Watcher.NUnits
{
    /// <summary>
    /// Makes the test database and hosts the Core.Services on net.tcp on 127.0.0.1, ports 8770 on (NorneRexServiceHoster's
    /// named pipes fail under Mono); NorneRexServiceLocator's clients are bound anew to those addresses, through its
    /// "NamedPipeBinding" endpoints, which the tests' config makes net.tcp.
    /// </summary>
    [SetUpFixture]
    public class Setup
    {
        private static readonly List<ServiceHost> hosts = new List<ServiceHost>();

        [SetUp]
        public void SetupTestCases()
        {
            TellaLinHelper.InitializeWpfClient();
            TestDatabase.Create();
            MappingDefinitions.Init();
            // the locator's static constructor binds its clients to the hoster's addresses first
            Assert.IsNotNull(NorneRexServiceLocator.Authentication);
            Host<TpAuthenticationServiceClient>(typeof(Services.AuthenticationService.TpAuthenticationService), 8770);
            Host<TimeEntryLoggingServiceClient>(typeof(Services.TimeEntryLoggingService.TimeEntryLoggingService), 8771);
            Host<ProjectServiceClient>(typeof(Services.ProjectService.ProjectService), 8772);
            Host<CommonTaskServiceClient>(typeof(Services.TaskService.CommonTaskService), 8773);
            Host<TimeEntryServiceClient>(typeof(Services.TimeEntryService.TimeEntryService), 8774);
        }

        [TearDown]
        public void TearDownTestCases()
        {
            hosts.ForEach(host => host.Abort());
        }

        private static void Host<TClient>(Type service, int port)
        {
            string address = "net.tcp://127.0.0.1:" + port + "/TellaLin/" + service.Name;
            var host = new ServiceHost(service);
            Type contract = service.GetInterfaces().Single(i => i.IsDefined(typeof(ServiceContractAttribute), false));
            host.AddServiceEndpoint(contract, new NetTcpBinding(SecurityMode.None) { MaxReceivedMessageSize = 4194304 }, address);
            host.Open();
            hosts.Add(host);
            Ninjects.Kernel.Rebind<TClient>().ToProvider(new WcfServiceProvider<TClient>("NamedPipeBinding", address));
        }
    }
}
