/*
 * Event aggregator that writes each published message to the tech log before delegating to the
 * base, logs the base result afterwards, and returns that result unchanged.
 */
using TellaLin.Business.Client;
using TellaLin.Common.Wpf.EventAggregation;

namespace TellaLin.Wpf.Common.UI.Core
{
    public class TpLoggingEventAggregator : EventAggregator
    {
        public override TMessage PublishMessage<TMessage>(TMessage message)
        {
            ClientFactory.TechLogService.LogMethodInvocation(typeof(TpLoggingEventAggregator), "PublishMessage", message);
            var result = base.PublishMessage(message);
            ClientFactory.TechLogService.LogMethodResult(typeof(TpLoggingEventAggregator), "PublishMessage", result);
            return result;
        }
    }
}
