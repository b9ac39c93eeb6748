/*
 * Tracks completion of one or more pieces of work and lets callers block, cancel, or be notified
 * when all of them have finished. The worker side marks a TriggerObject complete by setting
 * IsCompleted, which fires that trigger's Completed callback. A CompletionHandle subscribes to
 * this callback on every trigger it holds and fires its own Completed only when all triggers
 * report complete. Handles can be merged with Combine, and Wait or CancelAndWait block the calling
 * thread by polling each trigger in turn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Fenrario.Apex.Client.WPF.Foundation.Tools
{
    public class CompletionHandle
    {
        public class TriggerObject : IDisposable
        {
            /// <summary>
            /// Wait sleeps this many milliseconds between checks of the completion flag.
            /// </summary>
            private static readonly int _waitCompletionCheckInterval = 5;

            public Action Completed;
            public CancellationTokenSource CancellationTokenSource;
            private bool _isCompleted;

            private bool _disposed;

            public TriggerObject()
            {

            }
            public TriggerObject(CancellationTokenSource cts)
            {
                CancellationTokenSource = cts;
            }
            ~TriggerObject()
            {
                Dispose(false);
            }
            public void Wait()
            {
                // This polls instead of using a wait handle, so a trigger that is never marked
                // complete blocks the caller indefinitely.
                while (!_isCompleted)
                {
                    Thread.Sleep(_waitCompletionCheckInterval);
                }
            }
            /// <summary>
            /// This only signals the token. The trigger stays incomplete until the working code
            /// observes cancellation and sets IsCompleted.
            /// </summary>
            public void Cancel()
            {
                if (CancellationTokenSource != null)
                {
                    CancellationTokenSource.Cancel();
                }
            }

            public bool IsCompleted
            {
                get { return _isCompleted; }
                set
                {
                    _isCompleted = value;
                    // Completed is invoked on every assignment of true, including repeated ones;
                    // assigning false notifies nobody.
                    if (_isCompleted && Completed != null)
                        Completed.Invoke();
                }
            }

            /// <summary>
            /// Handles user-invoked cleanup.
            /// </summary>
            public void Dispose()
            {
                if (!_disposed)
                    Dispose(true);
            }

            private void Dispose(bool disposing)
            {
                // If not disposed
                if (!_disposed)
                {
                    if (CancellationTokenSource != null)
                    {
                        // The token source given to the constructor is disposed here, so the
                        // trigger treats it as its own.
                        CancellationTokenSource.Dispose();
                    }
                    _disposed = true;
                    // If user has invoked the cleanup, finalization is no longer needed
                    if (disposing)
                    {
                        GC.SuppressFinalize(this);
                    }
                }
            }
        }

        public Action Completed;
        protected List<TriggerObject> Triggers = new List<TriggerObject>();

        public CompletionHandle()
        {
        }
        public CompletionHandle(TriggerObject trigger)
        {
            Triggers.Add(trigger);
            trigger.Completed += HandleTriggerCompleted;
        }

        public void Combine(CompletionHandle completionHandle)
        {
            // ToList takes a snapshot of the other handle's triggers, so triggers added to it
            // later are not picked up. The other handle also keeps its own subscriptions.
            var addedTriggers = completionHandle.Triggers.ToList();
            Triggers.AddRange(addedTriggers);
            foreach (var trigger in addedTriggers)
            {
                trigger.Completed += HandleTriggerCompleted;
            }
        }
        public void Wait()
        {
            foreach (TriggerObject trigger in Triggers)
            {
                trigger.Wait();
            }
        }
        /// <summary>
        /// Every trigger is cancelled before any is waited on, so they can all wind down
        /// concurrently instead of one after another.
        /// </summary>
        public void CancelAndWait()
        {
            foreach (TriggerObject trigger in Triggers)
            {
                trigger.Cancel();
            }
            Wait();
        }

        public bool IsCompleted
        {
            // With no triggers, All returns true, so an empty handle counts as complete and Wait
            // returns at once.
            get { return Triggers.All(p => p.IsCompleted); }
        }

        /// <summary>
        /// This runs on each trigger completion, but the handle's Completed fires only once all
        /// triggers are complete. For example, with three triggers the first two completions pass
        /// without notification.
        /// </summary>
        private void HandleTriggerCompleted()
        {
            if (Completed != null && IsCompleted)
                Completed.Invoke();
        }
    }
}
