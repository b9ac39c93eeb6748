using System;
using System.Diagnostics;
using System.Linq;
using log4net;

namespace Fenrario.Apex.Client.Common.Foundation
{
    /// <summary>
    /// Times a piece of work from its creation to its disposal and writes one pipe-separated line for it to the
    /// PerformanceLogger log. Callers create one only while <see cref="IsPerformanceLoggingEnabled"/> is set (by the
    /// EnablePerformanceLogging setting).
    /// </summary>
    public class PerformanceLogger : IDisposable
    {
        /// <summary>
        /// Created on first use, after CustomLogger.Configure, so the logger is taken from the
        /// configured log4net.
        /// </summary>
        private static ILog _logger;

        private readonly string _method;
        private readonly string _source;
        private readonly object[] _arguments;
        private readonly Stopwatch _stopwatch;

        /// <summary>
        /// frame identifies the timed method as DeclaringType.Name plus "." plus Name, for example
        /// "OrderView.Load".
        /// </summary>
        public PerformanceLogger(StackFrame frame, object source, params object[] arguments)
        {
            var method = frame.GetMethod();
            _method = method.DeclaringType.Name + "." + method.Name;
            _source = source == null ? string.Empty : source.GetType().Name;
            // Passing null explicitly for the params array logs as no arguments.
            _arguments = arguments ?? new object[0];
            // Started last, so the setup above is not part of the timing.
            _stopwatch = Stopwatch.StartNew();
        }

        public static bool IsPerformanceLoggingEnabled { get; set; }

        public object AdditionalData { get; set; }

        private static ILog Logger
        {
            get
            {
                if (_logger == null)
                {
                    CustomLogger.Configure();
                    _logger = LogManager.GetLogger("PerformanceLogger");
                }

                return _logger;
            }
        }

        /// <summary>
        /// Starts the performance log with the names of its columns.
        /// </summary>
        public static void InitializeLogger()
        {
            // The columns are in the same order as each line written by Dispose.
            Logger.Info("Method|Source|Milliseconds|Arguments|AdditionalData");
        }

        public void Dispose()
        {
            _stopwatch.Stop();
            // Null arguments are written as "null", and a null AdditionalData leaves the last
            // column empty.
            Logger.Info(string.Join("|", _method, _source, _stopwatch.Elapsed.TotalMilliseconds,
                string.Join(", ", _arguments.Select(a => a == null ? "null" : a.ToString())), AdditionalData));
        }
    }
}
