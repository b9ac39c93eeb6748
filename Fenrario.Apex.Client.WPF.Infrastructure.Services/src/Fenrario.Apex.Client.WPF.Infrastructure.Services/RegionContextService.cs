/*
 * Switches the client's active business unit and region, and keeps the user's default region and
 * planning session. ChangeRegionContext refreshes the static SingleRegionContext, either from the
 * region cache or from a server lookup. It then unlocks the user's own planning session when
 * save-on-demand is allowed, and registers the new context and freshly retrieved UserPermissions
 * in the Unity container. Next it repoints the routing, mapping and map-rendering endpoints, and
 * finally publishes RegionContextChangedEvent. The defaults live in one
 * RegionContextConfiguration, loaded at construction under the key "Default", which the properties
 * and SetCurrentContextAsDefault read and write.
 */
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Extensions;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
	public class RegionContextService : Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces.IRegionContextService
	{
		private readonly IUnityContainer _container;
		private readonly IQueryService _queryService;
		private readonly IEventAggregator _eventAggregator;
		private readonly ICustomLogger _logger;
		/// <summary>
		/// Backs DefaultRegionContext and DefaultPlanningSessionEntityKey; every default-related
		/// member mutates this single object, loaded once in the constructor.
		/// </summary>
		private RegionContextConfiguration _regionContextConfiguration;
		private ServerPersistableDataService _serverPersistableDataService;

		public RegionContextService (IUnityContainer container, Fenrario.Apex.Client.WPF.Infrastructure.Services.IQueryService queryService, Microsoft.Practices.Prism.Events.IEventAggregator eventAggregator, Fenrario.Apex.Client.WPF.Infrastructure.Services.ServerPersistableDataService serverPersistableDataService, Fenrario.Apex.Client.Common.Foundation.Interfaces.ICustomLogger logger)
		{
			_container = container;
			_logger = logger;
			_queryService = queryService;
			_eventAggregator = eventAggregator;
			_serverPersistableDataService = serverPersistableDataService;
			_regionContextConfiguration = serverPersistableDataService.RetrieveUserPersistableData<RegionContextConfiguration>("Default");
		}

		public void ChangeRegionContext (Fenrario.Apex.Client.Common.Core.Models.SingleRegionContext regionContext, Fenrario.Apex.Client.WPF.Infrastructure.Core.Models.DepotContext depotContext, bool makeDefault, bool isInitialRegionContext = default (bool))
		{
			using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
			{
				// Captured before anything is updated so the published event can carry the
				// previous context alongside the new one.
				SingleRegionContext oldRegionContext = SingleRegionContext.Current;

				// When isInitialRegionContext is true the static context is not refreshed here and
				// only the registration, permission, endpoint and event steps run.
				if (!isInitialRegionContext)
				{
					IEntityCache<Region> regionCache = ServiceLocator.Current.GetInstance<IEntityCache<Region>>();
					// A cached region updates the statics with no server call; otherwise
					// RegionContextInfo is fetched and the cache is filled in the background. Both
					// branches require RegionEntityKey to have a value, and the second also
					// requires BusinessUnitEntityKey to have one.
					if (regionCache.Cache.Any(r => r.EntityKey == regionContext.RegionEntityKey))
					{
						SingleRegionContext.UpdateFromRegion(regionCache.GetEntityByKey(regionContext.RegionEntityKey.Value));
					}
					else
					{
						IRegionDataService regionDataService = _container.Resolve<IRegionDataService>();
						RegionContextInfo regionContextInfo = regionDataService.RetrieveRegionContextInfo(regionContext.RegionEntityKey.Value);
						SingleRegionContext.UpdateFromRegionContextInfo(regionContextInfo, regionContext.BusinessUnitEntityKey.Value);
						// Passing false fetches only this one region, not the
						// accessible-regions-with-parents list; the call returns at once without
						// waiting.
						RetrieveRegionsWithParentsAsync(regionDataService, regionCache, regionContext.RegionEntityKey.Value, false);
					}
				}

				if (UserPermissions.HasSaveOnDemand)
				{
					UpdatePlanningSessionContextForSaveOnDemand();
				}

				// Subscribers receive a null depot when the user lacks the depot permission.
				if (!UserPermissions.HasDepotInRegionContext)
				{
					depotContext = null;
				}

				// After this, resolving SingleRegionContext from the container (as
				// SetCurrentContextAsDefault does) yields the new context.
				_container.RegisterInstanceAsSingleton<SingleRegionContext>(regionContext, new RegionContextLifetimeManager());

				UserSession userSession = _container.Resolve<UserSession>();
				// The same session header serves both the permissions query and the endpoint query
				// below.
				SessionHeader sessionHeader = new SessionHeader { SessionGuid = userSession.Guid };

				using (_logger.CreateInfoScope("Retrieving User Permissions"))
				{
					RetrieveUserPermissionsRequest permissionsRequest = new RetrieveUserPermissionsRequest(sessionHeader, regionContext);
					RetrieveUserPermissionsResponse permissionsResponse = _queryService.RetrieveUserPermissions(permissionsRequest);
					// Permissions returned for the new region context replace the registered
					// UserPermissions under the same lifetime manager.
					_container.RegisterInstanceAsSingleton<UserPermissions>(permissionsResponse.RetrieveUserPermissionsResult, new RegionContextLifetimeManager());
				}

				using (_logger.CreateInfoScope("Retrieving Service Endpoints"))
				{
					RetrieveUrlsForContextRequest urlsRequest = new RetrieveUrlsForContextRequest(sessionHeader, regionContext);
					RetrieveUrlsForContextResponse urlsResponse = _queryService.RetrieveUrlsForContext(urlsRequest);
					// Channel types are re-registered against the URLs returned for this context,
					// so services resolved after this point use the new endpoints.
					_container.RegisterApexServiceChannelType<IRoutingService>(urlsResponse.RetrieveUrlsForContextResult.RoutingService);
					_container.RegisterApexServiceChannelType<IMappingService>(urlsResponse.RetrieveUrlsForContextResult.MappingService);

					// The application object may not implement IApplicationInfo; in that case the
					// URLs only reach the container and the map configuration.
					IApplicationInfo applicationInfo = System.Windows.Application.Current as IApplicationInfo;
					if (applicationInfo != null)
					{
						applicationInfo.RoutingServiceUrl = urlsResponse.RetrieveUrlsForContextResult.RoutingService;
						applicationInfo.MappingServiceUrl = urlsResponse.RetrieveUrlsForContextResult.MappingService;
					}

					_container.Resolve<MapRenderingConfiguration>().MapRenderingServerUri = urlsResponse.RetrieveUrlsForContextResult.MapRenderingService;
				}

				if (makeDefault)
				{
					// The stored planning-session default is cleared along with setting the new
					// default region, so the new region is never paired with a session key chosen
					// earlier.
					DefaultRegionContext = regionContext;
					_regionContextConfiguration.DefaultPlanningSessionContextEntityKey = null;
				}

				// Relies on the static context updated above, so relative date-times follow the
				// new region's time zone.
				RelativeDateTime.UpdateRelativeDateTimesTimeZone(SingleRegionContext.CurrentRegionTimeZone);

				_logger.LogInfo(string.Format("RegionContext changed. New Business Unit Key = {0}; New Region Key = {1}", regionContext.BusinessUnitEntityKey, regionContext.RegionEntityKey));

				// Published last, so subscribers run after the new context, permissions and
				// endpoints are all registered.
				_eventAggregator.GetEvent<RegionContextChangedEvent>().Publish(new RegionContextChangedEventPayload
				{
					OldRegionContext = oldRegionContext,
					RegionContext = regionContext,
					DepotContext = depotContext,
					MakeDefault = makeDefault
				});
			}
		}

		/// <summary>
		/// Unlocks the current planning session only if it exists, has a positive key and is locked
		/// by the logged-in user; any other session is left alone. The flags are reset only when
		/// the session returned by the unlock no longer carries a lock; otherwise an error is
		/// logged and the flags stay as they were.
		/// </summary>
		private void UpdatePlanningSessionContextForSaveOnDemand ()
		{
			if (PlanningSessionContext.Current.Session == null || PlanningSessionContext.Current.Session.EntityKey <= 0L)
				return;

			if (!PlanningSessionContext.Current.Session.LockedByUserEntityKey.HasValue)
				return;

			if (PlanningSessionContext.Current.Session.LockedByUserEntityKey.Value != _container.Resolve<UserSession>().User.EntityKey)
				return;

			_logger.LogDebug(string.Format("Unlocking {0}", PlanningSessionContext.Current.Session));
			PlanningSessionDataService planningSessionDataService = ServiceLocator.Current.GetInstance<PlanningSessionDataService>();
			PlanningSessionContext.Current.Session = planningSessionDataService.UnlockPlanningSession(PlanningSessionContext.Current.Session, false, null);

			if (PlanningSessionContext.Current.Session.LockedByUserEntityKey.HasValue)
			{
				_logger.LogError(string.Format("Failed to unlock {0}", PlanningSessionContext.Current.Session), false);
				return;
			}

			PlanningSessionContext.CacheInitialized = false;
			PlanningSessionContext.FailedToUnlockUsersPriorSession = false;
		}

		/// <summary>
		/// Copies whatever SingleRegionContext the container currently holds, and the current
		/// session key, into the configuration.
		/// </summary>
		public void SetCurrentContextAsDefault ()
		{
			_regionContextConfiguration.DefaultRegionContext = _container.Resolve<SingleRegionContext>();
			_regionContextConfiguration.DefaultPlanningSessionContextEntityKey = PlanningSessionContext.GetCurrentSessionKey();
		}

		/// <summary>
		/// Uses the first accessible non-parent region in server order. It returns false and leaves
		/// the default untouched when the list is empty, which also happens when retrieval fails,
		/// because that method swallows errors.
		/// </summary>
		public bool SetDefaultRegionContextToFirstAccessibleRegion (Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.IRegionDataService regionDataService)
		{
			var regions = regionDataService.RetrieveAccessibleNonParentRegions();
			if (regions.Count == 0)
				return false;

			Region firstRegion = regions[0];
			DefaultRegionContext = new SingleRegionContext
			{
				BusinessUnitEntityKey = firstRegion.BusinessUnitEntityKey,
				RegionEntityKey = firstRegion.EntityKey
			};
			return true;
		}

		/// <summary>
		/// Runs on the thread pool and returns immediately; exceptions are logged rather than
		/// rethrown. The region is added to the cache, initialising the cache if it is still null.
		/// When the flag is set and the region was found, RetrieveAccessibleRegionsWithParent is
		/// also called and its result discarded here.
		/// </summary>
		public void RetrieveRegionsWithParentsAsync (Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.IRegionDataService regionDataService, Fenrario.Apex.Client.Common.Core.Interfaces.IEntityCache<Fenrario.Apex.Client.Common.Core.Models.Region> regionCache, long defaultRegionEntityKey, bool retrieveAvailableRegionsWithParents)
		{
			Task.Run(() =>
			{
				try
				{
					Region region = regionDataService.RetrieveEntityByKey(defaultRegionEntityKey, Region.PropertyOptionsForRoutingAndDispatching, false, null);

					if (regionCache.Cache == null)
						regionCache.InitializeCache(new System.Collections.Generic.List<Region> { region });
					else
						regionCache.AddToCache(region);

					if (region != null && retrieveAvailableRegionsWithParents)
						regionDataService.RetrieveAccessibleRegionsWithParent();
				}
				catch (System.Exception ex)
				{
					_logger.LogError(ex.ToString(), false);
				}
			});
		}

		/// <summary>
		/// Reads and writes straight through to the configuration object.
		/// </summary>
		public Fenrario.Apex.Client.Common.Core.Models.SingleRegionContext DefaultRegionContext
		{
			get { return _regionContextConfiguration.DefaultRegionContext; }
			set { _regionContextConfiguration.DefaultRegionContext = value; }
		}

		public System.Nullable<long> DefaultPlanningSessionEntityKey
		{
			get { return _regionContextConfiguration.DefaultPlanningSessionContextEntityKey; }
			set { _regionContextConfiguration.DefaultPlanningSessionContextEntityKey = value; }
		}
	}
}
