/*
 * These tests check that the aggregator delivers a published message only to subscribers that
 * handle its runtime type. A second Subscribe of the same object does not duplicate delivery.
 * PublishMessage returns the message with the handlers' changes on it. Unsubscribe removes just
 * the object it is given.
 */
using System.Collections.Generic;
using NUnit.Framework;
using TellaLin.Common.Wpf.EventAggregation;
using TellaLin.Common.Wpf.Events;

namespace TellaLin.Common.Wpf.NUnits
{
    /// <summary>The event aggregator, through which the controller, the windows and the view models talk.</summary>
    [TestFixture]
    public class EventAggregatorTest
    {
        /// <summary>
        /// Closing derives from ApplicationIsClosingEvent, so the aggregator must route it to
        /// Handle(ApplicationIsClosingEvent) although no handler names Closing.
        /// </summary>
        private class Closing : ApplicationIsClosingEvent
        {
        }

        private class Handler : IHandleMessage<ApplicationIsClosingEvent>, IHandleMessage<GoBackNavigationRequest>
        {
            public readonly List<object> Received = new List<object>();

            public void Handle(ApplicationIsClosingEvent message)
            {
                Received.Add(message);
                // The first test reads this Cancel back from the message that PublishMessage
                // returns.
                message.Cancel = true;
            }

            public void Handle(GoBackNavigationRequest message)
            {
                Received.Add(message);
            }
        }

        private class Bystander : IHandleMessage<NavigatedEvent>
        {
            public int Count;

            public void Handle(NavigatedEvent message)
            {
                Count++;
            }
        }

        [Test]
        public void PublishReachesTheHandlersOfItsTypeAndReturnsTheMessage()
        {
            var aggregator = new EventAggregator();
            var handler = new Handler();
            var bystander = new Bystander();
            aggregator.Subscribe(handler);
            // The same handler is subscribed twice. The assertion below expects each message just
            // once.
            aggregator.Subscribe(handler);
            aggregator.Subscribe(bystander);

            var closing = aggregator.PublishMessage(new ApplicationIsClosingEvent());
            // a message of a derived type, published as object (as the controller does with NavigationCompletedEvent<T>)
            object derived = new Closing();
            // The static type here is object, so delivery must be chosen by the message's runtime
            // type.
            aggregator.PublishMessage(derived);

            Assert.IsTrue(closing.Cancel, "the handler's answer comes back with the message");
            // Exactly two entries in publish order: one per message despite the double
            // subscription.
            CollectionAssert.AreEqual(new object[] { closing, derived }, handler.Received);
            // The bystander handles only NavigatedEvent, so neither message reaches it.
            Assert.AreEqual(0, bystander.Count);
        }

        [Test]
        public void UnsubscribedHandlersGetNothing()
        {
            var aggregator = new EventAggregator();
            var handler = new Handler();
            var other = new Handler();
            aggregator.Subscribe(handler);
            aggregator.Subscribe(other);
            // Only handler is removed. other stays subscribed and receives the request once.
            aggregator.Unsubscribe(handler);

            aggregator.PublishMessage(new GoBackNavigationRequest());

            Assert.AreEqual(0, handler.Received.Count);
            Assert.AreEqual(1, other.Received.Count);
        }
    }
}
