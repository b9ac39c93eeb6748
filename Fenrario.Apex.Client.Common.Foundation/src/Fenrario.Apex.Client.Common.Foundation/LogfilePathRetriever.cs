using System;
using System.Configuration;
using System.IO;
using log4net;
using log4net.Config;
using log4net.Util;

namespace Fenrario.Apex.Client.Common.Foundation
{
    /// <summary>
    /// log4net pattern converter that names the log file of the user who is logged in, in the client's log directory.
    /// The log4net section of the configuration file declares it as a converter of the file appender's file name.
    /// </summary>
    public class LogfilePathRetriever : PatternConverter
    {
        /// <summary>
        /// Characters that may not appear in a Windows file name. Each occurrence becomes one
        /// underscore.
        /// </summary>
        private static readonly char[] InvalidFileNameCharacters = "\\/:*?\"<>|".ToCharArray();
        private static string _username;

        /// <summary>
        /// The Logs folder of the client's data directory (setting ClientConfigurationDataDirectory) in the roaming
        /// application data folder.
        /// </summary>
        public static string LogfileDirectory
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    ConfigurationManager.AppSettings["ClientConfigurationDataDirectory"] ?? @"Fenrario Technologies\Apex", "Logs");
            }
        }

        /// <summary>
        /// Names the log file after the user (or after the Windows user when null) and, when log4net is configured from
        /// the configuration file, opens that file.
        /// </summary>
        public static void SetUsername(string username)
        {
            _username = username;

            // This is null when log4net is not configured from the configuration file, and then
            // that configuration is left alone.
            if (ConfigurationManager.GetSection("log4net") != null)
            {
                // Resetting and configuring again makes the file appender call Convert anew, so
                // the log moves to the new user's file.
                LogManager.ResetConfiguration();
                XmlConfigurator.Configure();
            }
        }

        public static string WindowsFileSystemSafe(string name)
        {
            // name must not be null. For example, "dom\ann" gives "dom_ann" and "a::b" gives
            // "a__b".
            return string.Join("_", name.Split(InvalidFileNameCharacters));
        }

        protected override void Convert(TextWriter writer, object state)
        {
            // Until SetUsername gives a name, the Windows user names the file.
            writer.Write(Path.Combine(LogfileDirectory, WindowsFileSystemSafe(_username ?? Environment.UserName)));
        }
    }
}
