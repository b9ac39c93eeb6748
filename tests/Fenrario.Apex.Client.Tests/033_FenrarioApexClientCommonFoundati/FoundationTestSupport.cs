using System.Configuration;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using Fenrario.Apex.Client.Common.Foundation;
using Xunit;

namespace Fenrario.Apex.Client.Tests.Foundation
{
	/// <summary>The tests of part 033 share log4net, the application settings and the performance switch: they run one at a time.</summary>
	[CollectionDefinition("Foundation", DisableParallelization = true)]
	public class FoundationCollection
	{
	}

	internal static class FoundationTestSupport
	{
		private static readonly MemoryAppender Appender = new MemoryAppender();

		static FoundationTestSupport()
		{
			BasicConfigurator.Configure(LogManager.GetRepository(typeof(CustomLogger).Assembly), Appender);
		}

		/// <summary>Empties the captured log; the events logged after this call are returned by <see cref="Events"/>.</summary>
		public static void ClearLog() => Appender.Clear();

		public static LoggingEvent[] Events() => Appender.GetEvents();

		/// <summary>Sets (or, with null, removes) a setting of the test host's configuration file, as App.config would hold it.</summary>
		public static void SetAppSetting(string key, string value)
		{
			var configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
			configuration.AppSettings.Settings.Remove(key);
			if (value != null)
			{
				configuration.AppSettings.Settings.Add(key, value);
			}

			configuration.Save(ConfigurationSaveMode.Modified);
			ConfigurationManager.RefreshSection("appSettings");
		}
	}
}
