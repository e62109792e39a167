namespace TellaLin.Common.Wpf.EventAggregation
{
    /// <summary>Hands published messages to the subscribers that implement <see cref="IHandleMessage{TMessage}"/> for them.</summary>
    public interface IEventAggregator
    {
        TMessage PublishMessage<TMessage>(TMessage message);

        void Subscribe(object subscriber);

        void Unsubscribe(object subscriber);
    }
}
