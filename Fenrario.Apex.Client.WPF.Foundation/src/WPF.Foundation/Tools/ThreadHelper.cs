using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using Fenrario.Apex.Client.Common.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Services;

namespace Fenrario.Apex.Client.WPF.Foundation.Tools
{
    /// <summary>
    /// Runs work on the UI thread or in the background.
    /// </summary>
    /// <remarks>
    /// Without a running application (the designer, tests) there is no UI thread to go to: the work runs at once.
    /// </remarks>
    public static class ThreadHelper
    {
        #region UI thread

        /// <summary>
        /// Queues an action on the UI thread.
        /// </summary>
        public static void RunOnUI(Action action)
        {
            RunOnUI(DispatcherPriority.Normal, action);
        }

        /// <summary>
        /// Queues an action on the UI thread at the priority given.
        /// </summary>
        public static void RunOnUI(DispatcherPriority priority, Action action)
        {
            Dispatcher dispatcher = UIDispatcher;
            if (dispatcher == null)
            {
                // With no dispatcher, the action runs at once on the calling thread.
                action();
                return;
            }

            // The action is always queued, even from the UI thread, so it runs after the caller
            // returns.
            dispatcher.BeginInvoke(priority, action);
        }

        /// <summary>
        /// Runs an action on the UI thread and returns when it has run.
        /// </summary>
        public static void RunOnUIAndWait(Action action)
        {
            Dispatcher dispatcher = UIDispatcher;
            // Already on the UI thread, or with no application, the action runs inline.
            if (dispatcher == null || dispatcher.CheckAccess())
            {
                action();
                return;
            }

            dispatcher.Invoke(action);
        }

        /// <summary>
        /// Runs an action on the UI thread and returns when it has run; shows the application busy meanwhile if asked.
        /// </summary>
        public static void RunOnUIAndWait(Action action, bool useWaitService)
        {
            // A null in a using statement is allowed and disposes nothing. The busy state lasts
            // until the action has run.
            using (useWaitService ? new ApplicationWaitService() : null)
            {
                RunOnUIAndWait(action);
            }
        }

        #endregion

        #region Background

        /// <summary>
        /// Runs an action on a background thread.
        /// </summary>
        /// <param name="action">The work.</param>
        /// <param name="useWaitService">Shows the application busy until the work is done.</param>
        /// <returns>The handle that tells when the work is done.</returns>
        public static CompletionHandle RunInBackground(Action action, bool useWaitService = false)
        {
            // The cancellation token is dropped, so this action cannot see cancellation.
            return StartInBackground(cancellationToken => action(), useWaitService);
        }

        /// <summary>
        /// Runs an action on a background thread; the action is handed the token that cancels it.
        /// </summary>
        /// <param name="action">The work.</param>
        /// <returns>The handle that tells when the work is done, and cancels it.</returns>
        public static CompletionHandle RunInBackground(Action<CancellationToken> action)
        {
            return StartInBackground(action, false);
        }

        private static CompletionHandle StartInBackground(Action<CancellationToken> action, bool useWaitService)
        {
            // Each call gets its own token source, so cancelling one handle leaves other work
            // running.
            var trigger = new CompletionHandle.TriggerObject(new CancellationTokenSource());
            var completionHandle = new CompletionHandle(trigger);
            // Created on the calling thread before the work starts, so the busy state shows at
            // once.
            var waitService = useWaitService ? new ApplicationWaitService() : null;
            CancellationToken cancellationToken = trigger.CancellationTokenSource.Token;

            Task.Run(() =>
            {
                try
                {
                    action(cancellationToken);
                }
                catch (Exception exception)
                {
                    // Exceptions are logged here and never reach the caller. The handle completes
                    // as usual.
                    var logger = new CustomLogger();
                    logger.SetLoggerName(typeof(ThreadHelper));
                    logger.LogError("An error occurred in a background operation.", exception);
                }
                finally
                {
                    if (waitService != null)
                    {
                        waitService.Dispose();
                    }

                    // Marked complete last, after the busy state has ended, whether the action ran
                    // through, threw or was cancelled.
                    trigger.IsCompleted = true;
                }
            });

            return completionHandle;
        }

        #endregion

        private static Dispatcher UIDispatcher
        {
            get
            {
                Application application = Application.Current;
                return application == null ? null : application.Dispatcher;
            }
        }
    }
}
