using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.Common.Foundation.Tools;
using Unity;
using Unity.Lifetime;
using Xunit;

namespace Fenrario.Apex.Client.Tests.Foundation
{
	public class ExtensionsTests
	{
		[DataContract]
		private class MapSettings
		{
			[DataMember]
			public int LineWidth { get; set; }

			[DataMember]
			public List<string> Layers { get; set; }
		}

		private interface IDataService
		{
		}

		private class DataService : IDataService
		{
		}

		private class RegionCache
		{
		}

		/// <summary>A lifetime whose value, once removed, is built again on the next resolve (as the user-session and region-context lifetimes need).</summary>
		private abstract class ResettableLifetimeManager : LifetimeManager, ITypeLifetimeManager, IInstanceLifetimeManager
		{
			private object _value = NoValue;

			public override object GetValue(ILifetimeContainer container = null) => _value;

			public override void SetValue(object newValue, ILifetimeContainer container = null) => _value = newValue;

			public override void RemoveValue(ILifetimeContainer container = null) => _value = NoValue;
		}

		private class SessionLifetimeManager : ResettableLifetimeManager
		{
			protected override LifetimeManager OnCreateLifetimeManager() => new SessionLifetimeManager();
		}

		private class RegionLifetimeManager : ResettableLifetimeManager
		{
			protected override LifetimeManager OnCreateLifetimeManager() => new RegionLifetimeManager();
		}

		[Fact]
		public void DeepCloneCopiesTheWholeContract()
		{
			var settings = new MapSettings { LineWidth = 3, Layers = new List<string> { "Routes" } };

			var copy = settings.DeepClone();
			copy.Layers.Add("Stops");

			Assert.Equal(3, copy.LineWidth);
			Assert.Equal(new[] { "Routes" }, settings.Layers);
		}

		[Fact]
		public void SingletonsLastUntilTheirLifetimeIsRemoved()
		{
			IUnityContainer container = new UnityContainer();
			container.RegisterTypeAsSingleton<IDataService, DataService>(new SessionLifetimeManager());
			container.RegisterTypeAsSingleton<RegionCache, RegionCache>(new RegionLifetimeManager());
			var sessionService = container.Resolve<IDataService>();
			var regionCache = container.Resolve<RegionCache>();

			container.RegisterTypeAsSingleton<IDataService, DataService>(new SessionLifetimeManager());
			Assert.Same(sessionService, container.Resolve<IDataService>());

			container.RemoveSingletons<SessionLifetimeManager>();
			var newSessionService = container.Resolve<IDataService>();
			Assert.NotSame(sessionService, newSessionService);
			Assert.Same(newSessionService, container.Resolve<IDataService>());
			Assert.Same(regionCache, container.Resolve<RegionCache>());
		}

		[Fact]
		public void RegisteringAnInstanceAgainReplacesItUnderTheSameLifetime()
		{
			IUnityContainer container = new UnityContainer();
			var first = new DataService();
			var second = new DataService();

			container.RegisterInstanceAsSingleton<IDataService>(first, new SessionLifetimeManager());
			container.RegisterInstanceAsSingleton<IDataService>(second, new SessionLifetimeManager());

			Assert.Same(second, container.Resolve<IDataService>());
			Assert.Null(container.TryResolve<IDisposable>());
		}

		[Fact]
		public void SystemInfoDescribesTheMachineAndTheProcess()
		{
			var lines = WindowsSystemInfoTool.GetSystemInfo().ToList();

			Assert.Contains("Processors: " + Environment.ProcessorCount, lines);
			Assert.StartsWith("Operating system: " + Environment.OSVersion, lines[0]);
		}
	}
}
