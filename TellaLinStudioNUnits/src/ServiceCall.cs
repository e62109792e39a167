using System;
using System.ServiceModel;
using System.Threading;

namespace TellaLin.Studio.NUnits
{
    /// <summary>
    /// Makes a call as the view models do (Begin on the client the locator hands over, End in the callback, then
    /// Close) and waits for its callback.
    /// </summary>
    public static class ServiceCall
    {
        public static void Await<TClient>(Action<Action<TClient>> locator, Action<TClient, AsyncCallback> begin, Action<TClient, IAsyncResult> end)
            where TClient : ICommunicationObject
        {
            var done = new ManualResetEvent(false);
            Exception error = null;
            locator(service => begin(service, async =>
            {
                try
                {
                    end(service, async);
                    service.Close();
                }
                catch (Exception e)
                {
                    error = e;
                    service.Abort();
                }
                done.Set();
            }));
            if (!done.WaitOne(TimeSpan.FromSeconds(60)))
            {
                throw new TimeoutException("no answer from the service");
            }
            if (error != null)
            {
                throw error;
            }
        }
    }
}
