/*
 * Declares a logging contract on top of Prism's ILoggerFacade, with logger naming, per-level
 * messages with optional exceptions, an assert flag on errors, disposable scopes, performance
 * statistics and purging of old files.
 */
using System;
using System.Reflection;

namespace Fenrario.Apex.Client.Common.Foundation.Interfaces
{
    public interface ICustomLogger : Microsoft.Practices.Prism.Logging.ILoggerFacade
    {
        void SetLoggerName(string name);
        void SetLoggerName(Type type);
        void LogInfo(string message);
        void LogInfo(string message, Exception exception);
        void LogWarning(string message);
        void LogWarning(string message, Exception exception);
        void LogDebug(string message);
        void LogDebug(string message, Exception exception);
        void LogError(string message, bool assert = false);
        void LogError(string message, Exception exception, bool assert = false);
        void LogFatal(string message);
        void LogFatal(string message, Exception exception);
        void LogPerformanceStatistics(string message = "");

        /// <summary>
        /// Scopes come back as IDisposable, so a caller can bound one with a using block; what
        /// opening and closing write is left to the implementing class.
        /// </summary>
        IDisposable CreateDebugScope(string name);
        IDisposable CreateDebugScope(MethodBase methodInfo);
        IDisposable CreateInfoScope(string name);
        void PurgeOldFiles();
    }
}
