using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Microsoft.Practices.Prism.Events;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    /// <summary>
    /// Publishes events from the services' worker threads on the UI thread, where the views that subscribe to them live.
    /// </summary>
    public static class CompositePresentationEventExtensions
    {
        /// <summary>
        /// Queues the publication of the event on the UI thread.
        /// </summary>
        /// <param name="presentationEvent">The event.</param>
        /// <param name="payload">The payload handed to the subscribers.</param>
        public static void PublishOnUI<TPayload>(this CompositePresentationEvent<TPayload> presentationEvent, TPayload payload = default(TPayload))
        {
            // Returns without waiting. The payload object is captured, so changes made to it after
            // this call may be seen by subscribers.
            ThreadHelper.RunOnUI(() => presentationEvent.Publish(payload));
        }

        /// <summary>
        /// Publishes the event on the UI thread and returns once its subscribers have run.
        /// </summary>
        /// <param name="presentationEvent">The event.</param>
        /// <param name="payload">The payload handed to the subscribers.</param>
        public static void PublishOnUIAndWait<TPayload>(this CompositePresentationEvent<TPayload> presentationEvent, TPayload payload = default(TPayload))
        {
            // Use this when the caller needs the subscribers' side effects before it continues.
            ThreadHelper.RunOnUIAndWait(() => presentationEvent.Publish(payload));
        }
    }
}
