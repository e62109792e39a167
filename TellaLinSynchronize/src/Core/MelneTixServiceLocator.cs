/*
 * Gives the rest of the client one wrapper per WCF service. Each wrapper resolves a proxy from the
 * shared Ninject kernel, opens it and runs the caller's delegate with it; on any exception it
 * aborts the proxy and logs instead of rethrowing. The static constructor registers the proxy
 * types with providers that point them at the named-pipe addresses published by
 * MelneTixServiceHoster, and registers a singleton TpAuthentication. Because that is a static
 * constructor, the bindings exist before any wrapper first resolves a client.
 */
using System;
using PrilaVia.Utils;
using PrilaVia.Utils.WCF;
using Ninject;
using Ninject.Parameters;
using TellaLin.Business.Client;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Synchronize.TpSyncService;
using TellaLin.UIDataModel.Settings;

namespace TellaLin.Synchronize.Core
{
    public class MelneTixServiceLocator
    {
        public const string APP_ID = "TpDesktopClient";

        /// <summary>
        /// Unlike the other wrappers, this proxy is duplex: the callback is passed to the provider
        /// as the constructor argument named callbackInstance, so calls from the service reach the
        /// given ITpSyncServiceCallback.
        /// </summary>
        public static void TpSyncService(ITpSyncServiceCallback callback, Action<TpSyncServiceClient> serviceCall)
        {
            var pp = Ninjects.Kernel.Get<TpSyncServiceClient>(new ConstructorArgument("callbackInstance", callback));
            try
            {
                // Open and the delegate share one try, so a failure in either aborts the proxy and
                // is only logged; callers receive no exception and cannot assume the delegate ran
                // to completion.
                pp.Open();
                serviceCall(pp);
            }
            catch (Exception ex)
            {
                // Abort rather than Close, since WCF cannot close a faulted channel cleanly.
                pp.Abort();
                ClientFactory.TechLogService.LogException(typeof(MelneTixServiceLocator), ex);
            }
        }

        public static void TpSyncInfoService(Action<TellaLin.Synchronize.TpSyncInfoService.TpSyncInfoServiceClient> serviceCall)
        {
            var pp = Ninjects.Kernel.Get<TellaLin.Synchronize.TpSyncInfoService.TpSyncInfoServiceClient>();
            try
            {
                pp.Open();
                serviceCall(pp);
            }
            catch (Exception ex)
            {
                pp.Abort();
                ClientFactory.TechLogService.LogException(typeof(MelneTixServiceLocator), ex);
            }
        }

        public static void TpAuthenticationService(Action<TellaLin.Wpf.Common.UI.AuthenticationService.TpAuthenticationServiceClient> serviceCall)
        {
            var pp = Ninjects.Kernel.Get<TellaLin.Wpf.Common.UI.AuthenticationService.TpAuthenticationServiceClient>();
            try
            {
                pp.Open();
                serviceCall(pp);
            }
            catch (Exception ex)
            {
                pp.Abort();
                ClientFactory.TechLogService.LogException(typeof(MelneTixServiceLocator), ex);
            }
        }

        public static void TpCloudSyncService(Action<TellaLin.Synchronize.TpCloudSyncService.TpSyncServiceClient> serviceCall)
        {
            var pp = Ninjects.Kernel.Get<TellaLin.Synchronize.TpCloudSyncService.TpSyncServiceClient>();
            try
            {
                pp.Open();
                serviceCall(pp);
            }
            catch (Exception ex)
            {
                pp.Abort();
                ClientFactory.TechLogService.LogException(typeof(MelneTixServiceLocator), ex);
            }
        }

        public static void ProjectService(Action<TellaLin.Wpf.Common.UI.ProjectService.ProjectServiceClient> serviceCall)
        {
            var pp = Ninjects.Kernel.Get<TellaLin.Wpf.Common.UI.ProjectService.ProjectServiceClient>();
            try
            {
                pp.Open();
                serviceCall(pp);
            }
            catch (Exception ex)
            {
                pp.Abort();
                ClientFactory.TechLogService.LogException(typeof(MelneTixServiceLocator), ex);
            }
        }

