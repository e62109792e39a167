using System;
using Ninject.Activation;

namespace PrilaVia.Utils.WCF
{
    /// <summary>
    /// Makes a generated WCF client from the client endpoint configuration of that name, talking to the given address.
    /// </summary>
    public class WcfServiceProvider<TClient> : Provider<TClient>
    {
        private readonly string endpointConfigurationName;
        private readonly string remoteAddress;

        /// <summary>Makes the client from the one endpoint of its contract in the application configuration.</summary>
        public WcfServiceProvider()
        {
        }

        public WcfServiceProvider(string endpointConfigurationName, string remoteAddress)
        {
            this.endpointConfigurationName = endpointConfigurationName;
            this.remoteAddress = remoteAddress;
        }

        protected override TClient CreateInstance(IContext context)
        {
            return endpointConfigurationName == null
                ? Activator.CreateInstance<TClient>()
                : (TClient)Activator.CreateInstance(typeof(TClient), endpointConfigurationName, remoteAddress);
        }
    }
}
