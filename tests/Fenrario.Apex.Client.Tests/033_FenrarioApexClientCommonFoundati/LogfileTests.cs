using log4net.Core;
using log4net.Util;
using Fenrario.Apex.Client.Common.Foundation;
using Xunit;

namespace Fenrario.Apex.Client.Tests.Foundation
{
	[Collection("Foundation")]
	public class LogfileTests : IDisposable
	{
		private readonly string _dataDirectory = Path.Combine(Path.GetTempPath(), "apex-" + Guid.NewGuid().ToString("N"));

		public LogfileTests()
		{
			FoundationTestSupport.ClearLog();
			FoundationTestSupport.SetAppSetting("ClientConfigurationDataDirectory", _dataDirectory);
		}

		public void Dispose()
		{
			FoundationTestSupport.SetAppSetting("ClientConfigurationDataDirectory", null);
			FoundationTestSupport.SetAppSetting("ClientLogfilesMax", null);
			LogfilePathRetriever.SetUsername(null);
			if (Directory.Exists(_dataDirectory))
			{
				Directory.Delete(_dataDirectory, true);
			}
		}

		[Fact]
		public void LogfileIsNamedAfterTheUserInTheConfiguredDataDirectory()
		{
			var pattern = new PatternString { ConversionPattern = "%logfilepath.log" };
			pattern.AddConverter("logfilepath", typeof(LogfilePathRetriever));
			pattern.ActivateOptions();

			Assert.Equal(Path.Combine(_dataDirectory, "Logs"), LogfilePathRetriever.LogfileDirectory);
			Assert.Equal(Path.Combine(_dataDirectory, "Logs", Environment.UserName + ".log"), pattern.Format());

			LogfilePathRetriever.SetUsername("dispatch:ann/smith@example.com");
			Assert.Equal(Path.Combine(_dataDirectory, "Logs", "dispatch_ann_smith@example.com.log"), pattern.Format());
			Assert.Equal("a_b_c_d_e_f_g_h_i_j", LogfilePathRetriever.WindowsFileSystemSafe("a\\b/c:d*e?f\"g<h>i|j"));
		}

		[Fact]
		public void PurgeKeepsTheNewestLogfilesUpToTheConfiguredNumber()
		{
			var logs = Path.Combine(_dataDirectory, "Logs");
			Directory.CreateDirectory(logs);
			var names = new[] { "oldest.log", "older.log", "newer.log", "newest.log" };
			for (int i = 0; i < names.Length; i++)
			{
				var path = Path.Combine(logs, names[i]);
				File.WriteAllText(path, "log");
				File.SetCreationTime(path, new DateTime(2024, 1, 1).AddDays(i));
			}

			File.WriteAllText(Path.Combine(logs, "notes.txt"), "kept");
			var logger = new CustomLogger();

			FoundationTestSupport.SetAppSetting("ClientLogfilesMax", "many");
			logger.PurgeOldFiles();
			Assert.Equal(5, Directory.GetFiles(logs).Length);
			Assert.Equal(Level.Warn, FoundationTestSupport.Events().Last().Level);

			FoundationTestSupport.SetAppSetting("ClientLogfilesMax", "2");
			logger.PurgeOldFiles();
			Assert.Equal(new[] { "newer.log", "newest.log", "notes.txt" }, Directory.GetFiles(logs).Select(Path.GetFileName).OrderBy(n => n));
		}
	}
}
