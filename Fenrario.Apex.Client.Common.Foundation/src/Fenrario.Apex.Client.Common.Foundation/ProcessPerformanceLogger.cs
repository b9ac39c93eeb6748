using System;
using System.Diagnostics;
using System.Threading;
using log4net;

namespace Fenrario.Apex.Client.Common.Foundation
{
    /// <summary>
    /// While performance logging is enabled, logs the memory, handles and threads of the process together with a
    /// description of the state of the user interface, at once and then every minute.
    /// </summary>
    public static class ProcessPerformanceLogger
    {
        private static readonly TimeSpan Interval = TimeSpan.FromMinutes(1);
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ProcessPerformanceLogger));
        /// <summary>
        /// At most one timer runs, because StartAutoLogging always stops the previous one first.
        /// </summary>
        private static Timer _timer;

        /// <summary>
        /// Starts logging at intervals; the description is asked for on the thread that starts the logging when that
        /// thread has a synchronization context (the user interface's dispatcher).
        /// </summary>
        public static void StartAutoLogging(Func<string> describeState)
        {
            if (!PerformanceLogger.IsPerformanceLoggingEnabled)
            {
                return;
            }

            // Without this, calling StartAutoLogging twice would leave two timers logging.
            StopAutoLogging();
            CustomLogger.Configure();

            // Captured here because timer callbacks run on thread pool threads, which have no
            // context of the starting thread.
            var context = SynchronizationContext.Current;
            // A due time of zero logs once at once, then every Interval.
            _timer = new Timer(state =>
            {
                if (context == null)
                {
                    LogProcessState(describeState);
                }
                else
                {
                    // Posting runs describeState on the captured thread, where user interface
                    // objects can be read.
                    context.Post(s => LogProcessState(describeState), null);
                }
            }, null, TimeSpan.Zero, Interval);
        }

        public static void StopAutoLogging()
        {
            if (_timer != null)
            {
                _timer.Dispose();
                _timer = null;
            }
        }

        internal static string DescribeProcess()
        {
            using (var process = Process.GetCurrentProcess())
            {
                // Integer division truncates: 1,572,864 bytes shows as 1 MB. GetTotalMemory(false)
                // does not force a collection.
                return string.Format("Working set {0} MB, private memory {1} MB, managed memory {2} MB, handles {3}, threads {4}",
                    process.WorkingSet64 / (1024 * 1024), process.PrivateMemorySize64 / (1024 * 1024),
                    GC.GetTotalMemory(false) / (1024 * 1024), process.HandleCount, process.Threads.Count);
            }
        }

        private static void LogProcessState(Func<string> describeState)
        {
            try
            {
                // The description is appended with no separator, so describeState supplies its
                // own.
                Logger.Info(DescribeProcess() + describeState());
            }
            catch (Exception e)
            {
                // Every failure, including one from describeState, ends here, so an exception
                // never leaves the timer callback.
                Logger.Warn("Unable to describe the state of the process", e);
            }
        }
    }
}
