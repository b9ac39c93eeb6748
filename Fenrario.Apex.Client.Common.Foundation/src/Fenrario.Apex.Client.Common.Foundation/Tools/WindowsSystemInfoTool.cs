using System;
using System.Collections.Generic;
using System.Globalization;

namespace Fenrario.Apex.Client.Common.Foundation.Tools
{
    public static class WindowsSystemInfoTool
    {
        /// <summary>
        /// Describes the machine and the process the client runs in, one line per item, for the log.
        /// </summary>
        public static IEnumerable<string> GetSystemInfo()
        {
            // The lines are produced lazily, so each value is read when the caller enumerates, not
            // when GetSystemInfo is called.
            yield return "Operating system: " + Environment.OSVersion + (Environment.Is64BitOperatingSystem ? " (64-bit)" : " (32-bit)");
            yield return "Process: " + (Environment.Is64BitProcess ? "64-bit" : "32-bit") + ", CLR " + Environment.Version;
            yield return "Processors: " + Environment.ProcessorCount;
            yield return "Machine: " + Environment.MachineName;
            yield return "Culture: " + CultureInfo.CurrentCulture.Name + ", UI culture: " + CultureInfo.CurrentUICulture.Name;
            yield return "Time zone: " + TimeZoneInfo.Local.Id;
        }
    }
}
