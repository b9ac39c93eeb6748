// Stands in for Prism 4 (Microsoft.Practices.Prism.Events): an event that hands each published payload to its
// subscribers, with the subscription token and thread option that the parts use.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Microsoft.Practices.Prism.Events
{
    /// <summary>
    /// Where a subscriber is called. The parts use only the publisher's own thread; they move to the UI thread themselves.
    /// </summary>
    public enum ThreadOption
    {
        PublisherThread
    }

    /// <summary>
    /// Names one subscription, for unsubscribing it.
    /// </summary>
    public class SubscriptionToken
    {
        internal SubscriptionToken()
        {
        }
    }

    /// <summary>
    /// An event with a payload of type <typeparamref name="TPayload"/>.
    /// </summary>
    public class CompositePresentationEvent<TPayload>
    {
        private readonly List<Subscription> _subscriptions = new List<Subscription>();

        /// <summary>
        /// Subscribes on the publisher's thread, without keeping the subscriber alive and without a filter.
        /// </summary>
        public SubscriptionToken Subscribe(Action<TPayload> action)
        {
            return Subscribe(action, ThreadOption.PublisherThread, false, null);
        }

        /// <summary>
        /// Subscribes <paramref name="action"/>; a subscriber not kept alive is dropped once it is collected.
        /// </summary>
        public virtual SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption, bool keepSubscriberReferenceAlive, Predicate<TPayload> filter)
        {
            if (action == null)
            {
                throw new ArgumentNullException("action");
            }

            var subscription = new Subscription(
                new DelegateReference(action, keepSubscriberReferenceAlive),
                filter == null ? null : new DelegateReference(filter, keepSubscriberReferenceAlive));

            lock (_subscriptions)
            {
                _subscriptions.Add(subscription);
            }

            return subscription.Token;
        }

        /// <summary>
        /// Calls, on the publisher's thread, each live subscriber whose filter accepts <paramref name="payload"/>.
        /// </summary>
        public virtual void Publish(TPayload payload)
        {
            var deliveries = new List<Action<TPayload>>();

            lock (_subscriptions)
            {
                for (int i = _subscriptions.Count - 1; i >= 0; i--)
                {
                    var action = _subscriptions[i].Action.Get<Action<TPayload>>();
                    var filter = _subscriptions[i].Filter == null ? null : _subscriptions[i].Filter.Get<Predicate<TPayload>>();

                    if (action == null || (_subscriptions[i].Filter != null && filter == null))
                    {
                        _subscriptions.RemoveAt(i);
                    }
                    else if (filter == null || filter(payload))
                    {
                        deliveries.Insert(0, action);
                    }
                }
            }

            foreach (var action in deliveries)
            {
                action(payload);
            }
        }

        /// <summary>
        /// Removes the subscriptions of <paramref name="subscriber"/>.
        /// </summary>
        public virtual void Unsubscribe(Action<TPayload> subscriber)
        {
            lock (_subscriptions)
            {
                _subscriptions.RemoveAll(subscription => subscription.Action.RefersTo(subscriber));
            }
        }

        /// <summary>
        /// Removes the subscription named by <paramref name="token"/>.
        /// </summary>
        public virtual void Unsubscribe(SubscriptionToken token)
        {
            lock (_subscriptions)
            {
                _subscriptions.RemoveAll(subscription => subscription.Token == token);
            }
        }

        private sealed class Subscription
        {
            public Subscription(DelegateReference action, DelegateReference filter)
            {
                Action = action;
                Filter = filter;
                Token = new SubscriptionToken();
            }

            public DelegateReference Action { get; private set; }

            public DelegateReference Filter { get; private set; }

            public SubscriptionToken Token { get; private set; }
        }

        /// <summary>
        /// Holds a delegate, or only a weak reference to its target when the subscriber is not to be kept alive.
        /// </summary>
        private sealed class DelegateReference
        {
            private readonly Delegate _delegate;
            private readonly WeakReference _target;
            private readonly MethodInfo _method;
            private readonly Type _delegateType;

            public DelegateReference(Delegate target, bool keepReferenceAlive)
            {
                if (keepReferenceAlive || target.Target == null)
                {
                    _delegate = target;
                }
                else
                {
                    _target = new WeakReference(target.Target);
                    _method = target.Method;
                    _delegateType = target.GetType();
                }
            }

            public TDelegate Get<TDelegate>() where TDelegate : class
            {
                if (_delegate != null)
                {
                    return _delegate as TDelegate;
                }

                object target = _target.Target;
                return target == null ? null : Delegate.CreateDelegate(_delegateType, target, _method) as TDelegate;
            }

            public bool RefersTo(Delegate other)
            {
                if (other == null)
                {
                    return false;
                }

                if (_delegate != null)
                {
                    return _delegate.Equals(other);
                }

                return ReferenceEquals(_target.Target, other.Target) && _method.Equals(other.Method);
            }
        }
    }
}
