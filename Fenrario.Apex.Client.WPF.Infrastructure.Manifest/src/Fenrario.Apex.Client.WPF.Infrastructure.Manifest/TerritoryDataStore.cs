using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest
{
    public partial class TerritoryDataStore : DataStore, ITerritoryDataStore
    {
        #region IEventHandlers
        /// <summary>
        /// Close this instance.
        /// </summary>
        public override void Close()
        {
            // Each Unsubscribe must pass the same event and handler used when subscribing, or the
            // old subscription stays alive and keeps this store reachable. Some handlers are
            // attached to several events and are detached from each one separately.
            _eventAggregator.GetEvent<EntitiesDeletedEvent<Route>>().Unsubscribe(RoutesDeletedEventHandler);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<Route>>().Unsubscribe(RoutesUpdatedEventHandler);
            _eventAggregator.GetEvent<EntitiesCreatedEvent<Route>>().Unsubscribe(RoutesCreatedEventHandler);
            _eventAggregator.GetEvent<RequestPropertyOptionsEvent<Route>>().Unsubscribe(this.HandleRequestPropertyOptionsEvent);
            _eventAggregator.GetEvent<StrategicRoutesCreatedEvent>().Unsubscribe(StrategicRoutesCreatedEventHandler);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<StrategicRoutingSession>>().Unsubscribe(RoutingSessionsDeletedEventHandler);
            _eventAggregator.GetEvent<ImportCompletedEvent<OnboardData>>().Unsubscribe(ImportOnboardCompletedEventHandler);
            _eventAggregator.GetEvent<TerritoriesCreatedEvent>().Unsubscribe(TerritoriesCreatedEventHandler);
            _eventAggregator.GetEvent<RequestPropertyOptionsEvent<Territory>>().Unsubscribe(this.HandleRequestPropertyOptionsEvent);
            _eventAggregator.GetEvent<EntitiesCreatedEvent<Territory>>().Unsubscribe(TerritoriesCreatedEventHandler);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<Territory>>().Unsubscribe(TerritoriesDeletedEventHandler);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<Territory>>().Unsubscribe(TerritoriesUpdatedEventHandler);
            _eventAggregator.GetEvent<ImportCompletedEvent<RecurringOrder>>().Unsubscribe(ImportRecurringOrdersCompletedEventHandler);
            _eventAggregator.GetEvent<ImportCompletedEvent<ImportStrategicRoutedSolutionInfo>>().Unsubscribe(ImportPlanningSolutionCompletedEventHandler);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<RecurringOrder>>().Unsubscribe(RecurringOrderUpdatedEventHandler);
            _eventAggregator.GetEvent<EntitiesCreatedEvent<RecurringOrder>>().Unsubscribe(RecurringOrderUpdatedEventHandler);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<RecurringOrder>>().Unsubscribe(RecurringOrderDeletedEventHandler);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<RecurringOrder>>().Unsubscribe(MapOptionsChangedHandler);
            _eventAggregator.GetEvent<RequestEntitiesEvent<RecurringOrder>>().Unsubscribe(RequestRecurringOrderEventHandler);
            _eventAggregator.GetEvent<RequestPropertyOptionsEvent<RecurringOrder>>().Unsubscribe(this.HandleRequestPropertyOptionsEvent);
            _eventAggregator.GetEvent<RequestEntitiesEvent<Territory>>().Unsubscribe(RequestTerritoriesEventHandler);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<CreateTerritoriesPass>>().Unsubscribe(CreateTerritoriesPassUpdatedEventHandler);
            _eventAggregator.GetEvent<MoveStrategicStopsCompletedEvent>().Unsubscribe(MoveStrategicStopsCompletedEventHandler);
            _eventAggregator.GetEvent<MoveRecurringOrdersCompletedEvent>().Unsubscribe(MoveRecurringOrdersCompletedEventHandler);
            _eventAggregator.GetEvent<AssignSequentialStrategicRouteIdsEvent>().Unsubscribe(AssignSequentialStrategicRouteIdsEventHandler);
            _eventAggregator.GetEvent<AssignedSequentialTerritoryIdsEvent>().Unsubscribe(AssignSequentialTerritoryIdsHandler);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<UpdateStrategicPlanningSessionCacheJobInfo>>().Unsubscribe(HandlePlanningSessionCacheJobUpdated);
            _eventAggregator.GetEvent<EntitiesCreatedEvent<UpdateStrategicPlanningSessionCacheJobInfo>>().Unsubscribe(HandlePlanningSessionCacheJobCreated);
            _eventAggregator.GetEvent<StrategicPlannerJobActiveEvent>().Unsubscribe(HandleStrategicPlannerJobActiveEvent);
            _eventAggregator.GetEvent<StrategicPlannerJobCompleteEvent>().Unsubscribe(HandleStrategicPlannerJobCompleteEvent);

            // Detached here as well, so the route data service stops calling into a closed store.
            _routeDataService.EntityDataServiceContextChanged -= HandleEntityDataServiceContextChanged;

            SelectionManager.Unregister(this);
        }
        #endregion

        #region Public Methods       
        /// <summary>
        /// Retrieves the recurring orders, assigns them to territories and rebuilds the data trees.
        /// </summary>
        /// <param name="o">Not used.</param>
        public void RetrieveRecurringOrdersAndRebuild(object o)
        {
            // Orders are fetched first so the assigner and the tree rebuild both work from the
            // freshly loaded collection. The territories are copied to a list because
            // AllTerritories is re-evaluated on every read.
            RetrieveRecurringOrders();
            TerritoryAssigner.AssignRecurringOrders(AllTerritories.ToList(), RecurringOrders, false);
            RebuildDataTrees(true);
        }
        /// <summary>
        /// Gets the recurring orders.
        /// </summary>
        /// <returns>
        /// The recurring orders.
        /// </returns>
        public IEnumerable<RecurringOrder> GetRecurringOrders()
        {
            // This is the live collection, not a copy, so callers see later loads and clears.
            return RecurringOrders; 
        }
        /// <summary>
        /// Gets the routed recurring orders.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<RecurringOrder> GetRoutedRecurringOrders()
        {
            // This is a deferred query over the live collection. It is re-evaluated on every
            // enumeration and reflects the order states at that moment.
            return RecurringOrders.Where(ro => ro.State == OrderState.Assigned || ro.State == OrderState.Routed);
        }

        /// <summary>
        /// Gets the unassigned recurring orders.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<RecurringOrder> GetUnassignedRecurringOrders()
        {
            return RecurringUnassigneds;
        }

        /// <summary>
        /// Gets the unrouted recurring orders.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<RecurringOrder> GetUnroutedRecurringOrders()
        {
            return RecurringUnrouteds;
        }

        /// <summary>
        /// Gets all territories.
        /// </summary>
        public IEnumerable<Territory> GetAllTerritories()
        {
            return AllTerritories;
        }

        /// <summary>
        /// Gets the retrieval expressions.
        /// </summary>
        /// <returns></returns>
        public List<SimpleExpressionBase> GetRetrievalExpressions()
        {
            return RetrievalExpressions;
        }

        /// <summary>
        /// Clears the territory sets and all three order collections and then rebuilds the trees,
        /// so the trees come up empty. Depots are left as they are.
        /// </summary>
        public void ClearSession()
        {
            TerritorySets.Clear();
            RecurringOrders.Clear();
            RecurringUnassigneds.Clear();
            RecurringUnrouteds.Clear();
            RebuildDataTrees(true);

            // The refresh is published only after the trees are rebuilt. The payload is null.
            LocalEventAggregator.GetEvent<RefreshRecurringOrdersEvent>().Publish(null);
        }

        private void HandlePlanningSessionCacheJobCreated(List<UpdateStrategicPlanningSessionCacheJobInfo> jobInfos)
        {
            // Single() throws if the event carries no job or more than one, so the created event
            // must hold exactly one job.
            UpdateStrategicPlanningSessionCacheJobInfo updatePlanningSessionCacheJobInfo = jobInfos.Single();

            // The job is remembered before polling starts, so the update handler can match
            // incoming updates against its key.
            _activePlanningCacheLoadingJobInfo = updatePlanningSessionCacheJobInfo;
            _updatePlanningCacheJobPollingService.StartPollingJob(_activePlanningCacheLoadingJobInfo.EntityKey);

            if (jobInfos.Single().DisplayProgress && _activePlanningCacheLoadingJobInfo != null)
            {
                if (_activePlanningCacheLoadingJobInfo.State == JobState.Created || _activePlanningCacheLoadingJobInfo.State == JobState.Running)
                {
                    // A new progress view is resolved for every created job. It is only shown when
                    // the job asks for progress and is still Created or Running.
                    _updateCacheJobProgressView = ServiceLocator.Current.GetInstance<IUnityContainer>().Resolve<UpdatePlanningCacheView>();
                    _updateCacheJobProgressView.ViewModel.JobEntityKey = _activePlanningCacheLoadingJobInfo.EntityKey;
                    _updateCacheJobProgressView.ViewModel.Context = updatePlanningSessionCacheJobInfo.Context;
                    _updateCacheJobProgressView.ViewModel.Session = updatePlanningSessionCacheJobInfo.Session;
                    _updateCacheJobProgressView.ViewModel.Reset(); // We want to do this every time in case the view has been closed
                    RegionTool.AddView(_updateCacheJobProgressView, null);
                }
            }
        }

        private void HandlePlanningSessionCacheJobUpdated(List<UpdateStrategicPlanningSessionCacheJobInfo> jobs)
        {
            // Only updates for the job currently being tracked are acted on. Updates for any other
            // job are ignored.
            UpdateStrategicPlanningSessionCacheJobInfo matchingJobInfo = jobs.FirstOrDefault(j => j.EntityKey == _activePlanningCacheLoadingJobInfo.EntityKey);

            if (matchingJobInfo != null)
            {
                // The tracked state follows every update, but the cache flags, the view and the
                // refresh are only touched once the job reports Completed.
                _activePlanningCacheLoadingJobInfo.State = matchingJobInfo.State;

                if (matchingJobInfo.State == JobState.Completed)
                {
                    //Set the initialzed cache flag
                    PlanningSessionContext.CacheInitialized = true;

                    //Reset the unsaved changes flag
                    PlanningSessionContext.Current.Session.HasUnsavedChanges = false;

                    //Close the progress UI
                    if (_updateCacheJobProgressView != null && _updateCacheJobProgressView.ViewModel.JobEntityKey == matchingJobInfo.EntityKey)
                    {
                        // Closed only when the open progress view belongs to this same job, so a
                        // view for a newer job stays open.
                        _updateCacheJobProgressView.Close();
                    }

                    //Clear the route path cache.
                    var routePathSvc = ServiceLocator.Current.GetInstance<IUnityContainer>().Resolve<RoutePathService>();
                    // Route paths cached before the cache rebuild are dropped once the job
                    // completes.
                    routePathSvc.ClearCache();

                    // A save-driven job updates the saved cached entities using the job key and
                    // creation time. Any other completed job refreshes the tree.
                    if (_activePlanningCacheLoadingJobInfo.IsSavingChanges)
                    {
                        UpdateSavedCachedEntities(matchingJobInfo.EntityKey, matchingJobInfo.CreatedTime);
                    }
                    else
                    {
                        RefreshTree();
                    }
                }
            }
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets the recurring orders.
        /// </summary>
        /// <value>
        /// The recurring orders.
        /// </value>
        public ObservableCollectionEx<RecurringOrder> RecurringOrders { get; private set; }

        /// <summary>
        /// Gets the unassigned recurring orders.
        /// </summary>
        /// <value>
        /// The unassigned recurring orders.
        /// </value>
        public ObservableCollectionEx<RecurringOrder>RecurringUnassigneds { get; private set; }

        /// <summary>
        /// Gets the unrouted recurring orders.
        /// </summary>
        /// <value>
        /// The unrouted recurring orders.
        /// </value>
        public ObservableCollectionEx<RecurringOrder>RecurringUnrouteds { get; private set; }
        /// <summary>
        /// Gets the depots.
        /// </summary>
        /// <value>
        /// The depots.
        /// </value>
        public List<Depot> Depots { get; private set; }
        /// <summary>
        /// Gets the territory sets.
        /// </summary>
        /// <value>
        /// The territory sets.
        /// </value>
        public List<TerritorySet> TerritorySets { get; private set; }

        /// <summary>
        /// Gets all of the data territories
        /// </summary>
        /// <value>
        /// The territories of all territory sets.
        /// </value>
        public IEnumerable<Territory> AllTerritories
        {
            get
            {
                // Flattened from TerritorySets on every access, never cached. It is empty when
                // there are no territory sets.
                return TerritorySets.SelectMany(ts => ts.Territories);
            }
        }
        /// <summary>
        /// Gets or sets all route sets.
        /// </summary>
        /// <value>
        /// The route sets.
        /// </value>
        public IEnumerable<RouteSet> AllRouteSets { get; protected set; }
        /// <summary>
        /// Gets all of the data routes.
        /// </summary>
        /// <value>
        /// The all routes.
        /// </value>
        public IEnumerable<Route> AllRoutes
        {
            get
            {
                // Built on top of AllTerritories, so only routes that belong to a territory are
                // included.
                return AllTerritories.SelectMany(t => t.Routes);
            }
        }

        /// <summary>
        /// Wether the Strategic Routing Planner job is currently active.
        /// </summary>
        public bool HasActiveStrategicPlannerJob
        {
            // The strategic planner job counts as active exactly while its entity key has a value.
            get { return this._activePlanningJobEntityKey.HasValue; } 
        }

        /// <summary>
        /// Gets the unrouted tree root.
        /// </summary>
        /// <value>
        /// The unrouted tree root.
        /// </value>
        public IDataTreeNode UnroutedTreeRoot { get; protected set; }

        /// <summary>
        /// Gets the TreeRoot for the Orders for Recurring data tree
        /// </summary>
        public IDataTreeNode RecurringOrderTreeRoot { get; protected set; }

        /// <summary>
        /// Gets the selected manifest items.
        /// </summary>
        /// <value>
        /// The selected items.
        /// </value>
        public IEnumerable<object> SelectedManifestItems { get; protected set; }
        /// <summary>
        /// Gets or sets a value indicating whether [refresh on context changed].
        /// </summary>
        /// <value>
        /// <c>true</c> if [refresh on context changed]; otherwise, <c>false</c>.
        /// </value>
        public bool RefreshOnContextChanged { get; set; }
        /// <summary>
        /// Gets or sets the last refreshed context entity key.
        /// </summary>
        /// <value>
        /// The last refreshed context entity key.
        /// </value>
        public long LastRefreshedSessionEntityKey { get; set; }
        /// <summary>
        /// Gets a value indicating whether a Strategic Routing Planner job is active, an operation is in progress or a refresh is running.
        /// </summary>
        /// <value>
        /// <c>true</c> if [is busy]; otherwise, <c>false</c>.
        /// </value>
        public bool IsBusy
        {
            get
            {
                // True if any one of the three conditions holds.
                return HasActiveStrategicPlannerJob || OperationInProgress || IsRefreshing;
            }
        }

        /// <summary>
        /// Defines whether a process that requires an entire tree rebuild is under way
        /// </summary>
        public bool RecurringOrderUpdateInProgress
        {
            get
            {
                return _recurringOrderUpdateInProgress;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether an operation [is in progress].
        /// </summary>
        /// <value><c>true</c> if [is in progress]; otherwise, <c>false</c>.</value>
        public bool OperationInProgress { get; set; }
        #endregion
    }
}
