/*
 * Binds WCF clients for the three hosted services into the kernel, and runs each service call on a
 * freshly resolved and opened proxy. TellaLinWpfCommonUI's view models reach the same runners
 * through the delegates bound here. CreateNewAuthentication builds the credentials that each call
 * carries.
 */
using System;
using System.Threading;
using Ninject;
using PrilaVia.Utils;
using PrilaVia.Utils.WCF;
using TellaLin.Business.Client;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.UIDataModel.Settings;
using TellaLin.Wpf.Common.UI.AuthenticationService;
using TellaLin.Wpf.Common.UI.Core;
using TellaLin.Wpf.Common.UI.TimeEntryLoggingService;
using TellaLin.Wpf.Common.UI.TimeEntryService;

namespace TellaLin.Studio.Core
{
    /// <summary>
    /// Hands out the clients of the services TpStudioServiceHoster hosts ("TcpBinding" endpoints of the app.config),
    /// and the delegates through which TellaLinWpfCommonUI's view models call them.
    /// </summary>
    public class TpStudioServiceLocator
    {
        /// <summary>
        /// Runs on first use of any member, including CreateNewAuthentication. It reads the
        /// hoster's addresses, so a missing or non-numeric port setting makes int.Parse throw and
        /// the type fails to initialise.
        /// </summary>
        static TpStudioServiceLocator()
        {
            Ninjects.Kernel.Bind<TpAuthenticationServiceClient>().ToProvider(
                new WcfServiceProvider<TpAuthenticationServiceClient>(
                    "TcpBinding",
                    TpStudioServiceHoster.AuthenticationServiceBaseAddress.AbsoluteUri + "tpauth"));
            Ninjects.Kernel.Bind<TimeEntryLoggingServiceClient>().ToProvider(
                new WcfServiceProvider<TimeEntryLoggingServiceClient>(
                    "TcpBinding",
                    TpStudioServiceHoster.TimeEntryLoggingServiceBaseAddress.AbsoluteUri + "tplogging"));
            Ninjects.Kernel.Bind<TimeEntryServiceClient>().ToProvider(
                new WcfServiceProvider<TimeEntryServiceClient>(
                    "TcpBinding",
                    TpStudioServiceHoster.TimeEntryServiceBaseAddress.AbsoluteUri + "tptimeEntries"));

            // Each resolution returns the method group as the delegate, so the view models go
            // through the same open, log and abort handling.
            Ninjects.Kernel.Bind<LoggingServiceDelegate>().ToMethod(context => TpLoggingService);
            Ninjects.Kernel.Bind<TimeEntryServiceDelegate>().ToMethod(context => TpTimeEntryService);
            Ninjects.Kernel.Bind<AuthenticationServiceDelegate>().ToMethod(context => TpAuthenticationService);
        }

        /// <summary>
        /// Opens a proxy and hands it to serviceCall, which must close the proxy itself. Any
        /// exception from opening or from the call is logged and the proxy is aborted, but the
        /// exception is not rethrown, so callers only notice a failure through out values left
        /// unset.
        /// </summary>
        public static void TpAuthenticationService(Action<TpAuthenticationServiceClient> serviceCall)
        {
            var serviceProxy = Ninjects.Kernel.Get<TpAuthenticationServiceClient>();

            try
            {
                serviceProxy.Open();
                serviceCall(serviceProxy);
            }
            catch (Exception e)
            {
                ClientFactory.TechLogService.LogException(typeof(TpStudioServiceLocator), e);
                serviceProxy.Abort();
            }
        }

        /// <summary>
        /// Follows the same pattern as TpAuthenticationService, for the logging client.
        /// </summary>
        public static void TpLoggingService(Action<TimeEntryLoggingServiceClient> serviceCall)
        {
            var serviceProxy = Ninjects.Kernel.Get<TimeEntryLoggingServiceClient>();

            try
            {
                serviceProxy.Open();
                serviceCall(serviceProxy);
            }
            catch (Exception e)
            {
                ClientFactory.TechLogService.LogException(typeof(TpStudioServiceLocator), e);
                serviceProxy.Abort();
            }
        }

        /// <summary>
        /// Follows the same pattern again, for the time-entry client.
        /// </summary>
        public static void TpTimeEntryService(Action<TimeEntryServiceClient> serviceCall)
        {
            var serviceProxy = Ninjects.Kernel.Get<TimeEntryServiceClient>();

            try
            {
                serviceProxy.Open();
                serviceCall(serviceProxy);
            }
            catch (Exception e)
            {
                ClientFactory.TechLogService.LogException(typeof(TpStudioServiceLocator), e);
                serviceProxy.Abort();
            }
        }

        /// <summary>
        /// A fresh authentication of the user logged on to the default database, each time it is read.
        /// </summary>
        public static TpAuthentication CreateNewAuthentication
        {
            // Combines the UI culture, the product key and the logon name for the default
            // connection, with an empty fourth argument. A new object is made on each read, so
            // Permissions set by one caller don't reach another.
            get
            {
                return new TpAuthentication(Thread.CurrentThread.CurrentUICulture, TpProducts.ApplicationKey,
                    ClientFactory.TpClientGuiProvider.GetLogonName(ClientFactory.TpClientGuiProvider.GetDefaultConnection()), string.Empty);
            }
        }
    }
}
