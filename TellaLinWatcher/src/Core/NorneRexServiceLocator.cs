/*
 * Registers Ninject bindings that create WCF clients for the six services hosted by
 * NorneRexServiceHoster, plus a singleton TpAuthentication and three delegate types. All of this
 * happens in the static constructor, which runs on first use of the class. Each Tp*Service method
 * resolves a client, opens it and runs a caller-supplied action on it; on any exception it logs
 * and aborts the client instead of rethrowing. Reading the hoster's address properties runs the
 * hoster's static constructor, so both classes share the same GUID-based addresses.
 */
using System;
using System.ServiceModel;
using PrilaVia.Utils;
using PrilaVia.Utils.WCF;
using Ninject;
using static TellaLin.Business.Client.ClientFactory;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.UIDataModel.Settings;
using TellaLin.Wpf.Common.UI.AuthenticationService;
using TellaLin.Wpf.Common.UI.CommonTaskService;
using TellaLin.Wpf.Common.UI.Core;
using TellaLin.Wpf.Common.UI.LicensingService;
using TellaLin.Wpf.Common.UI.ProjectService;
using TellaLin.Wpf.Common.UI.TimeEntryLoggingService;
using TellaLin.Wpf.Common.UI.TimeEntryService;
using ServiceContext = PrilaVia.Utils.Ninjects;

namespace TellaLin.Watcher.Core
{
    public class NorneRexServiceLocator
    {
        static NorneRexServiceLocator()
        {
            ServiceContext.Kernel.Bind<TpAuthenticationServiceClient>().ToProvider(
                new WcfServiceProvider<TpAuthenticationServiceClient>(
                    "NamedPipeBinding",
                    NorneRexServiceHoster.AuthenticationServiceBaseAddress.AbsoluteUri + "tpauth"));
            ServiceContext.Kernel.Bind<TimeEntryLoggingServiceClient>().ToProvider(
                new WcfServiceProvider<TimeEntryLoggingServiceClient>(
                    "NamedPipeBinding",
                    NorneRexServiceHoster.TimeEntryLoggingServiceBaseAddress.AbsoluteUri + "tplogging"));
            ServiceContext.Kernel.Bind<ProjectServiceClient>().ToProvider(
                new WcfServiceProvider<ProjectServiceClient>(
                    "NamedPipeBinding",
                    NorneRexServiceHoster.ProjectServiceBaseAddress.AbsoluteUri + "tpprojects"));
            ServiceContext.Kernel.Bind<CommonTaskServiceClient>().ToProvider(
                new WcfServiceProvider<CommonTaskServiceClient>(
                    "NamedPipeBinding",
                    NorneRexServiceHoster.CommonTaskServiceBaseAddress.AbsoluteUri + "tptasks"));
            ServiceContext.Kernel.Bind<TimeEntryServiceClient>().ToProvider(
                new WcfServiceProvider<TimeEntryServiceClient>(
                    "NamedPipeBinding",
                    NorneRexServiceHoster.TimeEntryServiceBaseAddress.AbsoluteUri + "tptimeEntries"));
            ServiceContext.Kernel.Bind<LicensingServiceClient>().ToProvider(
                new WcfServiceProvider<LicensingServiceClient>(
                    "NamedPipeBinding",
                    NorneRexServiceHoster.LicensingServiceBaseAddress.AbsoluteUri + "tplicensing"));

            // Built once, on first resolution. The UI culture is captured from whichever thread
            // resolves it first, and the logon name comes from the default connection.
            ServiceContext.Kernel.Bind<TpAuthentication>().ToMethod(ctx => { return new TpAuthentication(System.Threading.Thread.CurrentThread.CurrentUICulture, TpProducts.ApplicationKey, TpClientGuiProvider.GetLogonName(TpClientGuiProvider.GetDefaultConnection()), string.Empty); }).InSingletonScope();

            // These bindings hand out the static methods below as delegate instances.
            ServiceContext.Kernel.Bind<LoggingServiceDelegate>().ToMethod(context => TpLoggingService);
            ServiceContext.Kernel.Bind<TimeEntryServiceDelegate>().ToMethod(context => TpTimeEntryService);
            ServiceContext.Kernel.Bind<AuthenticationServiceDelegate>().ToMethod(context => TpAuthenticationService);
        }

