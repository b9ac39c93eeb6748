/*
 * Prism event base that accepts only subscriptions delivered on the publisher's thread, so Publish
 * invokes the matching handlers before returning. Subscribing with any other ThreadOption throws
 * InvalidOperationException at subscription time.
 */
using System;
using Microsoft.Practices.Prism.Events;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events
{
    public class SynchronousEvent<TPayload> : CompositePresentationEvent<TPayload>
    {
        public override SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption, bool keepSubscriberReferenceAlive, Predicate<TPayload> filter)
        {
            if (threadOption != ThreadOption.PublisherThread)
            {
                throw new InvalidOperationException();
            }

            return base.Subscribe(action, threadOption, keepSubscriberReferenceAlive, filter);
        }
    }
}
