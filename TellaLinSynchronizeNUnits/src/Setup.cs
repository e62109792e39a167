using System;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceModel;
using NUnit.Framework;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Synchronize.Mappings;
using TellaLin.Synchronize.TpSyncInfoService;
using TellaLin.Synchronize.TpSyncService;
using TellaLin.UIDataModel.Settings;

namespace TellaLin.Synchronize.NUnits
{
    /// <summary>
    /// Makes the test database, hosts the local sync and authentication services on net.tcp 127.0.0.1 (the ports of the
    /// settings; Synchronize's hoster uses named pipes, which Mono lacks), starts the cloud stand-in TpCloudSyncServer.exe and
    /// sets up the mappings as MelneTixKernel does.
    /// </summary>
    [SetUpFixture]
    public class Setup
    {
        private static ServiceHost syncHost;
        private static ServiceHost syncInfoHost;
        private static ServiceHost authenticationHost;
        private static Process cloudServer;

        [SetUp]
        public void SetupTestCases()
        {
            // the localized texts of the faults, as TellaLinHelper.InitializeWpfClient sets them at Synchronize's start (which
            // also makes a Windows Forms dialog whose synchronization context stalls the cloud client's HTTP calls under Mono)
            PrilaVia.Windows.Localization.BaseDirectoryReader = Path.Combine(Directory.GetCurrentDirectory(), "locale");
            TestDatabase.Create();
            TellaLin.Core.Services.MappingDefinitions.Init();
            TimeEntryDtoMapping.Init();
            TaskDtoMapping.Init();
            ProjectDtoMapping.Init();
            syncHost = Host(typeof(TellaLin.Core.Services.SyncService.TpSyncService), "SyncServicePort");
            syncInfoHost = Host(typeof(TellaLin.Core.Services.SyncService.TpSyncInfoService), "SyncInfoServicePort");
            authenticationHost = Host(typeof(TellaLin.Core.Services.AuthenticationService.TpAuthenticationService), "AuthenticationServicePort");

            cloudServer = Process.Start(new ProcessStartInfo("mono", "TpCloudSyncServer.exe")
            {
                UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true
            });
            Console.WriteLine(cloudServer.StandardOutput.ReadLine());
        }

        [TearDown]
        public void TearDownTestCases()
        {
            cloudServer.StandardInput.WriteLine();
            cloudServer.WaitForExit(10000);
            syncHost.Close();
            syncInfoHost.Close();
            authenticationHost.Close();
        }

        public static TpAuthentication Authentication(string logonName)
        {
            return new TpAuthentication(CultureInfo.CurrentUICulture, TpProducts.ApplicationKey, logonName, string.Empty);
        }

        public static TpSyncInfoServiceClient SyncInfoClient()
        {
            return new TpSyncInfoServiceClient(Binding(), new EndpointAddress(Address("SyncInfoServicePort")));
        }

        public static TellaLin.Wpf.Common.UI.AuthenticationService.TpAuthenticationServiceClient AuthenticationClient()
        {
            return new TellaLin.Wpf.Common.UI.AuthenticationService.TpAuthenticationServiceClient(Binding(), new EndpointAddress(Address("AuthenticationServicePort")));
        }

        /// <summary>Synchronize's cloud client, given its binding and address: under Mono a client from the configuration
        /// can't be made once the WPF assembly is loaded (Mono looks for the contract in every loaded assembly's types).</summary>
        public static TellaLin.Synchronize.TpCloudSyncService.TpSyncServiceClient CloudSyncClient()
        {
            return new TellaLin.Synchronize.TpCloudSyncService.TpSyncServiceClient(new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue },
                new EndpointAddress(ConfigurationManager.AppSettings["CloudSyncServiceAddress"]));
        }

        public static TpSyncServiceClient SyncClient(ITpSyncServiceCallback callback)
        {
            return new TpSyncServiceClient(new InstanceContext(callback), Binding(), new EndpointAddress(Address("SyncServicePort")));
        }

        private static ServiceHost Host(Type service, string portSetting)
        {
            var host = new ServiceHost(service);
            Type contract = service.GetInterfaces().First(i => i.IsDefined(typeof(ServiceContractAttribute), false));
            host.AddServiceEndpoint(contract, Binding(), Address(portSetting));
            host.Open();
            return host;
        }

        private static Uri Address(string portSetting)
        {
            return new Uri("net.tcp://127.0.0.1:" + int.Parse(ConfigurationManager.AppSettings[portSetting]) + "/TellaLin/sync");
        }

        private static NetTcpBinding Binding()
        {
            return new NetTcpBinding(SecurityMode.None) { MaxReceivedMessageSize = int.MaxValue };
        }
    }
}