        /// <summary>
        /// Resolves a client, opens it and passes it to serviceCall. An exception from Open or from
        /// serviceCall is logged and the client is aborted. The exception is not rethrown, so the
        /// caller sees a normal return.
        /// </summary>
        public static void TpAuthenticationService(Action<TpAuthenticationServiceClient> serviceCall)
        {
            var serviceProxy = ServiceContext.Kernel.Get<TpAuthenticationServiceClient>();

            try
            {
                serviceProxy.Open();
                serviceCall(serviceProxy);
            }
            catch (Exception e)
            {
                TechLogService.LogException(typeof(NorneRexServiceLocator), e);
                serviceProxy.Abort();
            }
        }

        /// <summary>
        /// Same open, call, and log-and-abort pattern as TpAuthenticationService, for the time
        /// entry logging client.
        /// </summary>
        public static void TpLoggingService(Action<TimeEntryLoggingServiceClient> serviceCall)
        {
            var serviceProxy = ServiceContext.Kernel.Get<TimeEntryLoggingServiceClient>();

            try
            {
                serviceProxy.Open();
                serviceCall(serviceProxy);
            }
            catch (Exception e)
            {
                TechLogService.LogException(typeof(NorneRexServiceLocator), e);
                serviceProxy.Abort();
            }
        }

        /// <summary>
        /// Same pattern, for the time entry client.
        /// </summary>
        public static void TpTimeEntryService(Action<TimeEntryServiceClient> serviceCall)
        {
            var serviceProxy = ServiceContext.Kernel.Get<TimeEntryServiceClient>();

            try
            {
                serviceProxy.Open();
                serviceCall(serviceProxy);
            }
            catch (Exception e)
            {
                TechLogService.LogException(typeof(NorneRexServiceLocator), e);
                serviceProxy.Abort();
            }
        }

        /// <summary>
        /// Same pattern, for the project client.
        /// </summary>
        public static void TpProjectService(Action<ProjectServiceClient> serviceCall)
        {
            var serviceProxy = ServiceContext.Kernel.Get<ProjectServiceClient>();

            try
            {
                serviceProxy.Open();
                serviceCall(serviceProxy);
            }
            catch (Exception e)
            {
                TechLogService.LogException(typeof(NorneRexServiceLocator), e);
                serviceProxy.Abort();
            }
        }

        /// <summary>
        /// Same pattern, for the common task client.
        /// </summary>
        public static void TpCommonTaskService(Action<CommonTaskServiceClient> serviceCall)
        {
            var serviceProxy = ServiceContext.Kernel.Get<CommonTaskServiceClient>();

            try
            {
                serviceProxy.Open();
                serviceCall(serviceProxy);
            }
            catch (Exception e)
            {
                TechLogService.LogException(typeof(NorneRexServiceLocator), e);
                serviceProxy.Abort();
            }
        }
        
        /// <summary>
        /// Same pattern, for the licensing client.
        /// </summary>
        public static void TpLicensingService(Action<LicensingServiceClient> serviceCall)
        {
            var serviceProxy = ServiceContext.Kernel.Get<LicensingServiceClient>();

            try
            {
                serviceProxy.Open();
                serviceCall(serviceProxy);
            }
            catch (Exception e)
            {
                TechLogService.LogException(typeof(NorneRexServiceLocator), e);
                serviceProxy.Abort();
            }
        }

        /// <summary>
        /// Returns the singleton TpAuthentication bound in the static constructor; the first read
        /// creates it.
        /// </summary>
        public static TpAuthentication Authentication
        {
            get
            {
                return ServiceContext.Kernel.Get<TpAuthentication>();
            }
        }
    }
}