        public static void CommonTaskService(Action<TellaLin.Wpf.Common.UI.CommonTaskService.CommonTaskServiceClient> serviceCall)
        {
            var pp = Ninjects.Kernel.Get<TellaLin.Wpf.Common.UI.CommonTaskService.CommonTaskServiceClient>();
            try
            {
                pp.Open();
                serviceCall(pp);
            }
            catch (Exception ex)
            {
                pp.Abort();
                ClientFactory.TechLogService.LogException(typeof(MelneTixServiceLocator), ex);
            }
        }

        static MelneTixServiceLocator()
        {
            Ninjects.Kernel.Bind<TellaLin.Synchronize.TpSyncInfoService.TpSyncInfoServiceClient>().ToProvider(new WcfServiceProvider<TellaLin.Synchronize.TpSyncInfoService.TpSyncInfoServiceClient>("NamedPipeBinding", TellaLin.Synchronize.Core.MelneTixServiceHoster.SyncInfoServiceBaseAddress.AbsoluteUri + "tpsyncinfo"));
            // The sync client uses the callback-aware provider, which pairs with the
            // ITpSyncServiceCallback that TpSyncService supplies at resolve time.
            Ninjects.Kernel.Bind<TellaLin.Synchronize.TpSyncService.TpSyncServiceClient>().ToProvider(new WcfCallbackServiceProvider<TellaLin.Synchronize.TpSyncService.TpSyncServiceClient,ITpSyncServiceCallback>("NamedPipeBinding", TellaLin.Synchronize.Core.MelneTixServiceHoster.SyncServiceBaseAddress.AbsoluteUri + "tpsync"));
            Ninjects.Kernel.Bind<TellaLin.Wpf.Common.UI.AuthenticationService.TpAuthenticationServiceClient>().ToProvider(new WcfServiceProvider<TellaLin.Wpf.Common.UI.AuthenticationService.TpAuthenticationServiceClient>("NamedPipeBinding", TellaLin.Synchronize.Core.MelneTixServiceHoster.AuthenticationServiceBaseAddress.AbsoluteUri + "tpauth"));
            Ninjects.Kernel.Bind<TellaLin.Wpf.Common.UI.ProjectService.ProjectServiceClient>().ToProvider(new WcfServiceProvider<TellaLin.Wpf.Common.UI.ProjectService.ProjectServiceClient>("NamedPipeBinding", TellaLin.Synchronize.Core.MelneTixServiceHoster.ProjectServiceBaseAddress.AbsoluteUri + "tpprojects"));
            Ninjects.Kernel.Bind<TellaLin.Wpf.Common.UI.CommonTaskService.CommonTaskServiceClient>().ToProvider(new WcfServiceProvider<TellaLin.Wpf.Common.UI.CommonTaskService.CommonTaskServiceClient>("NamedPipeBinding", TellaLin.Synchronize.Core.MelneTixServiceHoster.CommonTaskServiceBaseAddress.AbsoluteUri + "tptasks"));
            // The cloud sync client gets no binding name or address here, unlike the named-pipe
            // clients above.
            Ninjects.Kernel.Bind<TellaLin.Synchronize.TpCloudSyncService.TpSyncServiceClient>().ToProvider(new WcfServiceProvider<TellaLin.Synchronize.TpCloudSyncService.TpSyncServiceClient>());

            // Built once, on the first resolve, from the current thread's UI culture, the product
            // application key, the logon name of the default connection and an empty string.
            // InSingletonScope keeps that instance, so later changes to culture or connection do
            // not alter it.
            Ninjects.Kernel.Bind<TpAuthentication>().ToMethod(ctx => new TpAuthentication(System.Threading.Thread.CurrentThread.CurrentUICulture, TpProducts.ApplicationKey, ClientFactory.TpClientGuiProvider.GetLogonName(ClientFactory.TpClientGuiProvider.GetDefaultConnection()), string.Empty)).InSingletonScope();
        }

        /// <summary>
        /// Resolves from the kernel on each access, but the singleton binding makes every access
        /// return the same instance.
        /// </summary>
        public static TpAuthentication Authentication { get { return Ninjects.Kernel.Get<TpAuthentication>(); } }
    }
}
