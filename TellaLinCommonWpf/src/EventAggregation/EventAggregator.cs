/*
 * Hands a message to every live subscriber through reflection, once for each IHandleMessage<T> it
 * implements whose T accepts the message. A subscriber handling both a base and a derived type
 * gets the message twice. The same instance is returned, so handlers can write results into it;
 * the controller reads ApplicationIsClosingEvent.Cancel this way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace TellaLin.Common.Wpf.EventAggregation
{
    /// <summary>
    /// Keeps its subscribers weakly (a view model or list item that is no longer used is not held) and hands a message,
    /// on the publishing thread, to each subscriber's Handle for the message's type or a type it derives from.
    /// </summary>
    public class EventAggregator : IEventAggregator
    {
        private readonly List<WeakReference> subscribers = new List<WeakReference>();

        public virtual TMessage PublishMessage<TMessage>(TMessage message)
        {
            if (message == null)
            {
                // A null message reaches no handler and comes back as null.
                return message;
            }
            // Loops over a snapshot taken under the lock, so handlers may subscribe or unsubscribe
            // without disturbing the loop.
            foreach (var subscriber in LiveSubscribers())
            {
                foreach (var handled in subscriber.GetType().GetInterfaces()
                    .Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IHandleMessage<>)))
                {
                    if (!handled.GetGenericArguments()[0].IsInstanceOfType(message))
                    {
                        continue;
                    }
                    try
                    {
                        handled.GetMethod("Handle").Invoke(subscriber, new object[] { message });
                    }
                    catch (TargetInvocationException ex)
                    {
                        // Callers see the handler's own exception, and the remaining subscribers
                        // do not get this message.
                        throw ex.InnerException ?? ex;
                    }
                }
            }
            return message;
        }

        public virtual void Subscribe(object subscriber)
        {
            lock (subscribers)
            {
                subscribers.RemoveAll(reference => !reference.IsAlive);
                // Subscribing the same object twice keeps a single entry, so it is not called
                // twice per message.
                if (!subscribers.Any(reference => ReferenceEquals(reference.Target, subscriber)))
                {
                    subscribers.Add(new WeakReference(subscriber));
                }
            }
        }

        public virtual void Unsubscribe(object subscriber)
        {
            lock (subscribers)
            {
                subscribers.RemoveAll(reference => !reference.IsAlive || ReferenceEquals(reference.Target, subscriber));
            }
        }

        private List<object> LiveSubscribers()
        {
            lock (subscribers)
            {
                return subscribers.Select(reference => reference.Target).Where(target => target != null).ToList();
            }
        }
    }
}
