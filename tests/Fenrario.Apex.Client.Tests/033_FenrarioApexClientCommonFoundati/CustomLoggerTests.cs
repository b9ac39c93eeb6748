using System.Diagnostics;
using System.Reflection;
using log4net.Core;
using Fenrario.Apex.Client.Common.Foundation;
using Xunit;

namespace Fenrario.Apex.Client.Tests.Foundation
{
	[Collection("Foundation")]
	public class CustomLoggerTests
	{
		public CustomLoggerTests() => FoundationTestSupport.ClearLog();

		[Fact]
		public void LogsEachLevelUnderTheNameItIsGiven()
		{
			var logger = new CustomLogger();
			logger.SetLoggerName("Bootstrapper");
			var failure = new InvalidOperationException("no system information");

			logger.LogDebug("debug");
			logger.LogInfo("info");
			logger.LogWarning("Unable to obtain system information", failure);
			logger.LogError("LoadApplicationContext failed", failure, false);
			logger.LogFatal("fatal");
			logger.SetLoggerName(typeof(CustomLoggerTests));
			logger.LogInfo("by type");

			var events = FoundationTestSupport.Events();
			Assert.Equal(new[] { Level.Debug, Level.Info, Level.Warn, Level.Error, Level.Fatal, Level.Info }, events.Select(e => e.Level));
			Assert.All(events.Take(5), e => Assert.Equal("Bootstrapper", e.LoggerName));
			Assert.Same(failure, events[2].ExceptionObject);
			Assert.Equal("LoadApplicationContext failed", events[3].RenderedMessage);
			Assert.Equal(typeof(CustomLoggerTests).FullName, events[5].LoggerName);
		}

		[Fact]
		public void ScopesLogTheirStartAndEndAtTheirLevel()
		{
			var logger = new CustomLogger();

			using (logger.CreateDebugScope("RegisterModules"))
			{
				logger.LogInfo("inside");
			}

			using (logger.CreateInfoScope("InitializeModuleCaches"))
			{
			}

			using (logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
			{
			}

			var events = FoundationTestSupport.Events();
			Assert.Equal(new[] { "Begin RegisterModules", "inside" }, events.Take(2).Select(e => e.RenderedMessage));
			Assert.StartsWith("End RegisterModules (", events[2].RenderedMessage);
			Assert.Equal(new[] { Level.Debug, Level.Info, Level.Debug, Level.Info, Level.Info }, events.Take(5).Select(e => e.Level));
			Assert.StartsWith("End InitializeModuleCaches", events[4].RenderedMessage);
			Assert.Equal("Begin CustomLoggerTests.ScopesLogTheirStartAndEndAtTheirLevel", events[5].RenderedMessage);
		}

		[Fact]
		public void PerformanceStatisticsAreLoggedOnlyWhenPerformanceLoggingIsOn()
		{
			var logger = new CustomLogger();

			PerformanceLogger.IsPerformanceLoggingEnabled = false;
			logger.LogPerformanceStatistics("view opened");
			Assert.Empty(FoundationTestSupport.Events());

			PerformanceLogger.IsPerformanceLoggingEnabled = true;
			try
			{
				logger.LogPerformanceStatistics("view opened");
			}
			finally
			{
				PerformanceLogger.IsPerformanceLoggingEnabled = false;
			}

			var statistics = Assert.Single(FoundationTestSupport.Events());
			Assert.Contains("Working set", statistics.RenderedMessage);
			Assert.EndsWith("view opened", statistics.RenderedMessage);
		}

		[Fact]
		public void PerformanceLoggerWritesTheTimedMethodAndItsDataToThePerformanceLog()
		{
			PerformanceLogger.InitializeLogger();
			using (var timer = new PerformanceLogger(new StackTrace().GetFrame(0), this, "extent", null, 80))
			{
				timer.AdditionalData = "Lines 3";
			}

			var events = FoundationTestSupport.Events();
			Assert.All(events, e => Assert.Equal("PerformanceLogger", e.LoggerName));
			Assert.Equal("Method|Source|Milliseconds|Arguments|AdditionalData", events[0].RenderedMessage);
			var fields = events[1].RenderedMessage.Split('|');
			Assert.Equal("CustomLoggerTests.PerformanceLoggerWritesTheTimedMethodAndItsDataToThePerformanceLog", fields[0]);
			Assert.Equal("CustomLoggerTests", fields[1]);
			Assert.True(double.TryParse(fields[2], out _));
			Assert.Equal(new[] { "extent, null, 80", "Lines 3" }, fields.Skip(3));
		}

		[Fact]
		public void ProcessStateIsLoggedAtIntervalsOnlyWhenPerformanceLoggingIsOn()
		{
			PerformanceLogger.IsPerformanceLoggingEnabled = false;
			ProcessPerformanceLogger.StartAutoLogging(() => " views");
			Thread.Sleep(200);
			Assert.Empty(FoundationTestSupport.Events());

			PerformanceLogger.IsPerformanceLoggingEnabled = true;
			try
			{
				ProcessPerformanceLogger.StartAutoLogging(() => " *** View 1 Open in MainRegion");
				var logged = WaitForEvent();
				Assert.Contains("Working set", logged.RenderedMessage);
				Assert.EndsWith("*** View 1 Open in MainRegion", logged.RenderedMessage);

				FoundationTestSupport.ClearLog();
				ProcessPerformanceLogger.StartAutoLogging(() => throw new InvalidOperationException("views are gone"));
				var warning = WaitForEvent();
				Assert.Equal(Level.Warn, warning.Level);
				Assert.Equal("views are gone", warning.ExceptionObject.Message);
			}
			finally
			{
				ProcessPerformanceLogger.StopAutoLogging();
				PerformanceLogger.IsPerformanceLoggingEnabled = false;
			}
		}

		private static LoggingEvent WaitForEvent()
		{
			var stopwatch = Stopwatch.StartNew();
			while (FoundationTestSupport.Events().Length == 0 && stopwatch.Elapsed < TimeSpan.FromSeconds(10))
			{
				Thread.Sleep(20);
			}

			return FoundationTestSupport.Events().First();
		}
	}
}
