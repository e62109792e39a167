namespace TellaLin.Common.Wpf.EventAggregation
{
    /// <summary>A subscriber of the event aggregator receives every published message of type <typeparamref name="TMessage"/>.</summary>
    public interface IHandleMessage<TMessage>
    {
        void Handle(TMessage message);
    }
}
