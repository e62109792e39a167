/*
 * Ninject provider that builds a duplex WCF client by reflection. It wraps the caller's callback
 * object in an InstanceContext and passes it to the client together with the endpoint name and
 * address.
 */
using System;
using System.Linq;
using System.ServiceModel;
using Ninject.Activation;
using Ninject.Parameters;

namespace PrilaVia.Utils.WCF
{
    /// <summary>
    /// Makes a generated duplex WCF client like WcfServiceProvider; its callback object is the request's
    /// constructor argument "callbackInstance".
    /// </summary>
    public class WcfCallbackServiceProvider<TClient, TCallback> : Provider<TClient>
    {
        private readonly string endpointConfigurationName;
        private readonly string remoteAddress;

        public WcfCallbackServiceProvider(string endpointConfigurationName, string remoteAddress)
        {
            this.endpointConfigurationName = endpointConfigurationName;
            this.remoteAddress = remoteAddress;
        }

        protected override TClient CreateInstance(IContext context)
        {
            // First throws when the request has no constructor argument named "callbackInstance".
            // The value must also cast to TCallback.
            TCallback callback = (TCallback)context.Parameters.OfType<ConstructorArgument>()
                .First(p => p.Name == "callbackInstance").GetValue(context, null);
            // TClient needs a constructor taking an InstanceContext and two strings, otherwise
            // Activator throws.
            return (TClient)Activator.CreateInstance(typeof(TClient), new InstanceContext(callback), endpointConfigurationName, remoteAddress);
        }
    }
}
