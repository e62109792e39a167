/*
 * Gives tests short-lived WCF clients for the sync and authentication services, resolved from one
 * Ninject kernel that the static constructor sets up once. Both bindings use the
 * "NamedPipeBinding" endpoint configuration with a service path appended to a base address from
 * ServiceHoster. Each helper resolves a new client, runs the caller's delegate with it, then tears
 * the channel down before returning or rethrowing, so tests never manage client lifetime.
 */
using System;
using PrilaVia.Utils.WCF;
using Ninject;
using Ninject.Parameters;
using TellaLin.SyncService.Core;
using TellaLin.SyncService.NUnits.TpAuthenticationService;
using TellaLin.SyncService.NUnits.TpSyncService;

namespace TellaLin.SyncService.NUnits {
    public class ServiceLocator {

        private static readonly IKernel kernel; 

        static ServiceLocator() {
            kernel = new StandardKernel();
            
            // The sync client is duplex, so its provider also knows the callback contract, while
            // the callback object itself is supplied per resolution.
            kernel.Bind<TpSyncServiceClient>().ToProvider(new WcfCallbackServiceProvider<TpSyncServiceClient, ITpSyncServiceCallback>(
                "NamedPipeBinding", ServiceHoster.SyncServiceBaseAddress.AbsoluteUri + "tpsync"));

            kernel.Bind<TpAuthenticationServiceClient>().ToProvider(new WcfServiceProvider<TpAuthenticationServiceClient>(
                "NamedPipeBinding", ServiceHoster.AuthenticationServiceBaseAddress.AbsoluteUri + "tpauth"));
        }

        public static void TpSyncService(ITpSyncServiceCallback callback, Action<TpSyncServiceClient> serviceCall) {
            // The argument name must match the generated constructor's parameter name
            // "callbackInstance".
            var service = kernel.Get<TpSyncServiceClient>(new ConstructorArgument("callbackInstance", callback));

            try {
                serviceCall(service);            
                service.Abort(); // Close() of a duplex client hangs under Mono
            } catch (Exception) {
                // Abort is used on failure because closing a faulted channel throws and would mask
                // the original exception, which throw; rethrows with its stack intact.
                service.Abort();
                throw;
            }
        }        

        public static void TpAuthenticationService(Action<TpAuthenticationServiceClient> serviceCall) {
            var service = kernel.Get<TpAuthenticationServiceClient>();

            try {
                serviceCall(service);
                // A graceful Close is attempted only after the delegate finished without an
                // exception.
                service.Close();
            } catch (Exception) {
                service.Abort();
                throw;
            }
        }

        public static TpAuthentication Authentication {
            get { return kernel.Get<TpAuthentication>(); }
        }
    }
}
