/*
 * Sends the client's messages to a log4net logger at the level each method names, and times named
 * pieces of work through disposable scopes. Every construction first configures log4net once per
 * process under a shared lock, then points the instance at the logger for CustomLogger;
 * SetLoggerName can repoint it afterwards. The first construction of each runtime type also purges
 * old *.log files from the log directory. Purge failures are logged as errors or warnings rather
 * than thrown.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using log4net;
using log4net.Config;

namespace Fenrario.Apex.Client.Common.Foundation
{
    /// <summary>
    /// Writes the client's log through log4net, which takes its appenders from the log4net section of the application's
    /// configuration file.
    /// </summary>
    public class CustomLogger : ICustomLogger
    {
        /// <summary>
        /// _sync guards both _purgedLoggerTypes and _configured; all three are static, so every
        /// instance and subclass in the process shares them.
        /// </summary>
        private static readonly object _sync = new object();
        private static readonly HashSet<Type> _purgedLoggerTypes = new HashSet<Type>();
        private static bool _configured;

        public CustomLogger()
        {
            Configure();
            Logger = LogManager.GetLogger(typeof(CustomLogger));

            lock (_sync)
            {
                // HashSet.Add returns false when the type is already present, so only the first
                // instance of each runtime type goes on to purge, and the purge itself runs
                // outside the lock.
                if (!_purgedLoggerTypes.Add(GetType()))
                {
                    return;
                }
            }

            // This virtual call runs a subclass override before the subclass constructor body, so
            // an override must not depend on fields that body sets.
            PurgeOldFiles();
        }

        protected ILog Logger { get; set; }

        public void SetLoggerName(string name)
        {
            Logger = LogManager.GetLogger(name);
        }

        public void SetLoggerName(Type type)
        {
            Logger = LogManager.GetLogger(type);
        }

        public void LogInfo(string message)
        {
            Logger.Info(message);
        }

        public void LogInfo(string message, Exception exception)
        {
            Logger.Info(message, exception);
        }

        public void LogWarning(string message)
        {
            Logger.Warn(message);
        }

        public void LogWarning(string message, Exception exception)
        {
            Logger.Warn(message, exception);
        }

        public void LogDebug(string message)
        {
            Logger.Debug(message);
        }

        public void LogDebug(string message, Exception exception)
        {
            Logger.Debug(message, exception);
        }

        public void LogError(string message, bool assert = false)
        {
            Logger.Error(message);
            // Debug.Fail only acts in builds that define DEBUG; the message is logged whether or
            // not assert is set.
            if (assert)
            {
                Debug.Fail(message);
            }
        }

        public void LogError(string message, Exception exception, bool assert = false)
        {
            Logger.Error(message, exception);
            if (assert)
            {
                Debug.Fail(message, exception.ToString());
            }
        }

        public void LogFatal(string message)
        {
            Logger.Fatal(message);
        }

        public void LogFatal(string message, Exception exception)
        {
            Logger.Fatal(message, exception);
        }

        /// <summary>
        /// Logs a message of the Prism bootstrapper at its category's level.
        /// </summary>
        public void Log(string message, Microsoft.Practices.Prism.Logging.Category category)
        {
            switch (category)
            {
                case Microsoft.Practices.Prism.Logging.Category.Exception:
                    Logger.Error(message);
                    break;
                case Microsoft.Practices.Prism.Logging.Category.Warn:
                    Logger.Warn(message);
                    break;
                case Microsoft.Practices.Prism.Logging.Category.Info:
                    Logger.Info(message);
                    break;
                // Any category other than Exception, Warn and Info, such as Debug, is written at
                // the Debug level.
                default:
                    Logger.Debug(message);
                    break;
            }
        }

        public void LogPerformanceStatistics(string message = "")
        {
            // Nothing is written unless performance logging is enabled; with the default empty
            // message the line carries only the process description.
            if (PerformanceLogger.IsPerformanceLoggingEnabled)
            {
                Logger.Info(string.Format("Performance statistics: {0} {1}", ProcessPerformanceLogger.DescribeProcess(), message));
            }
        }

        public IDisposable CreateDebugScope(string name)
        {
            // Logger.Debug is bound to the current logger here, so a later SetLoggerName does not
            // move a scope that is already open.
            return new LogScope(Logger.Debug, name);
        }

        public IDisposable CreateDebugScope(MethodBase methodInfo)
        {
            // Names the scope as Type.Method; a method Load declared on a class Shell gives "Begin
            // Shell.Load".
            return CreateDebugScope(methodInfo.DeclaringType.Name + "." + methodInfo.Name);
        }

        public IDisposable CreateInfoScope(string name)
        {
            return new LogScope(Logger.Info, name);
        }

        /// <summary>
        /// Deletes the oldest log files beyond the number that the ClientLogfilesMax setting keeps (30 by default).
        /// </summary>
        public virtual void PurgeOldFiles()
        {
            // A missing setting falls back to 30; a value that is not an integer makes
            // Convert.ToInt32 throw, which the outer catch logs as a warning.
            string logfilesMaxText = ConfigurationManager.AppSettings["ClientLogfilesMax"] ?? "30";

            try
            {
                int logfilesMax = Convert.ToInt32(logfilesMaxText);
                if (!Directory.Exists(LogfilePathRetriever.LogfileDirectory))
                {
                    return;
                }

                var filenames = new List<string>(Directory.GetFiles(LogfilePathRetriever.LogfileDirectory, "*.log"));
                // Oldest creation time comes first, so the leading entries are the ones removed.
                filenames.Sort((a, b) => File.GetCreationTime(a).CompareTo(File.GetCreationTime(b)));

                // Deletes the first Count minus max files: with 35 files and the default 30,
                // indexes 0 to 4 go. With Count at or below max the loop does not run; a max of 0
                // removes every file.
                for (int i = 0; i < filenames.Count - logfilesMax; i++)
                {
                    try
                    {
                        // A file that fails to delete is logged and skipped, so the remaining
                        // files are still tried.
                        File.Delete(filenames[i]);
                    }
                    catch (Exception e)
                    {
                        LogError(string.Format("Failed to delete file {0} during logfile purge", filenames[i]), e);
                    }
                }
            }
            catch (Exception e)
            {
                LogWarning("Logfile purge failed", e);
            }
        }

        /// <summary>
        /// Reads the log4net section of the application's configuration file once, unless log4net is configured already.
        /// </summary>
        internal static void Configure()
        {
            lock (_sync)
            {
                if (_configured)
                {
                    return;
                }

                // The flag is set before the check, so even when log4net was configured elsewhere
                // or has no section, later calls return at once without checking again.
                _configured = true;
                if (!LogManager.GetRepository().Configured && ConfigurationManager.GetSection("log4net") != null)
                {
                    XmlConfigurator.Configure();
                }
            }
        }

        /// <summary>
        /// Logs the start of a named piece of work, and its end with the time it took when disposed.
        /// </summary>
        private sealed class LogScope : IDisposable
        {
            private readonly Action<object> _write;
            private readonly string _name;
            private readonly Stopwatch _stopwatch;

            public LogScope(Action<object> write, string name)
            {
                _write = write;
                _name = name;
                // The Begin line is written before the stopwatch starts, so that write is not
                // counted in the elapsed time.
                _write("Begin " + name);
                _stopwatch = Stopwatch.StartNew();
            }

            public void Dispose()
            {
                _stopwatch.Stop();
                // Disposing a second time writes another End line with the same time, since the
                // stopwatch is already stopped.
                _write(string.Format("End {0} ({1} ms)", _name, _stopwatch.ElapsedMilliseconds));
            }
        }
    }
}
