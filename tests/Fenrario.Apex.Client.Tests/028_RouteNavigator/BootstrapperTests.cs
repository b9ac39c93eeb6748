using System.Reflection;
using System.Runtime.CompilerServices;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.Tests.InfrastructureCore;
using Fenrario.Apex.Client.Tests.InfrastructureServices;
using Fenrario.Apex.Client.WPF.Applications.RouteNavigator;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Administration;
using Fenrario.Apex.Client.WPF.Modules.Dispatching;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer;
using Fenrario.Apex.Client.WPF.Modules.Geocoder;
using Fenrario.Apex.Client.WPF.Modules.Maintenance;
using Fenrario.Apex.Client.WPF.Modules.Mapping;
using Fenrario.Apex.Client.WPF.Modules.Options;
using Fenrario.Apex.Client.WPF.Modules.Planning;
using Fenrario.Apex.Client.WPF.Modules.Reporting;
using Fenrario.Apex.Client.WPF.Modules.Routing;
using Microsoft.Practices.Prism.UnityExtensions;
using Unity;
using Xunit;

namespace Fenrario.Apex.Client.Tests.RouteNavigator
{
	/// <summary>
	/// The rules of the program's start that run without a window: which modules a user's purchases load, the region
	/// context a session enters and the setting that decides whether the embedded browser runs.
	/// </summary>
	[Collection("ServiceLocator")]
	public class BootstrapperTests
	{
		private static readonly Type[] AlwaysLoaded =
		{
			typeof(AdministrationModule), typeof(MaintenanceModule), typeof(MappingModule), typeof(OptionsModule),
			typeof(EntityTransferModule), typeof(GeocoderModule), typeof(ReportingModule)
		};

		private readonly IUnityContainer _container = UnityLocator.NewContainer();
		private readonly Bootstrapper _bootstrapper = (Bootstrapper)RuntimeHelpers.GetUninitializedObject(typeof(Bootstrapper));

		public BootstrapperTests()
		{
			typeof(UnityBootstrapper).GetProperty("Container", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(_bootstrapper, _container);
			typeof(Bootstrapper).GetProperty("CustomLogger", BindingFlags.Instance | BindingFlags.NonPublic)
				.SetValue(_bootstrapper, (ICustomLogger)(object)ServiceDouble<ICustomLogger>.Create(out _));
		}

		private object Call(string method, params object[] args)
		{
			try
			{
				return typeof(Bootstrapper).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(_bootstrapper, args);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		private List<Type> RequiredModules(PurchasableModules modules, params PurchasableFeaturesEx[] features)
		{
			_container.RegisterInstance(new UserPermissions { PurchasedModules = modules, PurchasedFeaturesEx = features });
			foreach (Type module in AlwaysLoaded.Concat(new[] { typeof(PlanningModule), typeof(RoutingModule), typeof(DispatchingModule) }))
			{
				_container.RegisterInstance(module, RuntimeHelpers.GetUninitializedObject(module));
			}

			return ((List<BaseModule>)Call("GetRequiredModules")).Select(m => m.GetType()).ToList();
		}

		[Fact]
		public void LoadsTheModulesTheCustomerPurchased()
		{
			Assert.Equal(AlwaysLoaded, RequiredModules(PurchasableModules.Core));

			Assert.Equal(AlwaysLoaded.Concat(new[] { typeof(PlanningModule), typeof(RoutingModule) }),
				RequiredModules(PurchasableModules.Planning | PurchasableModules.Routing));
		}

		[Fact]
		public void LoadsDispatchingOnlyWhereTheDesktopClientMayDispatch()
		{
			Assert.DoesNotContain(typeof(DispatchingModule), RequiredModules(PurchasableModules.Dispatch));

			Assert.Contains(typeof(DispatchingModule), RequiredModules(PurchasableModules.Dispatch, PurchasableFeaturesEx.AllowDispatchInBelbemexClient));
		}

		private (ServiceDouble<IRegionContextService> Contexts, ServiceDouble<IRegionDataService> Regions) RegionServices(SingleRegionContext defaultContext, RegionContextInfo info)
		{
			var contexts = ServiceDouble<IRegionContextService>.Create(out IRegionContextService contextService);
			var regions = ServiceDouble<IRegionDataService>.Create(out IRegionDataService regionService);
			contexts.Answer = (method, args) => method.Name == "get_DefaultRegionContext" ? defaultContext
				: method.Name == "SetDefaultRegionContextToFirstAccessibleRegion" ? (object)false : null;
			regions.Answer = (method, args) => method.Name == "RetrieveRegionContextInfo" ? info : null;
			_container.RegisterInstance(contextService);
			_container.RegisterInstance(regionService);
			_container.RegisterInstance((IEntityCache<Region>)(object)ServiceDouble<IEntityCache<Region>>.Create(out _));
			return (contexts, regions);
		}

		[Fact]
		public void EntersTheRegionTheServerOpensWhenTheDefaultOneIsNoLongerOpen()
		{
			var services = RegionServices(new SingleRegionContext { BusinessUnitEntityKey = 1, RegionEntityKey = 5 },
				new RegionContextInfo { EntityKey = 9, Identifier = "North" });

			Call("ChangeRegionContext", null, null, false);

			object[] change = Assert.Single(services.Contexts.CallsOf("ChangeRegionContext"));
			Assert.Equal(9L, ((SingleRegionContext)change[0]).RegionEntityKey);
			Assert.True((bool)change[3]);
			Assert.Equal("North", SingleRegionContext.CurrentIdentifier);
			Assert.Equal(9L, Assert.Single(services.Contexts.CallsOf("RetrieveRegionsWithParentsAsync"))[2]);
		}

		[Fact]
		public void RefusesTheSessionOfAUserWithNoRegionOpen()
		{
			var services = RegionServices(null, null);

			Assert.Throws<NoAccessibleRegionsException>(() => Call("ChangeRegionContext", null, null, false));
			Assert.Empty(services.Contexts.CallsOf("ChangeRegionContext"));
		}

		[Fact]
		public void ARegionChangeBeforeTheSessionIsLoadedLeavesItsDepotAndRoutingSessionAlone()
		{
			var depots = ServiceDouble<IDepotContextService>.Create(out IDepotContextService depotService);
			_container.RegisterInstance(depotService);

			Call("HandleRegionContextChangedEvent", new RegionContextChangedEventPayload { RegionContext = new SingleRegionContext { RegionEntityKey = 3 } });

			Assert.Empty(depots.Calls);
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void RunsTheEmbeddedBrowserAsTheUserPrefers(bool useEOWP)
		{
			var configuration = ServiceDouble<IClientConfigurationDataService>.Create(out IClientConfigurationDataService service);
			configuration.Answer = (method, args) => method.Name == "Restore" ? new BrowserPreferences(null) { UseEOWP = useEOWP } : null;
			_container.RegisterInstance(service);

			Call("InitializeEOWebBrowserRuntime");

			Assert.Equal(useEOWP, EO.Base.Runtime.EnableEOWP);
		}
	}
}
