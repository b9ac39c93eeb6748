/*
 * Keeps the routes of the current routing session and presents them as a tree of route sets,
 * routes, stops, stop orders and line item quantities, plus a collection of plotted routes for the
 * map. RefreshTree loads routes on a background thread, groups them into route sets, rebuilds
 * DataTreeRoot and, on the UI thread, publishes DataTreeUpdatedEvent and syncs PlottedRoutes. If
 * some routes come back without stops, a paged background retrieval fills them in later, and each
 * batch is merged into the existing routes under a lock. Aggregator events for created, updated or
 * deleted routes, imports, depot or session changes patch AllRouteSets or trigger a full refresh.
 * Close removes every subscription the constructor adds.
 */
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Extensions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using System.Text;
using System.Collections.Specialized;
using System.Threading;
using System.Reflection;
using DisplaySource = Fenrario.Apex.Client.WPF.Infrastructure.Core.Events.RequestPropertyOptionsPayLoad<Fenrario.Apex.Client.Common.Core.Models.Route>.DisplaySource;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest
{
    /// <summary>
    /// Store behind the manifest view; AllRouteSets and DataTreeRoot are replaced as a pair, and
    /// every change is followed by a DataTreeUpdatedEvent so views rebind to the new root.
    /// </summary>
    public class RouteDataStore : DataStore, IRouteDataStore
    {
        #region Private Members

        private readonly IEventAggregator _eventAggregator;
        protected RouteDataService _routeDataService;
        private readonly IEntityRefreshDataService<Route> _routeRefreshService;
        /// <summary>
        /// Handle of the running background stop retrieval; RefreshTree cancels it and waits for it
        /// to finish before starting the next one, so only one paged retrieval feeds batches at a
        /// time.
        /// </summary>
        private CompletionHandle _loadRoutesCompletionHandle;
        private readonly IUserMessageService _userMessageService;
        private readonly ICustomLogger _logger;
        /// <summary>
        /// Serialises OnAsychRouteBatchRetrievedHandler, so batches are merged into the tree one at
        /// a time.
        /// </summary>
        private readonly object _updateLock = new object();
        /// <summary>
        /// Key of the daily routing job started most recently and not yet completed; while it is
        /// set, every incoming background batch cancels the retrieval.
        /// </summary>
        private long? _activeRoutingJobEntityKey = null; 
        #endregion

        #region Classes

        /// <summary>
        /// Marker entity held by the tree root node; FindNodeForItem maps any instance of it
        /// straight to DataTreeRoot.
        /// </summary>
        public class RouteSetRoot : DomainEntity
        {
        }

        /// <summary>
        /// Running maxima over one stop list, used to scale per-stop values against the largest in
        /// the list. Each field starts at its default (zero), so an empty list yields zeros and
        /// negative values never win. Example: running Size1 values 3, 7 and 5 leave
        /// maxQuantities.Size1 at 7.
        /// </summary>
        private class StopListMaxRunningValues
        {
            public readonly TimeSpan maxOverallPlannedDuration;
            public readonly TimeSpan maxOverallDuration;
            public readonly Quantities maxQuantities = new Quantities();
            public readonly Distance maxPlannedDistance = new Distance();
            public readonly Distance maxDistance = new Distance();

            public StopListMaxRunningValues(IEnumerable<Stop> stops)
            {
                // The exact-type comparison skips MaintenanceStop instances only; types derived
                // from it are still counted.
                foreach (Stop stop in stops.Where(x => x.GetType() != typeof(MaintenanceStop)))
                {
                    // Each size is compared separately, so the three maxima may come from
                    // different stops.
                    if (stop.StopRunningQuantityAfter != null)
                    {
                        if (stop.StopRunningQuantityAfter.Size1 > maxQuantities.Size1)
                            maxQuantities.Size1 = stop.StopRunningQuantityAfter.Size1;
                        if (stop.StopRunningQuantityAfter.Size2 > maxQuantities.Size2)
                            maxQuantities.Size2 = stop.StopRunningQuantityAfter.Size2;
                        if (stop.StopRunningQuantityAfter.Size3 > maxQuantities.Size3)
                            maxQuantities.Size3 = stop.StopRunningQuantityAfter.Size3;
                    }

                    if (stop.PlannedDistanceTo != null && stop.PlannedDistanceTo.Value > maxPlannedDistance.Value)
                        maxPlannedDistance = stop.PlannedDistanceTo;

                    if (stop.DistanceTo != null && stop.DistanceTo.Value.Value > maxDistance.Value)
                        maxDistance = stop.DistanceTo.Value;

                    // Comparison by Ticks against a TimeSpan that starts at zero; stops without a
                    // value are skipped.
                    if (stop.TotalPlannedDuration.HasValue && stop.TotalPlannedDuration.Value.Ticks > maxOverallPlannedDuration.Ticks)
                        maxOverallPlannedDuration = stop.TotalPlannedDuration.Value;

                    if (stop.TotalDuration.HasValue && stop.TotalDuration.Value.Ticks > maxOverallDuration.Ticks)
                        maxOverallDuration = stop.TotalDuration.Value;
                }
            }
        }

        #endregion-- Classes

        #region Constructors

        /// <summary>
        /// Subscribes to every event it handles, so Close must be called to detach this store from
        /// the aggregator and the route data service.
        /// </summary>
        public RouteDataStore(RouteDataService routeDataService,
                              IEntityRefreshDataService<Route> routeRefreshService,
                              IUserMessageService userMessageService,
                              ICustomLogger logger,
                              IEventAggregator eventAggregator)
        {
            _routeDataService = routeDataService;
            _routeRefreshService = routeRefreshService;
            _userMessageService = userMessageService;
            _eventAggregator = eventAggregator;

            // The logger is named after the runtime type, so a subclass logs under its own name.
            logger.SetLoggerName(GetType());
            _logger = logger;

            _eventAggregator.GetEvent<RequestPropertyOptionsEvent<Route>>().Subscribe(HandleRequestPropertyOptionsEvent);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<Route>>().Subscribe(RoutesDeletedEventHandler);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<Route>>().Subscribe(RoutesUpdatedEventHandler);
            _eventAggregator.GetEvent<EntitiesCreatedEvent<Route>>().Subscribe(RoutesCreatedEventHandler);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<DailyPass>>().Subscribe(DailyPassesUpdatedEventHandler);
            _eventAggregator.GetEvent<RoutesCreatedEvent>().Subscribe(RoutesCreatedEventHandler);
            _eventAggregator.GetEvent<ImportCompletedEvent<Order>>().Subscribe(ImportOrdersCompletedEventHandler);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<DailyRoutingSession>>().Subscribe(RoutingSessionsDeletedEventHandler);
            _eventAggregator.GetEvent<ImportCompletedEvent<OnboardData>>().Subscribe(ImportOnboardCompletedEventHandler);
            _eventAggregator.GetEvent<DepotContextChangedEvent>().Subscribe(DepotContextChangedEventHandler);
            _eventAggregator.GetEvent<RequestEntitiesEvent<Route>>().Subscribe(RequestRouteEventHandler);
            _eventAggregator.GetEvent<DailyRoutingJobStartedEvent>().Subscribe(HandleDailyRoutingJobStartedEvent);
            _eventAggregator.GetEvent<DailyRoutingJobCompletedEvent>().Subscribe(HandleDailyRoutingJobCompletedEvent);

            _routeDataService.EntityDataServiceContextChanged += HandleEntityDataServiceContextChanged;
            // Context changes of the route data service trigger RefreshTree unless a caller clears
            // this flag.
            RefreshOnContextChanged = true;
            PlottedRoutes = new ObservableCollectionEx<Route>();
            PlottedRoutes.CollectionChanged += PlottedRoutes_CollectionChanged;
            Unassigneds = new ObservableCollectionEx<UnassignedOrderGroup>();
            RecurringUnassigneds = new ObservableCollectionEx<RecurringOrder>();

            AllRouteSets = new List<RouteSet>();
            // Builds a root with no children so DataTreeRoot is never null before the first
            // refresh.
            DataTreeRoot = BuildTree(AllRouteSets);

            // This private event is passed to RetrievePaged as the per-page callback, so every
            // retrieved page ends up in OnAsychRouteBatchRetrievedHandler.
            OnAsychRouteBatchRetrieved += OnAsychRouteBatchRetrievedHandler;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Full reload of the store. It does nothing until RetrievalExpressions are set; otherwise
        /// it runs entirely on a background thread, touching the UI only through RunOnUI.
        /// </summary>
        public override void RefreshTree()
        {
            if (RetrievalExpressions == null)
                return;

            ThreadHelper.RunInBackground(() =>
            {
                // While IsRefreshing is true, the batch handler cancels any paged retrieval still
                // running from an earlier refresh.
                IsRefreshing = true;
                List<Route> routes;
                try
                {

                // Retrieve Routes
                Stopwatch routesTimer = Stopwatch.StartNew();
                // An empty payload; passing true below adds property options for every displayed
                // tree node and plotted route, so routes visible in the explorer or on the map
                // come back at the detail level they are shown with.
                RequestPropertyOptionsPayLoad<Route> payload = new RequestPropertyOptionsPayLoad<Route>(new Dictionary<long, PropertyOptions>(), new List<long>());                
                HandleRequestPropertyOptionsEvent(payload, true);
                // Counted from the route sets still held from the previous load, before
                // AllRouteSets is replaced below; day-of-week route sets are excluded by
                // AllRoutes.
                int offset = AllRoutes.Count();
                routes = _routeDataService.RetrieveAtDetailNeededPaged(RetrievalExpressions, payload, offset, null, null);

                // In a rolling session, routes planned to start before the session date are
                // dropped. Example: with a session date of the 10th, a route starting on the 9th
                // is removed and one starting on the 10th is kept.
                if (RoutingSessionContext.Current.Session.IsRollingSession)
                {
                    routes.RemoveAll(r => r.OriginTimeZonePlannedStartTime < ((RoutingSession)RoutingSessionContext.Current.Session).SessionDateValue);
                }

                // The same route may be placed in more than one route set, which is why
                // UpdateRoute and DeleteRoute walk every set.
                List<RouteSet> routeSets = _routeDataService.CreateRouteSets(routes);
                routesTimer.Stop();

                _logger.LogInfo(string.Format("Time to retrieve routes: {0}", routesTimer.Elapsed));

                AllRouteSets = routeSets.ToList();
                DataTreeRoot = BuildTree(AllRouteSets);

                // Ends the user session's initialization timing; the logged time runs from
                // InitializationStartTime to the first tree build, not only the route query.
                var userSession = ServiceLocator.Current.GetInstance<UserSession>();
                userSession.InitializationEndTime = DateTime.Now;
                var totalTime = userSession.InitializationEndTime - userSession.InitializationStartTime;
                _logger.LogInfo(string.Format("Time to complete building route tree: {0}", totalTime));

                // Collection changes and event publishing happen on the UI thread because bound
                // views observe PlottedRoutes and the tree.
                ThreadHelper.RunOnUI(() =>
                {
                    // Do not display data tree before map has loaded, 
                    // it will cause collection was modified exception
                    // because the tree is displayed in the data tree context
                    // and the map is not initialized.
                    LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Publish(null);
                    // Update PlottedRoutes and Map
                    PlottedRoutes.ReplaceRange(routes, false);
                    // After new instances replace the old ones, plotted routes that are no longer
                    // in the result are removed, so the map shows only routes from this retrieval.
                    PlottedRoutes.RemoveWhere(r => !routes.Contains(r));
                    LocalEventAggregator.GetEvent<SyncDomainEntities<Route>>().Publish(routes);
                });

                }
                finally
                {
                    // Reset in finally so a failed retrieval does not leave background batches
                    // being cancelled forever.
                    IsRefreshing = false;
                }

                // Runs after IsRefreshing is cleared, so the new paged retrieval is not cancelled
                // by this refresh itself. It starts only if some route came back without stops and
                // the rollback permission is absent.
                if (routes.Any(r => r.Stops == null) && !UserPermissions.HasRollbackRetrieveStopsInBackground)
                {
                    _loadRoutesCompletionHandle?.CancelAndWait();
                    _loadRoutesCompletionHandle = RetrieveRoutesAsync(ManifestPropertyOptionsTool.RoutesWithStops);
                }
            }, true);
        }

        /// <summary>
        /// Retrieve the children for all given nodes.
        /// Caution: Unless synchronous is set, this method starts a background task without waiting for its completion.
        /// </summary>
        /// <param name="nodes"></param>
        public override void RetrieveChildren(IEnumerable<IDataTreeNode> nodes, bool synchronous)
        {
            // Lazy loading for expanded nodes. All nodes must hold the same item type as the
            // first; the type decides how deep the routes are re-retrieved.
            if (!nodes.Any())
            {
                return;
            }

            List<Route> routes = new List<Route>();
            RoutePropertyOptions propertyOptions = null;
            // Route nodes need stops with actions, Stop nodes need orders and StopOrder nodes need
            // line items; other types leave propertyOptions null and add no routes.
            DomainEntity item = nodes.First().Item;
            if (item is Route)
            {
                propertyOptions = ManifestPropertyOptionsTool.RoutesWithStopsWithActions;
            }
            else if (item is Stop)
            {
                propertyOptions = ManifestPropertyOptionsTool.RoutesWithOrders;
            }
            else if (item is StopOrder)
            {
                propertyOptions = ManifestPropertyOptionsTool.RoutesWithLineItems;
            }

            foreach (var n in nodes)
            {
                // A mixed selection ends the call with nothing retrieved.
                if (n.Item.GetType() != item.GetType())
                {
                    return;
                }
                if (n.Item is Route)
                {
                    routes.Add(n.Item as Route);
                }
                else if (n.Item is Stop)
                {
                    // Stop and StopOrder nodes contribute their owning route, so several children
                    // of one route add that route more than once.
                    routes.Add((n.Item as Stop).Route);
                }
                else if (n.Item is StopOrder)
                {
                    routes.Add((n.Item as StopOrder).Route);
                }
            }

            // Empty only when the nodes hold a type other than Route, Stop or StopOrder.
            if (routes.Count > 0)
            {
                Action task = () =>
                {
                    // Shows the application wait indicator for the whole retrieval, including the
                    // scheduling of the UI update.
                    using (new ApplicationWaitService())
                    {
                        RetrievalInformation info = new RetrievalInformation();
                        var routeKeys = routes.Select(r => r.EntityKey).ToList();
                        List<Route> routeResults = _routeDataService.RetrieveEntitiesByKeys(routeKeys, propertyOptions, info, false);
                        // On error nothing is changed: no plotted route is replaced, no route is
                        // removed and the tree is not rebuilt.
                        if (info.ErrorOccurred)
                            return;

                        ThreadHelper.RunOnUI(() =>
                        {
                            List<Route> removedRoutes = new List<Route>();

                            foreach (Route route in routes)
                            {
                                // Each requested route either gets its fresh instance, swapped
                                // into PlottedRoutes and every route set, or, if the server no
                                // longer returns it, is treated as deleted.
                                Route result = routeResults.FirstOrDefault(r => r.Equals(route));
                                if (result != null)
                                {
                                    PlottedRoutes.Replace(result);
                                    UpdateRoute(result);
                                }
                                else
                                {
                                    PlottedRoutes.Remove(route);
                                    DeleteRoute(route);
                                    removedRoutes.Add(route);
                                }
                            }

                            // Diagnostic pass for missing routes: it queries the current session
                            // for routes with the same identifiers to log whether a route was
                            // recreated under a new key or deleted outright, then tells the user.
                            if (removedRoutes.Count > 0)
                            {
                                // look up routes of the current session that carry the identifiers of the missing routes
                                RetrievalOptions sameIdentifierOptions = new RetrievalOptions()
                                {
                                    Expression = new AndExpression()
                                    {
                                        Expressions = new SimpleExpressionBase[]
                                        {
                                            new InExpression()
                                            {
                                                Left = new PropertyExpression() { Name = "Identifier" },
                                                Right = new ValueExpression() { Value = removedRoutes.Select(r => r.Identifier).ToArray() }
                                            },
                                            new EqualToExpression()
                                            {
                                                Left = new PropertyExpression() { Name = "RoutingSession.EntityKey" },
                                                Right = new ValueExpression() { Value = RoutingSessionContext.GetCurrentSessionKey() }
                                            }
                                        }
                                    },
                                    Type = "Route"
                                };
                                List<Route> routeResults2 = _routeDataService.Retrieve(sameIdentifierOptions, null);

                                foreach (var r in removedRoutes)
                                {
                                    StringBuilder sb = new StringBuilder();
                                    // Looks up the requested instance by key to log the identifier
                                    // and key the user asked for.
                                    var label = routes.Find((r2) => r2.EntityKey == r.EntityKey);
                                    sb.AppendFormat("Route Requested: ID:{0} Key: {1} => ", label.Identifier, label.EntityKey);
                                    Route sameID = routeResults2.Find(r3 => r3.Identifier == r.Identifier);
                                    if (sameID != null)
                                    {
                                        sb.AppendFormat("Found Route with same ID: {0} NewKey: {1} Modified By {2}", sameID.Identifier, sameID.EntityKey, sameID.ModifiedBy);
                                    }
                                    else
                                    {
                                        sb.Append("Route was deleted, no further information available");
                                    }
                                    _logger.LogDebug(sb.ToString());
                                }

                                // One message lists all missing routes together.
                                _userMessageService.ShowEntityErrorMessage(ProjectResources.RoutesDeletedErrorMessage, ProjectResources.RouteRetrievalErrorTitle, removedRoutes);
                            }

                            // Rebuilt after the replacements, so the new stops, orders or line
                            // items appear as children.
                            DataTreeRoot = BuildTree(AllRouteSets);
                            LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Publish(null);
                        });
                    }

                };

                // With synchronous set, the retrieval blocks the caller; the tree update itself
                // still goes through RunOnUI.
                if (synchronous)
                    task.Invoke();
                else
                    ThreadHelper.RunInBackground(task);
            }
        }


        /// <summary>
        /// Finds the node that has the given item directly as its Item or creates a node that has it as its Item.
        /// The node is a direct child or a node below a direct child of this tree root.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public override IDataTreeNode FindNodeForItem(DomainEntity item)
        {
            // Resolves an entity to its node by walking up from its parent: a Stop is searched
            // among its route's children, a StopOrder among its serviceable stop's children, and
            // line item quantities among the children of the node found for LineItem.Task.Order.
            // Null means the item or one of its ancestors is not in the tree.
            if (item is RouteSetRoot)
                return DataTreeRoot;

            if (item is RouteSet)
                return DataTreeRoot.Children.FirstOrDefault(c => c.Item.Equals(item));

            // Routes sit two levels down: root, then route set, then route. A route that belongs
            // to several sets matches the first set that holds it.
            if (item is Route)
                return DataTreeRoot.Children.SelectMany(c => c.Children)
                                            .FirstOrDefault(rn => rn.Item.Equals(item));

            if (item is Stop)
            {
                Stop stop = item as Stop;
                IDataTreeNode routeNode = FindNodeForItem(stop.Route);
                return routeNode?.Children
                        .FirstOrDefault(rn => rn.Item.Equals(item));
            }
            if (item is StopOrder)
            {
                StopOrder part = item as StopOrder;
                IDataTreeNode stopNode = FindNodeForItem(part.ServiceableStop);
                return stopNode?.Children
                        .FirstOrDefault(rn => rn.Item.Equals(item));
            }
            if (item is StopActionLineItemQuantities)
            {
                StopActionLineItemQuantities lineItemQuantities = item as StopActionLineItemQuantities;
                IDataTreeNode orderNode = FindNodeForItem(lineItemQuantities.LineItem.Task.Order);
                return orderNode?.Children
                        .FirstOrDefault(rn => rn.Item.Equals(item));
            }
            // A container is resolved only when it wraps a Stop; any other wrapped item, or a stop
            // not in the tree, yields null.
            if (item is DailyOrderContainer)
            {
                DailyOrderContainer ct = item as DailyOrderContainer;
                if (ct.Item is Stop)
                {
                    Stop stop = ct.Item as Stop;
                    var node = FindNodeForItem(stop);
                    if (node != null)
                    {
                        return node;
                    }
                }
                return null;
            }

            return null;
        }

        #region Resource Cleanup

        /// <summary>
        /// Mirrors the constructor: every aggregator subscription and the context-changed handler
        /// are removed.
        /// </summary>
        public override void Close()
        {
            _eventAggregator.GetEvent<RequestPropertyOptionsEvent<Route>>().Unsubscribe(HandleRequestPropertyOptionsEvent);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<Route>>().Unsubscribe(RoutesDeletedEventHandler);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<Route>>().Unsubscribe(RoutesUpdatedEventHandler);
            _eventAggregator.GetEvent<EntitiesCreatedEvent<Route>>().Unsubscribe(RoutesCreatedEventHandler);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<DailyPass>>().Unsubscribe(DailyPassesUpdatedEventHandler);
            _eventAggregator.GetEvent<RoutesCreatedEvent>().Unsubscribe(RoutesCreatedEventHandler);
            _eventAggregator.GetEvent<ImportCompletedEvent<Order>>().Unsubscribe(ImportOrdersCompletedEventHandler);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<DailyRoutingSession>>().Unsubscribe(RoutingSessionsDeletedEventHandler);
            _eventAggregator.GetEvent<ImportCompletedEvent<OnboardData>>().Unsubscribe(ImportOnboardCompletedEventHandler);
            _eventAggregator.GetEvent<DepotContextChangedEvent>().Unsubscribe(DepotContextChangedEventHandler);
            _eventAggregator.GetEvent<RequestEntitiesEvent<Route>>().Unsubscribe(RequestRouteEventHandler);
            _routeDataService.EntityDataServiceContextChanged -= HandleEntityDataServiceContextChanged;

            _eventAggregator.GetEvent<DailyRoutingJobStartedEvent>().Unsubscribe(HandleDailyRoutingJobStartedEvent);
            _eventAggregator.GetEvent<DailyRoutingJobCompletedEvent>().Unsubscribe(HandleDailyRoutingJobCompletedEvent);
        }

        #endregion-- Resource Cleanup

        /// <summary>
        /// Raised on the UI thread once the last page of the background stop retrieval has been
        /// handled.
        /// </summary>
        public event EventHandler OnAsychRouteRetrievalCompleted;

        public ObservableCollectionEx<Route> PlottedRoutes { get; private set; }
        public ObservableCollectionEx<UnassignedOrderGroup> Unassigneds { get; private set; }
        public ObservableCollectionEx<RecurringOrder> RecurringUnassigneds { get; private set; }
        public IEnumerable<RouteSet> AllRouteSets { get; protected set; }
        /// <summary>
        /// Flattens route sets into routes, leaving out day-of-week route sets; a route placed in
        /// several remaining sets is yielded once per set.
        /// </summary>
        public IEnumerable<Route> AllRoutes
        {
            get
            {
                return AllRouteSets.Where(rs => !RouteTypeExtensions.DayOfWeekRouteTypes.Contains(rs.Type))
                    .SelectMany(rs => rs.Routes);
            }
        }

        public bool RefreshOnContextChanged { get; set; }
        /// <summary>
        /// While true, each background batch waits up to ten seconds before merging.
        /// </summary>
        public bool OperationInProgress { get; set; }
        #endregion

        #region Events Handlers

        /// <summary>
        /// Routes added to the map without stops are refreshed by key on a background thread, so
        /// the map can get stop details it lacks.
        /// </summary>
        private void PlottedRoutes_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                List<long> routeKeys = e.NewItems.Cast<Route>().Where(r => r.Stops == null).Select(r => r.EntityKey).ToList();
                if (routeKeys.Any())
                    ThreadHelper.RunInBackground(() => _routeRefreshService.Refresh(routeKeys));
            }
        }

        /// <summary>
        /// Handles deletions of Routing Sessions
        /// </summary>
        /// <param name="sessions"></param>
        private void RoutingSessionsDeletedEventHandler(List<DailyRoutingSession> sessions)
        {
            // Session deletions are turned into route deletions for the routes of those sessions
            // that the store holds.
            List<Route> deletedRoutes = new List<Route>(AllRoutes.Where(route => sessions.Contains(route.RoutingSession)));
            RoutesDeletedEventHandler(deletedRoutes);
        }

        /// <summary>
        /// Handles deletions of Routes
        /// </summary>
        /// <param name="routes"></param>
        private void RoutesDeletedEventHandler(List<Route> routes)
        {
            // A batch containing any rolling-phase route is ignored as a whole.
            if (routes.Any(r => r.Phase == RoutePhase.Rolling))
                return;

            // The compound OR keeps the loop going over every route and records whether any route
            // set lost a route.
            bool treeUpdateRequired = false;
            foreach (Route route in routes)
                treeUpdateRequired |= DeleteRoute(route);

            if (treeUpdateRequired)
            {
                DataTreeRoot = BuildTree(AllRouteSets);

                // Do not display data tree before map has loaded, 
                // it will cause collection was modified exception
                //  because the tree is displayed in the data tree context
                // and the map is not initialized.
                LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Publish(null);
            }

            // Routes leave the map even when no route set held them, and a full refresh follows to
            // resynchronise with the server.
            PlottedRoutes.RemoveRange(routes);
            LocalEventAggregator.GetEvent<RequestRemoveFromMapEvent>().Publish(routes);
            RefreshTree();
        }

        /// <summary>
        /// Merges updated routes into the current ones by entity key, re-filters them and rebuilds
        /// the route sets and tree.
        /// </summary>
        private void RoutesUpdatedEventHandler(List<Route> routes)
        {
            using (_logger.CreateDebugScope("RouteDataStore: RoutesUpdatedEventHandler"))
            {
                if (routes.Any(r => r.Phase == RoutePhase.Rolling))
                    return;

                List<Route> currentRoutes = AllRoutes.ToList();

                // Replace existing instances with updated versions or add if it's not already in the list.
                foreach (Route route in routes)
                {
                    // Example: current keys 1, 2, 3 and updated keys 2, 9 give 1, 2 (new
                    // instance), 3, 9.
                    int index = currentRoutes.FindIndex(r => r.EntityKey == route.EntityKey);
                    if (index >= 0)
                        currentRoutes[index] = route;
                    else
                        currentRoutes.Add(route);
                }

                // Updated routes that no longer match the store's retrieval expressions drop out
                // here and are removed from the map below.
                var filteredRoutes = this.FilterItemsByExpressions(currentRoutes);

                AllRouteSets = _routeDataService.CreateRouteSets(filteredRoutes);
                DataTreeRoot = BuildTree(AllRouteSets);

                // Do not display data tree before map has loaded, 
                // it will cause collection was modified exception
                //  because the tree is displayed in the data tree context
                // and the map is not initialized.
                LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Publish(null);
                PlottedRoutes.ReplaceRange(routes, false);
                PlottedRoutes.RemoveWhere(r => !filteredRoutes.Contains(r));

                LocalEventAggregator.GetEvent<RefreshDomainEntities<Route>>().Publish(routes);
            }
        }

        /// <summary>
        /// These handlers ignore their payload and reload everything through RefreshTree.
        /// </summary>
        private void RoutesCreatedEventHandler(object o)
        {
            RefreshTree();
        }

        private void DailyPassesUpdatedEventHandler(object o)
        {
            RefreshTree();
        }

        private void ImportOrdersCompletedEventHandler(object o)
        {
            RefreshTree();
        }

        private void ImportOnboardCompletedEventHandler(object o)
        {
            RefreshTree();
        }

        private void RoutesCreatedEventHandler(List<Route> routes)
        {
            if (routes.Any(r => r.Phase == RoutePhase.Rolling))
                return;

            // Add new routes to the existing route list
            List<Route> currentRoutes = AllRoutes.ToList();
            currentRoutes.AddRange(routes);

            var filteredRoutes = this.FilterItemsByExpressions(currentRoutes);

            AllRouteSets = _routeDataService.CreateRouteSets(filteredRoutes);
            DataTreeRoot = BuildTree(AllRouteSets);

            // Do not display data tree before map has loaded, 
            // it will cause collection was modified exception
            // because the tree is displayed in the data tree context
            // and the map is not initialized.
            LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Publish(null);

            // Newly created routes are not added to PlottedRoutes here; only a refresh event is
            // published for them, on the UI thread.
            PublishRefreshRoutes(routes);
        }

        /// <summary>
        /// Only the latest started job is remembered. Example: start 5, start 7, then completion of
        /// 5 leaves 7 active.
        /// </summary>
        private void HandleDailyRoutingJobStartedEvent(long jobKey)
        {
            _activeRoutingJobEntityKey = jobKey;
        }

        private void HandleDailyRoutingJobCompletedEvent(long jobKey)
        {
            // Completion of a job other than the remembered one leaves the flag set.
            if (_activeRoutingJobEntityKey == jobKey)
                _activeRoutingJobEntityKey = null;
        }

        private void PublishRefreshRoutes(List<Route> updatedRoutes)
        {
            ThreadHelper.RunOnUI(() =>
            {
                LocalEventAggregator.GetEvent<RefreshDomainEntities<Route>>().Publish(updatedRoutes);
            });
        }

        private void DepotContextChangedEventHandler(DepotContextChangedEventPayload payload)
        {
            RefreshTree();
        }

        /// <summary>
        /// Fills the requester's list with every route node currently in the tree, across all route
        /// sets, including ones AllRoutes leaves out.
        /// </summary>
        private void RequestRouteEventHandler(List<Route> routes)
        {
            List<Route> routeNodes = DataTreeRoot.Children.SelectMany(c => c.Children)
                .Where(rn => rn.Item is Route)
                .Select(rn => rn.Item as Route).ToList();
            routes.AddRange(routeNodes);
        }

        private void HandleEntityDataServiceContextChanged()
        {
            if (RefreshOnContextChanged)
                RefreshTree();
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Matches by entity key and replaces the instance in every route set that holds it.
        /// </summary>
        private void UpdateRoute(Route route)
        {
            // Since each route can appear in more than once place in AllRouteSets, update all instances.
            foreach (RouteSet routeSet in AllRouteSets)
            {
                int index = routeSet.Routes.FindIndex(r => r.EntityKey == route.EntityKey);
                if (index >= 0)
                    routeSet.Routes[index] = route;
            }
        }

        /// <summary>
        /// Removal relies on the route's equality; returns true when at least one route set held
        /// the route.
        /// </summary>
        private bool DeleteRoute(Route route)
        {
            bool deleted = false;
            // Since each route can appear in more than once place in AllRouteSets, delete all instances.
            foreach (RouteSet routeSet in AllRouteSets)
                if (routeSet.Routes.Remove(route))
                    deleted = true;

            return deleted;
        }

        private void HandleRequestPropertyOptionsEvent(RequestPropertyOptionsPayLoad<Route> payload)
        {
            HandleRequestPropertyOptionsEvent(payload, false);
        }

        /// <summary>
        /// Builds the detail level to retrieve per route key. Every key already in the payload gets
        /// stops; then each displayed explorer node raises its route to the depth it shows, and
        /// each plotted route is marked as needed by the map. With automaticallyAddDisplayedNodes
        /// false only keys already in the payload are enriched; with true, RefreshTree's case,
        /// every displayed or plotted route is added.
        /// </summary>
        private void HandleRequestPropertyOptionsEvent(RequestPropertyOptionsPayLoad<Route> payload, bool automaticallyAddDisplayedNodes)
        {
            foreach (var key in payload.EntityKeys)
            {
                payload.AddPropertyOptions(key, ManifestPropertyOptionsTool.RoutesWithStops);
            }

            var nodes = new List<IDataTreeNode>();
            RequestDisplayedNodesPayload displayedNodesPayload =
                new RequestDisplayedNodesPayload(nodes);
            // The explorer view fills the list with the nodes it displays; duplicates are dropped
            // below.
            LocalEventAggregator.GetEvent<RequestDisplayedNodesEvent>().Publish(displayedNodesPayload);

            foreach (IDataTreeNode node in nodes.Distinct().ToList())
            {
                if (node.Item is Route)
                {
                    Route route = node.Item as Route;

                    if (!automaticallyAddDisplayedNodes && !payload.EntityKeys.Contains(route.EntityKey))
                        continue;

                    payload.AddPropertyOptions(route.EntityKey, ManifestPropertyOptionsTool.RoutesWithStops, DisplaySource.ExplorerView);
                }
                else if (node.Item is Stop)
                {
                    Stop stop = node.Item as Stop;

                    if (!automaticallyAddDisplayedNodes && !payload.EntityKeys.Contains(stop.Route.EntityKey))
                        continue;

                    payload.AddPropertyOptions(stop.Route.EntityKey, ManifestPropertyOptionsTool.RoutesWithOrders, DisplaySource.ExplorerView);
                }
                else if (node.Item is StopOrder)
                {
                    StopOrder part = node.Item as StopOrder;

                    if (!automaticallyAddDisplayedNodes && !payload.EntityKeys.Contains(part.Route.EntityKey))
                        continue;

                    payload.AddPropertyOptions(part.Route.EntityKey, ManifestPropertyOptionsTool.RoutesWithLineItems, DisplaySource.ExplorerView);
                }
                else if (node.Item is StopActionLineItemQuantities)
                {
                    StopActionLineItemQuantities quantities = node.Item as StopActionLineItemQuantities;

                    if (!automaticallyAddDisplayedNodes && !payload.EntityKeys.Contains(quantities.LineItem.Route.EntityKey))
                        continue;

                    payload.AddPropertyOptions(quantities.LineItem.Route.EntityKey, ManifestPropertyOptionsTool.RoutesWithLineItems, DisplaySource.ExplorerView);
                }
            }

            RequestPlottedRoutesEventPayload plottedRoutesPayload = new RequestPlottedRoutesEventPayload()
            {
                Routes = new List<Route>()
            };
            // The map fills Routes with the routes it currently plots.
            LocalEventAggregator.GetEvent<RequestPlottedRoutesEvent>().Publish(plottedRoutesPayload);

            foreach (Route route in plottedRoutesPayload.Routes)
            {
                if (!automaticallyAddDisplayedNodes && !payload.EntityKeys.Contains(route.EntityKey))
                    continue;

                payload.AddPropertyOptions(route.EntityKey, ManifestPropertyOptionsTool.RoutesWithStops, DisplaySource.Map);
            }
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Always builds a new root; callers assign it to DataTreeRoot and publish
        /// DataTreeUpdatedEvent so views switch to the new instance.
        /// </summary>
        protected IDataTreeNode BuildTree(IEnumerable<RouteSet> routeSets)
        {
            IDataTreeNode root = BuildNode(new RouteSetRoot(), null);
            BuildRouteSetNodes(routeSets, root);

            return root;
        }

        #region Node Type Builders

        private void BuildRouteSetNodes(IEnumerable<RouteSet> routeSets, IDataTreeNode parent)
        {
            foreach (RouteSet routeSet in routeSets)
            {
                IDataTreeNode routeSetNode = BuildNode(routeSet, parent);
                parent.Children.Add(routeSetNode);

                BuildRouteNodes(routeSet.Routes, routeSetNode);
            }
        }

        /// <summary>
        /// Children of a route are ordered as: departure depot stop if there is an origin depot,
        /// active stops, arrival depot stop unless the last stop is the destination, then cancelled
        /// stops. A route without stops is flagged for lazy loading through RetrieveChildren
        /// instead.
        /// </summary>
        private void BuildRouteNodes(IEnumerable<Route> routes, IDataTreeNode parent)
        {
            foreach (Route route in routes)
            {
                IDataTreeNode routeNode = BuildNode(route, parent);
                parent.Children.Add(routeNode);

                if (route.Stops != null)
                {
                    List<Stop> stopsWithDepots = new List<Stop>();
                    if (route.OriginDepot != null)
                        stopsWithDepots.Add(new DepartureDepotStop(route));
                    stopsWithDepots.AddRange(route.Stops.Where(s => !s.IsCancelled));
                    if (!route.LastStopIsDestination)
                    {
                        // Adding a depot stop as the destination of a route that last stop is destination and has no destination depot is invalid.
                        if (!route.DestinationDepotEntityKey.HasValue)
                        {
                            _logger.LogWarning("DestinationDepotEntity Key is null for Route " + route.Identifier);
                        }

                        if(route.Stops == null)
                        {
                            _logger.LogWarning("Stops is null for Route " + route.Identifier);
                        }

                        stopsWithDepots.Add(new ArrivalDepotStop(route));
                    }

                    stopsWithDepots.AddRange(route.Stops.Where(s => s.IsCancelled));
                    BuildStopNodes(stopsWithDepots, routeNode);
                }
                else
                {
                    routeNode.HasUnretrievedChildren = true;
                }
            }

            // Called after every route in this call has been processed, so the maxima cover
            // exactly the routes passed in.
            Route.SetMaximumValues(routes);
        }

        /// <summary>
        /// The maxima are computed once over the whole list, including the depot stops, and the
        /// same values are assigned to every stop in it.
        /// </summary>
        private void BuildStopNodes(IEnumerable<Stop> stops, IDataTreeNode parent)
        {
            StopListMaxRunningValues stopListMaximums = new StopListMaxRunningValues(stops);
            foreach (Stop stop in stops)
            {
                IDataTreeNode stopNode = BuildNode(stop, parent);
                parent.Children.Add(stopNode);

                if (stop is ServiceableStop)
                {
                    ServiceableStop serviceable = stop as ServiceableStop;

                    // A first stop order without an identifier means the orders cannot be shown,
                    // so no order nodes are built; the stop is then flagged unretrieved unless its
                    // Actions array is known to be empty.
                    if (serviceable.StopOrders != null)
                    {
                        StopOrder firstPart = serviceable.StopOrders.FirstOrDefault();

                        // A Stop Order with no identifier will be present when the current user doesn't have permission to the Order.
                        if (firstPart != null && !string.IsNullOrEmpty(firstPart.Identifier))
                            BuildStopOrderNodes(serviceable.StopOrders, stopNode);
                        else if (serviceable.Actions == null || serviceable.Actions.Length != 0)
                            stopNode.HasUnretrievedChildren = true;
                    }
                    else if (serviceable.Actions == null || serviceable.Actions.Length != 0)
                    {
                        stopNode.HasUnretrievedChildren = true;
                    }
                }

                stop.MaxOverallCapacity = stopListMaximums.maxQuantities;
                stop.MaxOverallPlannedDistanceTo = stopListMaximums.maxPlannedDistance;
                // The plain distance maximum is wrapped because the stop stores it as a
                // QualityPairedDistance.
                stop.MaxOverallDistanceTo = new QualityPairedDistance() { Value = stopListMaximums.maxDistance };
                stop.MaxOverallTotalDuration = stopListMaximums.maxOverallDuration;
                stop.MaxOverallTotalPlannedDuration = stopListMaximums.maxOverallPlannedDuration;
            }
        }

        private void BuildStopOrderNodes(IEnumerable<StopOrder> stopOrders, IDataTreeNode parent)
        {
            foreach (StopOrder part in stopOrders)
            {
                IDataTreeNode partNode = BuildNode(part, parent);
                parent.Children.Add(partNode);

                // Stop orders without line item quantities are flagged so expanding them triggers
                // RetrieveChildren.
                if (part.LineItemQuantities != null)
                    BuildLineItemQuantitiesNodes(part.LineItemQuantities, partNode);
                else
                    partNode.HasUnretrievedChildren = true;
            }
        }

        private void BuildLineItemQuantitiesNodes(IEnumerable<StopActionLineItemQuantities> lineItemQuantities, IDataTreeNode parent)
        {
            foreach (StopActionLineItemQuantities lineItemQuantity in lineItemQuantities)
            {
                IDataTreeNode orderLineItemNode = BuildNode(lineItemQuantity, parent);
                parent.Children.Add(orderLineItemNode);
            }
        }

        #endregion

        /// <summary>
        /// Starts the paged stop retrieval for the current session on a cancellable background
        /// task; nothing is retrieved if the user is logged out. Each page is delivered through
        /// OnAsychRouteBatchRetrieved.
        /// </summary>
        private CompletionHandle RetrieveRoutesAsync(PropertyOptions options)
        {
            return ThreadHelper.RunInBackground((cancellationToken) =>
            {
                using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
                {
                    if (!ApplicationPropertiesTool.IsUserLoggedIn)
                        return;

                    _routeDataService.RetrievePaged(
                        RouteRetrievalExpressions(),
                        options,
                        cancellationToken,
                        new RetrievalInformation() { UseSessionCache = UserPermissions.HasSaveOnDemand, FailSilentlyOnMemoryBufferOverflowException = true },
                        OnAsychRouteBatchRetrieved);
                }
            });
        }

        /// <summary>
        /// A single criterion: routes of the current routing session.
        /// </summary>
        List<SimpleExpressionBase> RouteRetrievalExpressions()
        {
            List<SimpleExpressionBase> criteria = new List<SimpleExpressionBase>();

            criteria.Add(
                new EqualToExpression()
                {
                    PropertyName = "RoutingSessionEntityKey",
                    Value = RoutingSessionContext.GetCurrentSessionKey()
                }
                );

            return criteria;
        }

        private event EventHandler<RouteDataService.OnRoutePageRetrievedPayload> OnAsychRouteBatchRetrieved;
        /// <summary>
        /// Merges one background page into the store. It waits at most ten seconds for the update
        /// lock and up to about ten more for OperationInProgress to clear; a timeout only drops
        /// this page without cancelling the retrieval.
        /// </summary>
        private void OnAsychRouteBatchRetrievedHandler(object sender, RouteDataService.OnRoutePageRetrievedPayload payload)
        {
            if (!Monitor.TryEnter(_updateLock, TimeSpan.FromSeconds(10)))
            {
                _logger.LogWarning("Timeout to retrieve update lock has occured in OnAsychRouteBatchRetrievedHandler. Exiting without updating DataTree.");
                return;
            }
            //wait till no other operations are running
            for (int repetitions = 0; (OperationInProgress && repetitions < 10); repetitions++)
                Thread.Sleep(1000);
            // The lock is released here by hand because the try/finally that normally releases it
            // has not been entered yet.
            if (!ApplicationPropertiesTool.IsUserLoggedIn)
            {
                Monitor.Exit(_updateLock);
                return;
            }

            try
            {

                List<Route> asyncRoutes = payload.Routes;

                // Routes will be retrieved in the background until an empty collection is returned, this would normally
                // be the last route but if the next refresh is triggered before an empty colleciton is returned this
                // next refresh would reset the loop and the first routes would be retrieved again.
                // Cancel the session to stop the background task.
                if (IsRefreshing || asyncRoutes.Any(r => r.RoutingSessionEntityKey != RoutingSessionContext.GetCurrentSessionKey()) || _activeRoutingJobEntityKey != null)
                {
                    // Setting Cancelled tells the paged retrieval to stop fetching further pages.
                    payload.Cancelled = true;
                    return;
                }

                // Update the retrieved stop details in the datastore.
                // If an error occurs that prevents the completion of the processing of the batch cancel the background process, 
                // we want to continue the retrieval of the remaining routes but the result set it too inconsistent to continue.
                if (!MergeUpdatedRouteDetailsIntoExistingRoutes(asyncRoutes, AllRoutes.ToList()))
                    payload.Cancelled = true;

                // The last batch of the background task is either empty or smaller than the size of a batch
                // So not to exacerbate a memory buffer overflow, wait until the last batch is received before
                // updating the tree.
                if (asyncRoutes.Count < payload.PageSize || !asyncRoutes.Any())
                {
                    ThreadHelper.RunOnUI(() =>
                    {
                        OnAsychRouteRetrievalCompleted?.Invoke(this, new EventArgs());
                    });
                }
            }
            catch (Exception ex)
            {
                // Any exception during the merge is logged and stops the remaining pages, since a
                // half-merged store would be inconsistent.
                _logger.LogError(ex.ToString(), false);
                payload.Cancelled = true;
            }
            finally
            {
                Monitor.Exit(_updateLock);
            }
        }

        /// <summary>
        /// Copies stops from fetched routes into existing routes with the same key and Version,
        /// then replaces their tree nodes. A version mismatch leaves the existing route without
        /// stops until the next refresh or RetrieveChildren call.
        /// </summary>
        private bool MergeUpdatedRouteDetailsIntoExistingRoutes(List<Route> asyncRoutes, List<Route> existingRoutes)
        {

            List<Route> asyncRoutesToRebuild = new List<Route>();

            // Each batch of routes is compared to existing routes in the datastore.  The Version must match for 
            // an update to occur, a version mismatch indicates that the route properties have been updated in
            // the DB since the background task started.  The route will remain partially loaded in the datastore
            // until the next refresh or a short route retrieval is initiated by the user.
            foreach (Route asyncRoute in asyncRoutes)
            {
                Route r = existingRoutes.FirstOrDefault(er => er.EntityKey == asyncRoute.EntityKey);
                if (r != null && r.Version == asyncRoute.Version)
                {
                    r.Stops = asyncRoute.Stops;
                    // Links the copied stops back to the existing route instance rather than the
                    // fetched one.
                    Route.PopulateParentReferences(r);
                    asyncRoutesToRebuild.Add(r);
                }
            }

            // Only route nodes one level below the route sets are considered, matched by entity
            // key.
            List<IDataTreeNode> unrenderedRouteNodes = DataTreeRoot.Children.SelectMany(c => c.Children)
                .Where(rn =>
                {
                    Route route = rn.Item as Route;
                    return route != null && asyncRoutesToRebuild.Any(ur => ur.EntityKey == route.EntityKey);
                }).ToList()
                .ToList();

            // Collapse the nodes that will be replaced so they we won't try to lazy load new children on an expanded detached node.
            foreach (IDataTreeNode node in unrenderedRouteNodes)
            {
                // Detaching first keeps an expanded node from lazy loading children for a route
                // that is being replaced.
                node.Parent?.Children.Remove(node);
            }

            // If there were batches with matching route versions perform an update.
            foreach (var parentGroup in unrenderedRouteNodes.GroupBy(rn => rn.Parent))
            {
                // Rebuilt nodes are appended to their route set, so they land after the untouched
                // routes of that set; groups with no parent are skipped.
                if (parentGroup.Key != null)
                {
                    List<Route> routes = asyncRoutesToRebuild.Where(r => parentGroup.Any(rn => (rn.Item as Route).EntityKey == r.EntityKey)).ToList();
                    BuildRouteNodes(routes, parentGroup.Key);
                }
            }

            // Returns true on every path that reaches the end; exceptions propagate to the batch
            // handler, which cancels the retrieval.
            return true;
        }

        #endregion
    }
}
