/*
 * Builds the territory data store: it keeps the injected data services, caches and settings, sets
 * up job polling and route retrieval, and subscribes one handler per event so the store reacts to
 * changes in routes, territories, recurring orders, depots and planning jobs. The constructor then
 * creates empty order collections, depot and territory-set lists and both data trees, so the store
 * has an empty starting state before any data is loaded. CheckToRefreshTree compares
 * LastRefreshedSessionEntityKey with the current planning session key to decide whether to clear
 * the session and rebuild the tree.
 */
using System.Collections.Generic;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Enums;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.DataTree;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using System;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest
{
    /// <summary>
    /// Manifest DataStore for Territories
    /// </summary>
    public partial class TerritoryDataStore : DataStore, ITerritoryDataStore
    {
		#region Fields

		private IEventAggregator _eventAggregator;
        private RouteDataService _routeDataService;
        private TerritoryDataService _territoryDataService;
        private RecurringOrderDataService _recurringOrderDataService;
        private IEntityCache<Depot> _depotCache;
        private ICustomLogger _logger;
        private readonly TerritoryTreeBuilder _territoryTreeBuilder;
        private readonly RouteTreeBuilder _routeTreeBuilder;
        /// <summary>
        /// Assigned a fresh object in the constructor rather than here; _updateLock on the next
        /// line is set at declaration instead.
        /// </summary>
        private object _refreshTreeLock;
        private object _updateLock = new object();
        CompletionHandle _refreshTreeCompletionHandle;
        private CompletionHandle _loadRoutesCompletionHandle;
        private readonly MapRouteSettings _mapRouteSettings;
        private CustomerLicenseInfoService _licenseInfoService;
        /// <summary>
        /// Fixed per instance because the field is readonly; the order batch size below is likewise
        /// readonly.
        /// </summary>
        private readonly int _synchronousRouteRetrievalBatchSize = 200;
        private readonly int _synchronousOrderRetrievalBatchSize = 500;
        private IJobPollingService<UpdateStrategicPlanningSessionCacheJobInfo> _updatePlanningCacheJobPollingService;
        private UpdateStrategicPlanningSessionCacheJobInfo _activePlanningCacheLoadingJobInfo;
        private UpdatePlanningCacheView _updateCacheJobProgressView;
        private readonly IPlanningSessionDataService _planningSessionDataService;
        private IPlanningSessionContextService _planningSessionContextService;
        /// <summary>
        /// Nullable, so "no active planning job" can be held as null rather than as a sentinel key.
        /// </summary>
        private long? _activePlanningJobEntityKey;
        private bool _recurringOrderUpdateInProgress;
        private DepotPlannerOrderLocationSummaryResult[] _locationOriginSummary;
		#endregion

		#region Constructor

		/// <summary>
		/// DataStores constructor.
		/// </summary>
		/// <param name="logger"></param>
		/// <param name="eventAggregator"></param>
		/// <param name="corePersistableSettings"></param>
		/// <param name="routeDataService"></param>
		/// <param name="territoryDataService"></param>
		/// <param name="recurringOrderDataService"></param>
		/// <param name="depotCache"></param>
		/// <param name="updatePlanningCacheJobPollingService"></param>
		/// <param name="planningSessionDataService"></param>
		/// <param name="planningSessionContextService"></param>
		public TerritoryDataStore(ICustomLogger logger, IEventAggregator eventAggregator, CorePersistableSettings corePersistableSettings, RouteDataService routeDataService, TerritoryDataService territoryDataService, RecurringOrderDataService recurringOrderDataService, IEntityCache<Depot> depotCache, IJobPollingService<UpdateStrategicPlanningSessionCacheJobInfo> updatePlanningCacheJobPollingService, IPlanningSessionDataService planningSessionDataService, IPlanningSessionContextService planningSessionContextService)
        {
            // Every injected service is kept as a field except the logger, which is stored only
            // after its name is set further down.
            _routeDataService = routeDataService;
            _territoryDataService = territoryDataService;
            _recurringOrderDataService = recurringOrderDataService;
            _planningSessionDataService = planningSessionDataService;
            _planningSessionContextService = planningSessionContextService;
            _depotCache = depotCache;
            _eventAggregator = eventAggregator;
            _refreshTreeLock = new object();
            // The settings key is the enum member's name text, so renaming
            // StrategicPlanningMapSettingSet changes which settings are read; the result is
            // readonly and kept for the store's lifetime.
            _mapRouteSettings = corePersistableSettings.GetMapRouteSettings(MapSettingSetType.StrategicPlanningMapSettingSet.ToString());

            _updatePlanningCacheJobPollingService = updatePlanningCacheJobPollingService;
            // Set on the shared polling service at construction, before this store starts any
            // polling through it.
            _updatePlanningCacheJobPollingService.PollingInterval = 500;

            // Makes route reads go through the session cache from the start, before any handler
            // below can trigger a retrieval.
            _routeDataService.RetrieveFromSessionCache = true;

            // Starting at 0 makes the first CheckToRefreshTree call refresh whenever the current
            // session key is not 0; for example, with a current key of 42, 0 != 42 and the tree is
            // rebuilt.
            LastRefreshedSessionEntityKey = 0;
            // Resolved from the Unity container through the global ServiceLocator, not injected,
            // so ServiceLocator.Current must already be set when this store is constructed.
            _licenseInfoService = ServiceLocator.Current.GetInstance<IUnityContainer>().Resolve<CustomerLicenseInfoService>();

            // GetType() returns the runtime type, so a subclass would log under its own name; the
            // logger is named before it is stored.
            logger.SetLoggerName(GetType());
            _logger = logger;

            // Several event types share one handler: created and updated recurring orders both go
            // to RecurringOrderUpdatedEventHandler, deleted and updated depots share one handler,
            // both territory-created events share TerritoriesCreatedEventHandler, and
            // HandleRequestPropertyOptionsEvent serves routes, territories and recurring orders.
            _eventAggregator.GetEvent<EntitiesDeletedEvent<Route>>().Subscribe(RoutesDeletedEventHandler);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<Route>>().Subscribe(RoutesUpdatedEventHandler);
            _eventAggregator.GetEvent<EntitiesCreatedEvent<Route>>().Subscribe(RoutesCreatedEventHandler);
            _eventAggregator.GetEvent<RequestPropertyOptionsEvent<Route>>().Subscribe(HandleRequestPropertyOptionsEvent);
            _eventAggregator.GetEvent<StrategicRoutesCreatedEvent>().Subscribe(StrategicRoutesCreatedEventHandler);
            _eventAggregator.GetEvent<RequestPropertyOptionsEvent<Territory>>().Subscribe(HandleRequestPropertyOptionsEvent);
            _eventAggregator.GetEvent<RequestPropertyOptionsEvent<RecurringOrder>>().Subscribe(HandleRequestPropertyOptionsEvent);
            _eventAggregator.GetEvent<EntitiesCreatedEvent<Territory>>().Subscribe(TerritoriesCreatedEventHandler);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<Territory>>().Subscribe(TerritoriesDeletedEventHandler);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<Territory>>().Subscribe(TerritoriesUpdatedEventHandler);
            _eventAggregator.GetEvent<TerritoriesCreatedEvent>().Subscribe(TerritoriesCreatedEventHandler);
            _eventAggregator.GetEvent<ImportCompletedEvent<RecurringOrder>>().Subscribe(ImportRecurringOrdersCompletedEventHandler);
            _eventAggregator.GetEvent<ImportCompletedEvent<ImportStrategicRoutedSolutionInfo>>().Subscribe(ImportPlanningSolutionCompletedEventHandler);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<StrategicRoutingSession>>().Subscribe(RoutingSessionsDeletedEventHandler);
            _eventAggregator.GetEvent<ImportCompletedEvent<OnboardData>>().Subscribe(ImportOnboardCompletedEventHandler);
            _eventAggregator.GetEvent<EntitiesCreatedEvent<RecurringOrder>>().Subscribe(RecurringOrderUpdatedEventHandler);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<RecurringOrder>>().Subscribe(RecurringOrderDeletedEventHandler);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<RecurringOrder>>().Subscribe(RecurringOrderUpdatedEventHandler);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<Depot>>().Subscribe(DepotUpdatedOrDeletedEventHandler);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<Depot>>().Subscribe(DepotUpdatedOrDeletedEventHandler);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<CreateTerritoriesPass>>().Subscribe(CreateTerritoriesPassUpdatedEventHandler);
            _eventAggregator.GetEvent<MapOptionsChangedEvent>().Subscribe(MapOptionsChangedHandler);
            _eventAggregator.GetEvent<RequestEntitiesEvent<RecurringOrder>>().Subscribe(RequestRecurringOrderEventHandler);
            _eventAggregator.GetEvent<RequestEntitiesEvent<Territory>>().Subscribe(RequestTerritoriesEventHandler);
            _eventAggregator.GetEvent<MoveStrategicStopsCompletedEvent>().Subscribe(MoveStrategicStopsCompletedEventHandler);
            _eventAggregator.GetEvent<MoveRecurringOrdersCompletedEvent>().Subscribe(MoveRecurringOrdersCompletedEventHandler);
            _eventAggregator.GetEvent<AssignedSequentialTerritoryIdsEvent>().Subscribe(AssignSequentialTerritoryIdsHandler);
            _eventAggregator.GetEvent<AssignSequentialStrategicRouteIdsEvent>().Subscribe(AssignSequentialStrategicRouteIdsEventHandler);
            _eventAggregator.GetEvent<StrategicPlannerJobActiveEvent>().Subscribe(HandleStrategicPlannerJobActiveEvent);
            _eventAggregator.GetEvent<StrategicPlannerJobCompleteEvent>().Subscribe(HandleStrategicPlannerJobCompleteEvent);
            // A plain .NET event on the route service, not an aggregator event, so the route
            // service holds a strong reference to this store through the handler.
            _routeDataService.EntityDataServiceContextChanged += HandleEntityDataServiceContextChanged;
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<UpdateStrategicPlanningSessionCacheJobInfo>>().Subscribe(HandlePlanningSessionCacheJobUpdated);
            _eventAggregator.GetEvent<EntitiesCreatedEvent<UpdateStrategicPlanningSessionCacheJobInfo>>().Subscribe(HandlePlanningSessionCacheJobCreated);
            // Registration happens before the collections and trees below are assigned.
            SelectionManager.Register(this);
            // Turned off here, so a context change alone does not refresh this store; refreshes go
            // through CheckToRefreshTree instead.
            RefreshOnContextChanged = false;
            // The three recurring-order collections start empty rather than null, so handlers and
            // views can bind to them before any load.
            RecurringOrders = new ObservableCollectionEx<RecurringOrder>();
            RecurringUnassigneds = new ObservableCollectionEx<RecurringOrder>();
            RecurringUnrouteds = new ObservableCollectionEx<RecurringOrder>();
            Depots = new List<Depot>();
            TerritorySets = new List<TerritorySet>();
            // The territory tree builder, the Depots list and the TerritorySets list must all
            // exist before RebuildDataTrees runs on the next line.
            _territoryTreeBuilder = new TerritoryTreeBuilder(this);
            // Called with false to build the initial territory trees from the empty lists.
            RebuildDataTrees(false);
            // AllRouteSets is assigned before the route tree is built so BuildTree gets an empty
            // list rather than null.
            AllRouteSets = new List<RouteSet>();
            _routeTreeBuilder = new RouteTreeBuilder(this);
            // Building from an empty route set list with a null second argument gives DataTreeRoot
            // an initial empty tree instead of leaving it unset.
            DataTreeRoot = _routeTreeBuilder.BuildTree(AllRouteSets, null);
            // Subscribed last, after the route tree and its collections exist.
            OnAsychRouteBatchRetrieved += OnAsychRouteBatchRetrievedHandler;
        }

        #endregion
        /// <summary>
        /// Checks weather Tree refresh needed or not.
        /// </summary>
        /// <param name="force">force flag</param>
        /// <returns></returns>
        public bool CheckToRefreshTree(bool force = false)
        {
            // Refreshes when forced, or when no refresh is running and the session has changed;
            // for example, with force false, IsRefreshing false, last key 5 and current key 7, it
            // clears, refreshes and returns true, while IsRefreshing true without force returns
            // false. Force bypasses both checks, even during a refresh.
            if (force || (!IsRefreshing && LastRefreshedSessionEntityKey != PlanningSessionContext.GetCurrentSessionKey()))
            {
                // The session is cleared before RefreshTree, so the rebuild does not start from
                // the previous session's data.
                ClearSession();
                RefreshTree();
                return true;
            }
            // No work is done here, so a caller can use false to know the tree was left as it was.
            return false;
        }
        /// <summary>
        /// Gets the Refreshing state.
        /// </summary>
        /// <returns></returns>
        public bool GetRefreshState()
        {
            // Lets callers that only see this method read IsRefreshing, the same flag
            // CheckToRefreshTree tests.
            return IsRefreshing;
        }
        /// <summary>
        /// Gets the last refreshed session id.
        /// </summary>
        /// <returns></returns>
        public long GetLastRefreshedSessionEntityKey()
        {
            // Stays 0 until a refresh records a session key, matching the value set in the
            // constructor.
            return LastRefreshedSessionEntityKey;
        }
    }
}
