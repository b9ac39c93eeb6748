/*
 * Keeps the list of routes plotted on a route map, along with vehicle equipment positions and
 * unassigned order groups taken from a route data store. Plot requests are checked in CanPlotItems
 * and then handled in PlotItems, which adds entries to Routes, updates the selection and the
 * title, and passes the items to the base map. HandleDataStoreChanged subscribes to each new data
 * store's local events and unsubscribes from the old one's; OnDispose drops the remaining
 * subscriptions. In scroll mode one route at a time is the primary route and the others become
 * secondary routes, with a 1-based position into Routes that the navigation commands move. The
 * order of Routes drives the map title, the scroll position and the routes mirrored into the two
 * toolbar selections.
 */
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    /// <summary>
    /// The members DataStore, SelectedItems, MapRouteSettings, Fit, CenterOn and the base plot and
    /// settings methods are not declared here, so they come from the inherited map view model.
    /// </summary>
    public class RouteMapViewModel : ManifestMapViewModel
    {
        /// <summary>
        /// Used after construction to resolve the scroll-mode configuration and its editing view.
        /// </summary>
        private readonly IUnityContainer _container;
        private bool _showUnassigneds;
        private bool _showEquipment;
        /// <summary>
        /// The order of this list matters: the title lists routes in this order, and scroll-mode
        /// positions are indexes into it plus one.
        /// </summary>
        private ObservableCollectionEx<Route> _routes;
        private ObservableCollectionEx<EquipmentLocation> _equipmentLocations;
        /// <summary>
        /// Starts as an empty collection. HandleDataStoreChanged replaces it with the collection
        /// exposed by the new route data store.
        /// </summary>
        private ObservableCollectionEx<UnassignedOrderGroup> _unassigneds;
        #region SCROLLING MODE DATA MEMBERS

        private bool _scrollModeActive;
        private IEntityListViewModel<Route> _scrollModeRouteListViewModel;
        private IExplorerDetailViewModel _scrollModeStopListViewModel;
        private MapScrollModeConfiguration _scrollModeConfiguration;
        /// <summary>
        /// Derived from the scroll-mode configuration, which sets it to the inverse of
        /// HideSecondaryRoutesOnMap.
        /// </summary>
        private bool _secondaryRouteLayersVisible;
        /// <summary>
        /// True by default. ScrollModePrimaryRoutePosition clears it only while it re-applies the
        /// route that is already current, so the ScrollModeRoute setter skips refitting the map. It
        /// is set back to true straight afterwards.
        /// </summary>
        private bool _fitRoute = true;
        #endregion

        #region CONSTRUCTORS
        /// <summary>
        /// The order of the steps matters. Both toolbars must exist before
        /// SelectedItemsChangedHandler is attached, because that handler writes to them. Routes
        /// must exist before scroll-mode initialisation, because the scroll-mode members read it.
        /// </summary>
        public RouteMapViewModel(IUnityContainer container, CorePersistableSettings coreSettings, ManifestPersistableSettings manifestSettings, IEventAggregator eventAggregator, ICustomLogger logger)
            : base(coreSettings, manifestSettings, eventAggregator, logger)
        {
            _container = container;
            // The toolbar contract is resolved twice, once for the normal map view and once for
            // the scroll-mode panel. Both selections are kept in step by
            // SelectedItemsChangedHandler and SetSelectedItems.
            RouteToolbarViewModel = _container.Resolve<IEntityToolbarViewModel<Route>>();
            ScrollModeRouteToolbarViewModel = _container.Resolve<IEntityToolbarViewModel<Route>>();
            // These two subscriptions are on the application-wide aggregator rather than on a data
            // store's local one, and OnDispose removes them.
            EventAggregator.
                GetEvent<EntitiesDeletedEvent<Route>>().
                Subscribe(RoutesDeletedEventHandler);

            EventAggregator.
                GetEvent<RoutingSessionContextChangedEvent>().
                Subscribe(RoutingSessionContextChangedEventHandler);

            Routes = new ObservableCollectionEx<Route>();
            EquipmentLocations = new ObservableCollectionEx<EquipmentLocation>();
            Unassigneds = new ObservableCollectionEx<UnassignedOrderGroup>();

            // Also called directly from CanPlotItems and PlotItems when the items to plot are
            // resource exceptions.
            ShowRouteExceptionsCommand = new DelegateCommandEx<IEnumerable<ResourceException>>(
                   ShowRouteExceptionsExecute,
                   ShowRouteExceptionsCanExecute,
                   Logger,
                   false);

            // Mirrors every base selection change into the route toolbars.
            SelectedItemsChanged += SelectedItemsChangedHandler;

            #region SCROLLING MODE INITIALIZATION
            InitializeGeocoding();
            // Creates the primary and secondary route collections and the navigation commands. It
            // also loads the persisted scroll-mode configuration.
            InitializeScrollMode();
            #endregion

            SelectionManager = new ManifestSelectionManager();
            InitializeLocations();
        }
        #endregion

        #region PUBLIC INTERFACE
        #region BASE CLASS OVERRIDDEN METHODS
        /// <summary>
        /// The base restore loads the settings that RestoreMapRouteSettings reads, and that step
        /// can switch scroll mode on.
        /// </summary>
        public override void RestoreSettings()
        {
            base.RestoreSettings();

            // should be called after mapRouteSettings is restored
            RestoreMapRouteSettings();
        }

        /// <summary>
        /// The type tests look at the runtime type of the whole sequence, not at its elements.
        /// Through covariance, a List&lt;Route&gt; matches IEnumerable&lt;Route&gt;, but a
        /// List&lt;DomainEntity&gt; that holds routes does not, so it falls through to the base
        /// check. Route or route-set requests are refused if any route is unknown to the data store
        /// or if every route is already plotted. For example, with A plotted and B not, a request
        /// for A and B passes, while a request for A alone does not. An empty request is refused,
        /// because All is true on an empty list.
        /// </summary>
        public override bool CanPlotItems(IEnumerable<DomainEntity> items)
        {
            if (items is IEnumerable<ResourceException>)
            {
                return ShowRouteExceptionsCanExecute(items as IEnumerable<ResourceException>);
            }

            // check if requested route(s) or route set(s) are already plotted or exist in map
            if (items is IEnumerable<Route> || items is IEnumerable<RouteSet>)
            {
                // Route sets are flattened into their member routes, so the checks below run per
                // route.
                IEnumerable<Route> itemRoutes = items is IEnumerable<RouteSet> ? (items as IEnumerable<RouteSet>).SelectMany(rs => rs.Routes) : items as IEnumerable<Route>;

                var routes = itemRoutes.ToList();

                if (!ItemsInDataStore(routes))
                {
                    return false;
                }

                // all routes are already in map - avoid triggering retrieve and plot action
                if (routes.All(r => Routes.Contains(r)))
                {
                    return false;
                }

                return true;
            }

            // when retrieving a single stop: retrieve the route again in case new stop has been added to route that is already plotted
            // when retrieving multiple stops: plot only stops that belong to already plotted routes
            if (items is IEnumerable<Stop>)
            {
                var stops = (items as IEnumerable<Stop>).ToList();
                // Several stops on the same route produce that route once.
                var routes = stops.Select(s => s.Route).Distinct().ToList();

                if (!ItemsInDataStore(routes))
                {
                    return false;
                }

                // all routes are already in map - avoid triggering retrieve and plot action
                if (stops.Count > 1 && routes.All(r => Routes.Contains(r)))
                {
                    return false;
                }

                return true;
            }

            return base.CanPlotItems(items);
        }

        /// <summary>
        /// The first step loads the children of any route whose data-store node still has
        /// unretrieved children. After that load, every item is swapped for the Item held by its
        /// current node, and items without a node are dropped. The loop then adds the entries to
        /// the plotted collections, the selection gets the items plus the routes of any stops, and
        /// the base map receives the same distinct list.
        /// </summary>
        public override void PlotItems(IEnumerable<DomainEntity> itemsToPlot)
        {
            var items = itemsToPlot.ToList();

            var unretrievedRoutes = items.
                OfType<Route>().
                Select(i => DataStore.FindNodeForItem(i)).
                Where(n => n.HasUnretrievedChildren).
                ToList();

            if (unretrievedRoutes.Any())
            {
                DataStore.RetrieveChildren(unretrievedRoutes, true);
                items = items.
                    Select(item => DataStore.FindNodeForItem(item)).
                    Where(node => node != null).
                    Select(node => node.Item).
                    ToList();
            }

            // Despite its name, this list holds the routes that own the requested stops, so those
            // routes are also selected.
            List<DomainEntity> selectedStops = new List<DomainEntity>();
            foreach (DomainEntity item in items)
            {
                if (item is RouteSet)
                {
                    foreach (Route route in (item as RouteSet).Routes)
                    {
                        if (!Routes.Contains(route))
                        {
                            Routes.Add(route);
                        }
                    }
                }
                else if (item is Route)
                {
                    if (!Routes.Contains(item as Route))
                    {
                        Routes.Add(item as Route);
                    }
                }
                else if (item is UnassignedOrderGroup)
                {
                    if (!Unassigneds.Contains(item as UnassignedOrderGroup))
                    {
                        Unassigneds.Add(item as UnassignedOrderGroup);
                    }
                }
                else if (item is Stop)
                {
                    // The route is removed and added again, even when it is already plotted, so it
                    // moves to the end of Routes. In scroll mode the removal resets the position,
                    // and the addition then moves the position to this route through
                    // ScrollMode_RouteCollectionChangedHandler.
                    var route = (item as Stop).Route;

                    if (Routes.Contains(route))
                    {
                        Routes.Remove(route);
                    }
                    Routes.Add(route);
                    selectedStops.Add(route);
                }
                else if (item is ResourceException)
                {
                    // This call goes back into PlotItems with the exception's route, and then fits
                    // the map to the exception coordinates.
                    ShowRouteExceptionsExecute(new[] { item as ResourceException });
                }
            }

            // Distinct removes the duplicates that arise when a requested route is also the route
            // of a requested stop.
            items.AddRange(selectedStops);
            SetSelectedItems(items.Distinct());

            base.PlotItems(items.Distinct());

            UpdateMapTitle();
        }

        /// <summary>
        /// Only Route entries are removed from Routes and from the selection here. The base handles
        /// every item type, including stops and unassigned groups.
        /// </summary>
        public override void UnplotItems(IEnumerable<DomainEntity> itemsEnumeration)
        {
            var items = itemsEnumeration.ToList();

            foreach (DomainEntity item in items)
            {
                if (item is Route)
                {
                    Routes.Remove(item as Route);
                    SelectedItems.Remove(item as Route);
                }
            }

            base.UnplotItems(items);

            UpdateMapTitle();
        }

        /// <summary>
        /// Depot stops and layover stops are replaced by their plain spatial coordinates before the
        /// base fit runs. When route paths are hidden, each route is replaced by its stops, so the
        /// fit covers only the visible points. A null input goes to the base as null.
        /// </summary>
        public override void Fit(IEnumerable<object> items, bool expandToFit = false, bool addBuffer = true)
        {
            List<object> fitItems = null;

            if (items != null)
            {
                fitItems = items.ToList();

                foreach (var item in items.Where(mapItem => mapItem is DepartureDepotStop || mapItem is ArrivalDepotStop).ToList())
                {
                    fitItems.Remove(item);
                    fitItems.Add(((Stop)item).Coordinate.ToSpatial());
                }

                foreach (var item in items.Where(mapItem => mapItem is LayoverStop).ToList())
                {
                    fitItems.Remove(item);
                    fitItems.Add(((Stop)item).Coordinate.ToSpatial());
                }

                if (MapRouteSettings != null && MapRouteSettings.ShowRoutePaths == false)
                {
                    foreach (var item in items.Where(mapItem => mapItem is Route).ToList())
                    {
                        fitItems.Remove(item);

                        // The route is looked up again in the data store so that its current stop
                        // list is used. Routes with no node, or with null stops, add nothing to
                        // the fit.
                        Route route = DataStore.FindNodeForItem(item as Route)?.Item as Route;

                        if (route != null && route.Stops != null)
                        {
                            fitItems.AddRange(route.Stops);
                        }
                    }
                }
            }

            base.Fit(fitItems, expandToFit, addBuffer);
        }

        public void FitOnMap(IEnumerable<DomainEntity> items)
        {
            base.FitOnMap(items);
        }

        #endregion

        /// <summary>
        /// Calling this a second time does nothing, because the token is cleared after the first
        /// unsubscribe.
        /// </summary>
        public void UnsubscribeFitOnMapEvent()
        {
            if (DataStore == null || _requestFitOnMapEventToken == null)
            {
                return;
            }

            DataStore.LocalEventAggregator.GetEvent<RequestFitOnMapEvent>().Unsubscribe(_requestFitOnMapEventToken);
            _requestFitOnMapEventToken = null;
        }

        /// <summary>
        /// With routes R1 and R2 plotted, the title is the route-type title followed by " - R1,
        /// R2". With no routes it is the plain manifest map title. A SetTitle subscriber takes
        /// precedence over the base UpdateTitle.
        /// </summary>
        public void UpdateMapTitle()
        {
            var titleString = new StringBuilder();

            if (Routes.Any())
            {
                titleString.AppendFormat("{0} - ", ProjectResources.ManifestMapViewTypeRouteTitle);
            }
            else
            {
                titleString.Append(ProjectResources.ManifestMapViewTitle);
            }

            for (int index = 0; index < Routes.Count; index++)
            {
                if (index > 0)
                {
                    titleString.Append(", ");
                }

                Route route = Routes[index];
                titleString.Append(route.Identifier);
            }

            if (SetTitle != null)
            {
                SetTitle(titleString.ToString());
            }
            else
            {
                UpdateTitle(titleString.ToString());
            }
        }

        /// <summary>
        /// This is null when the data store is of another type. UpdateEquipmentLocations and
        /// ItemsInDataStore use it directly, so they expect a RouteDataStore.
        /// </summary>
        public RouteDataStore RouteDataStore
        {
            get { return DataStore as RouteDataStore; }
        }

        #region PROPERTIES BOUND TO UI
        public ObservableCollectionEx<Route> Routes
        {
            get { return _routes; }
            private set
            {
                _routes = value;
                OnPropertyChanged("Routes");
            }
        }

        public ObservableCollectionEx<EquipmentLocation> EquipmentLocations
        {
            get { return _equipmentLocations; }
            private set
            {
                _equipmentLocations = value;
                OnPropertyChanged("EquipmentLocations");
            }
        }

        public ObservableCollectionEx<UnassignedOrderGroup> Unassigneds
        {
            get { return _unassigneds; }
            private set
            {
                _unassigneds = value;
                OnPropertyChanged("Unassigneds");
            }
        }

        /// <summary>
        /// Raises a change notification only when the value actually changes.
        /// FitMapToAllItemsExecute reads it to decide whether unassigned groups are part of the
        /// fit.
        /// </summary>
        public bool ShowUnassigneds
        {
            get { return _showUnassigneds; }
            set
            {
                if (_showUnassigneds != value)
                {
                    _showUnassigneds = value;
                    OnPropertyChanged("ShowUnassigneds");
                }
            }
        }

        public bool ShowEquipment
        {
            get { return _showEquipment; }
            set
            {
                if (_showEquipment != value)
                {
                    _showEquipment = value;
                    OnPropertyChanged("ShowEquipment");
                }
            }
        }
        #endregion

        #region COMMANDS
        public ICommand ShowRouteExceptionsCommand { get; private set; }
        #endregion
        #endregion

        /// <summary>
        /// When something subscribes, UpdateMapTitle hands the title text to it instead of calling
        /// the base UpdateTitle.
        /// </summary>
        public event Action<string> SetTitle;
        public ManifestSelectionManager SelectionManager { get; set; }

        /// <summary>
        /// Read by RestoreMapRouteSettings. It chooses which unassigned-visibility setting applies,
        /// and it forces service locations off.
        /// </summary>
        public bool IsRouteDispatch { get; set; }
        public bool IsRouteQuery { get; set; }
        public bool IsInsertOnBuiltRoutes { get; set; }

        /// <summary>
        /// Raised after UnplotAllExecute has cleared the routes and updated the title.
        /// </summary>
        public event EventHandler UnplotAllEvent;

        #region PROTECTED INTERFACE
        #region BASE CLASS OVERRIDDEN METHODS
        /// <summary>
        /// Removes both application-wide subscriptions and the data-store subscriptions before the
        /// base dispose runs.
        /// </summary>
        protected override void OnDispose()
        {
            if (EventAggregator != null)
            {
                EventAggregator.GetEvent<EntitiesDeletedEvent<Route>>().Unsubscribe(RoutesDeletedEventHandler);
                EventAggregator.GetEvent<RoutingSessionContextChangedEvent>().Unsubscribe(RoutingSessionContextChangedEventHandler);
            }

            if (DataStore != null)
            {
                DataStore.LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Unsubscribe(DataTreeUpdatedEventHandler);
                DataStore.LocalEventAggregator.GetEvent<IsItemPlottedEvent>().Unsubscribe(IsItemPlottedEventHandler);

                DataStore.LocalEventAggregator.
                    GetEvent<RequestPlottedRoutesEvent>().
                    Unsubscribe(RequestPlottedRoutesEventHandler);
                DataStore.LocalEventAggregator.GetEvent<RequestRemoveFromMapEvent>().Unsubscribe(UnplotItems);
                DataStore.LocalEventAggregator.
                    GetEvent<RefreshDomainEntities<Route>>().
                    Unsubscribe(RefreshRoutesEventHandler);
            }

            base.OnDispose();
        }
        /// <summary>
        /// Clearing Routes raises a reset. In scroll mode, the collection handler then sets
        /// position 1, which is out of range for an empty list, so ScrollModeRoute becomes null.
        /// </summary>
        protected override void UnplotAllExecute()
        {
            SelectedItems.RemoveRange(Routes, false);
            Routes.Clear();

            UpdateMapTitle();

            if (UnplotAllEvent != null)
            {
                UnplotAllEvent(this, new EventArgs());
            }
        }

        protected override bool UnplotAllCanExecute()
        {
            return Routes.Count > 0;
        }

        /// <summary>
        /// The collection handler and the local-event subscriptions move from the old store to the
        /// new one, so they stay attached at most once while a store is set.
        /// </summary>
        protected override void HandleDataStoreChanged(IDataStore oldValue, IDataStore newValue)
        {
            if (oldValue != null)
            {
                Routes.CollectionChanged -= ScrollMode_RouteCollectionChangedHandler;

                oldValue.LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Unsubscribe(DataTreeUpdatedEventHandler);
                oldValue.LocalEventAggregator.GetEvent<IsItemPlottedEvent>().Unsubscribe(IsItemPlottedEventHandler);
                oldValue.LocalEventAggregator.
                    GetEvent<RequestPlottedRoutesEvent>().
                    Unsubscribe(RequestPlottedRoutesEventHandler);
                oldValue.LocalEventAggregator.GetEvent<RequestRemoveFromMapEvent>().Unsubscribe(UnplotItems);
                oldValue.LocalEventAggregator.
                    GetEvent<RefreshDomainEntities<Route>>().
                    Unsubscribe(RefreshRoutesEventHandler);
                oldValue.LocalEventAggregator.
                    GetEvent<SyncDomainEntities<Route>>().
                    Unsubscribe(SyncRoutesEventHandler);
            }

            if (newValue != null)
            {
                Routes.CollectionChanged += ScrollMode_RouteCollectionChangedHandler;

                newValue.LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Subscribe(DataTreeUpdatedEventHandler);
                newValue.LocalEventAggregator.GetEvent<IsItemPlottedEvent>().Subscribe(IsItemPlottedEventHandler);
                newValue.LocalEventAggregator.
                    GetEvent<RequestPlottedRoutesEvent>().
                    Subscribe(RequestPlottedRoutesEventHandler);
                newValue.LocalEventAggregator.GetEvent<RequestRemoveFromMapEvent>().Subscribe(UnplotItems);
                newValue.LocalEventAggregator.
                    GetEvent<RefreshDomainEntities<Route>>().
                    Subscribe(RefreshRoutesEventHandler);
                newValue.LocalEventAggregator.
                    GetEvent<SyncDomainEntities<Route>>().
                    Subscribe(SyncRoutesEventHandler);

                // The cast assumes the new store is a RouteDataStore.
                Unassigneds = (newValue as RouteDataStore).Unassigneds;

                UpdateEquipmentLocations();

                RouteToolbarViewModel.DataStore = DataStore;
                
                // The stop list view model may not be assigned yet. Its setter copies DataStore
                // when it is assigned later.
                if (ScrollModeStopListViewModel != null)
                {
                    ScrollModeStopListViewModel.DataStore = newValue;
                }

                ScrollModeRouteToolbarViewModel.DataStore = DataStore;
            }

            base.HandleDataStoreChanged(oldValue, newValue);
        }

        /// <summary>
        /// The fit always includes plotted routes and search results. Equipment and unassigned
        /// groups are added only when they are shown, and nothing happens when the list is empty.
        /// </summary>
        protected override void FitMapToAllItemsExecute()
        {
            var itemsToFit = new List<object>();

            itemsToFit.AddRange(Routes);
            itemsToFit.AddRange(SearchResults);

            if (ShowEquipment)
            {
                itemsToFit.AddRange(EquipmentLocations);
            }

            if (ShowUnassigneds)
            {
                itemsToFit.AddRange(Unassigneds);
            }

            if (itemsToFit.Any())
            {
                Fit(itemsToFit);
            }
        }

        /// <summary>
        /// Changing the map options re-applies the route settings, which can also switch scroll
        /// mode on.
        /// </summary>
        protected override void MapOptionsChangedHandler(object o)
        {
            base.MapOptionsChangedHandler(o);

            // should be called after mapRouteSettings are restored
            RestoreMapRouteSettings();
        }
        #endregion

        #region PRIVATE METHODS
        /// <summary>
        /// This method only turns scroll mode on, never off, so an active scroll mode survives a
        /// settings reload.
        /// </summary>
        private void RestoreMapRouteSettings()
        {
            ShowUnassigneds = IsRouteDispatch ? MapRouteSettings.ShowUnassignedsinRouting : MapRouteSettings.ShowUnassignedsinRoutePlanning;
            ShowEquipment = MapRouteSettings.ShowEquipment;
            ShowServiceLocations = !IsRouteDispatch && MapRouteSettings.ShowServiceLocations;
            ShowAllDepots = MapRouteSettings.ShowAllDepots;

            if (MapRouteSettings.OpenRouteMapInScrollingMode)
            {
                ScrollModeActive = true;
            }
        }

        /// <summary>
        /// The list is rebuilt from scratch from every route in the store. It keeps only
        /// Mobile-phase routes that have a last known position, and it copies their equipment
        /// lists.
        /// </summary>
        private void UpdateEquipmentLocations()
        {
            EquipmentLocations.Clear();

            foreach (Route route in RouteDataStore.AllRoutes)
            {
                if (route.Phase == RoutePhase.Mobile && route.LastKnownPosition != null)
                {
                    EquipmentLocations.Add(new EquipmentLocation
                    {
                        Coordinate = route.LastKnownPosition.ToSpatial(),
                        Equipment = route.EquipmentCollection.ToList(),
                        EquipmentTypes = route.EquipmentTypeCollection.ToList(),
                        Route = route
                    });
                }
            }
        }

        /// <summary>
        /// Stops at the first item without a node. An empty input returns true.
        /// </summary>
        private bool ItemsInDataStore(IEnumerable<DomainEntity> items)
        {
            var containsItemsInDataStore = true;
            foreach (var item in items)
            {
                if (RouteDataStore.FindNodeForItem(item) == null)
                {
                    containsItemsInDataStore = false;
                    break;
                }
            }

            return containsItemsInDataStore;
        }

        /// <summary>
        /// Returns false when the store is not a RouteDataStore. Otherwise it returns true only
        /// when every exception's route key matches a route in the store, which also holds for an
        /// empty sequence.
        /// </summary>
        private bool ShowRouteExceptionsCanExecute(IEnumerable<ResourceException> routeExceptions)
        {
            var routeDataStore = DataStore as RouteDataStore;
            if (routeDataStore != null)
            {
                var dataStoreRoutes = routeDataStore.AllRoutes;
                if (routeExceptions.All(re => dataStoreRoutes.Any(r => r.EntityKey == re.RouteEntityKey)))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// If route exceptions are hidden, it turns them on, saves that in the settings and
        /// publishes the options change before plotting. It then plots the owning routes and fits
        /// the map to the exception coordinates.
        /// </summary>
        private void ShowRouteExceptionsExecute(IEnumerable<ResourceException> routeExceptionsEnumeration)
        {
            var routeExceptions = routeExceptionsEnumeration.ToList();
            if (!MapRouteSettings.ShowRouteExceptions)
            {
                MapRouteSettings.ShowRouteExceptions = true;
                EventAggregator.GetEvent<MapOptionsChangedEvent>().Publish(null);
            }

            var routeDataStore = DataStore as RouteDataStore;
            var routeEntityKeys = routeExceptions.Select(re => re.RouteEntityKey);
            var routes = routeDataStore.AllRoutes.Where(r => routeEntityKeys.Contains(r.EntityKey));
            PlotItems(routes);

            var exceptionCoordinates = routeExceptions.Select(re => re.Coordinate);
            if (exceptionCoordinates.Any())
            {
                Fit(exceptionCoordinates);
            }
        }

        #endregion
        #endregion

        #region PRIVATE INTERFACE
        #region EVENT HANDLERS
        /// <summary>
        /// Any change to the data tree rebuilds the equipment positions.
        /// </summary>
        private void DataTreeUpdatedEventHandler(object o)
        {
            UpdateEquipmentLocations();
        }

        /// <summary>
        /// The toolbars receive only the Route entries of the new selection. Other selected items
        /// are ignored.
        /// </summary>
        private void SelectedItemsChangedHandler(object sender, SelectedItemsChangedEventArgs e)
        {
            var routes = e.UpdatedSelectedItems.OfType<Route>();

            RouteToolbarViewModel.SelectedItems.Clear();
            RouteToolbarViewModel.SelectedItems.AddRange(routes);
            
            ScrollModeRouteToolbarViewModel.SelectedItems.Clear();
            ScrollModeRouteToolbarViewModel.SelectedItems.AddRange(routes);
        }

        /// <summary>
        /// Only ever sets IsPlotted to true, so an answer already given by another subscriber is
        /// never reset. Non-route entities are ignored.
        /// </summary>
        private void IsItemPlottedEventHandler(IsItemPlottedEventArgs eventArgs)
        {
            var route = eventArgs.Entity as Route;
            if (route != null)
            {
                if (Routes.Contains(route))
                {
                    eventArgs.IsPlotted = true;
                }

                return;
            }
        }

        /// <summary>
        /// Appends the plotted routes that the payload does not already contain, so the same
        /// request can gather routes from several maps without duplicates.
        /// </summary>
        private void RequestPlottedRoutesEventHandler(RequestPlottedRoutesEventPayload payload)
        {
            if (payload != null)
            {
                var routes = Routes.Where(r => !payload.Routes.Contains(r));
                payload.Routes.AddRange(routes);
            }
        }

        /// <summary>
        /// The input is turned into a list once, because it is read twice. Routes not present in
        /// the synced list are then removed from the map.
        /// </summary>
        private void SyncRoutesEventHandler(IEnumerable<Route> routes)
        {
            IList<Route> routeList = routes as IList<Route> ?? routes.ToList();
            RefreshRoutesEventHandler(routeList);
            Routes.RemoveWhere(r => !routeList.Contains(r));
        }

        private void RefreshRoutesEventHandler(IEnumerable<Route> routes)
        {
            Routes.ReplaceRange(routes);
        }

        private void RoutesDeletedEventHandler(List<Route> routes)
        {
            UnplotItems(routes);
        }

        /// <summary>
        /// A new routing session context clears the map, but only when routes are plotted.
        /// </summary>
        private void RoutingSessionContextChangedEventHandler(object o)
        {
            if (Routes.Any())
            {
                UnplotAllExecute();
            }
        }

        #endregion
        #endregion

        #region SCROLLING MODE METHODS AND PROPERTIES
        /// <summary>
        /// Holds at most one route, the current scroll-mode route, and serves as the item source of
        /// the scroll-mode route list.
        /// </summary>
        public ObservableCollectionEx<Route> ScrollModePrimaryRoutes { get; set; }
        public ObservableCollectionEx<Route> ScrollModeSecondaryRoutes { get; set; }
        /// <summary>
        /// The setter clears both lists before reading ScrollModePrimaryRoutePosition, so that read
        /// returns 0. As a result, the selection is cleared for any route found in Routes and kept
        /// when value is null or not plotted. The new route becomes the only selected map item and
        /// toolbar item, the stop list is pointed at its node, and the map fits to it unless the
        /// same route was re-applied.
        /// </summary>
        public Route ScrollModeRoute
        {
            get
            {
                return ScrollModePrimaryRoutes.Any() ? ScrollModePrimaryRoutes[0] : null;
            }
            private set
            {
                ScrollModePrimaryRoutes.Clear();
                ScrollModeSecondaryRoutes.Clear();

                if (ScrollModePrimaryRoutePosition != Routes.IndexOf(value) + 1)
                {
                    SelectedItems.Clear();
                }

                ScrollModeRouteToolbarViewModel.SelectedItems.Clear();

                if (value != null)
                {
                    ScrollModePrimaryRoutes.Add(value);
                    // Every other plotted route becomes a secondary route.
                    ScrollModeSecondaryRoutes.AddRange(Routes.Where(r => !((object)r).Equals(value)));

                    SelectedItems.Add(value);

                    ScrollModeRouteToolbarViewModel.SelectedItems.Add(value);
                    
                    // set explorer detail view model node
                    ScrollModeStopListViewModel.DisplayedNode = DataStore.FindNodeForItem(value);

                    // fit to map
                    if (_fitRoute)
                    {
                        Fit(value, false, true);
                    }
                }
                else
                {
                    ScrollModePrimaryRoutes.Clear();
                    ScrollModeSecondaryRoutes.Clear();

                    // set explorer detail view model node
                    ScrollModeStopListViewModel.DisplayedNode = null;
                }
            }
        }

        /// <summary>
        /// The assigned value must not be null, because the current DataStore is copied into it
        /// immediately.
        /// </summary>
        public IExplorerDetailViewModel ScrollModeStopListViewModel
        {
            get { return _scrollModeStopListViewModel; }
            set
            {
                _scrollModeStopListViewModel = value;
                _scrollModeStopListViewModel.DataStore = DataStore;
            }
        }

        /// <summary>
        /// The list is bound to ScrollModePrimaryRoutes, so it only ever shows the current route.
        /// Action buttons and export are turned off.
        /// </summary>
        public IEntityListViewModel<Route> ScrollModeRouteListViewModel
        {
            get { return _scrollModeRouteListViewModel; }
            set
            {
                _scrollModeRouteListViewModel = value;
                _scrollModeRouteListViewModel.ItemsSource = ScrollModePrimaryRoutes;
                _scrollModeRouteListViewModel.ShowEntityActionButtons = false;
                _scrollModeRouteListViewModel.AllowExport = false;
            }
        }

        /// <summary>
        /// The position is 1-based, and 0 means there is no current route. For example, with Routes
        /// A, B, C and B current, the getter returns 2. Setting any value outside 1 to
        /// Routes.Count, including 0, clears the current route.
        /// </summary>
        public int ScrollModePrimaryRoutePosition
        {
            get
            {
                return ScrollModeRoute != null ? Routes.IndexOf(ScrollModeRoute) + 1 : 0;
            }
            set
            {
                if (1 <= value && value <= Routes.Count)
                {                    
                    Route route = Routes.ElementAt(value - 1);

                    if (ScrollModeRoute != null && ScrollModeRoute.Equals(route))
                    {
                        _fitRoute = false;
                    }

                    ScrollModeRoute = route;
                    _fitRoute = true;
                }
                else
                {
                    ScrollModeRoute = null;
                }

                // The text property is notified on every set, including sets that are out of
                // range.
                OnPropertyChanged("ScrollModePrimaryRoutePositionText");
            }
        }

        /// <summary>
        /// The comparison is by reference. A new configuration updates the visibility of the
        /// secondary route layers and is written back to RouteMapViewSettings.
        /// </summary>
        public MapScrollModeConfiguration ScrollModeConfiguration
        {
            get { return _scrollModeConfiguration; }
            set
            {
                if (_scrollModeConfiguration != value)
                {
                    _scrollModeConfiguration = value;
                    SecondaryRouteLayersVisible = !_scrollModeConfiguration.HideSecondaryRoutesOnMap;
                    OnPropertyChanged("ScrollModeConfiguration");

                    RouteMapViewSettings.ScrollModeConfiguration = _scrollModeConfiguration;
                }
            }
        }

        public bool SecondaryRouteLayersVisible
        {
            get { return _secondaryRouteLayersVisible; }
            set
            {
                if (_secondaryRouteLayersVisible != value)
                {
                    _secondaryRouteLayersVisible = value;
                    OnPropertyChanged("SecondaryRouteLayersVisible");
                }
            }
        }

        /// <summary>
        /// Turning the mode on selects position 1, or 0 when no routes are plotted. Turning it off
        /// sets position 0 and then clears and refills Routes with the same routes, so listeners of
        /// Routes see the full set added again. The collection handler ignores those changes
        /// because the flag is already false.
        /// </summary>
        public bool ScrollModeActive
        {
            get { return _scrollModeActive; }
            set
            {
                if (_scrollModeActive != value)
                {
                    _scrollModeActive = value;
                    OnPropertyChanged("ScrollModeActive");

                    if (_scrollModeActive)
                    {
                        if (Routes.Any())
                        {
                            ScrollModePrimaryRoutePosition = 1;
                        }
                        else
                        {
                            ScrollModePrimaryRoutePosition = 0;
                        }
                    }
                    else
                    {
                        ScrollModePrimaryRoutePosition = 0;
                        ScrollModePrimaryRoutes.Clear();

                        // restore previous set of routes in map
                        var existingRoutes = Routes.ToList();
                        Routes.Clear();
                        Routes.AddRange(existingRoutes);
                    }
                }
            }
        }

        /// <summary>
        /// With three routes and the second one current, the text combines the route's identifier
        /// and description with 2 and 3. Without a current route it shows the no-routes text.
        /// </summary>
        public string ScrollModePrimaryRoutePositionText
        {
            get
            {
                if (ScrollModeRoute != null)
                {
                    string routeDescriptor = String.Format(Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources.RouteDescriptorCaption, ScrollModeRoute.Identifier, ScrollModeRoute.Description);
                    return String.Format(ProjectResources.ScrollModePrimaryRoutePositionTextFormat, routeDescriptor, ScrollModePrimaryRoutePosition, Routes.Count);
                }
                else
                {
                    return ProjectResources.ScrollModePrimaryRoutePositionTextNoRoutes;
                }
            }
        }
        #region COMMANDS
        public IEntityToolbarViewModel<Route> RouteToolbarViewModel { get; set; }
        public IEntityToolbarViewModel<Route> ScrollModeRouteToolbarViewModel { get; set; }

        public ICommand ScrollModeFirstRouteCommand { get; private set; }
        public ICommand ScrollModeLastRouteCommand { get; private set; }
        public ICommand ScrollModeNextRouteCommand { get; private set; }
        public ICommand ScrollModePreviousRouteCommand { get; private set; }
        public ICommand EditScrollModeConfigurationCommand { get; private set; }
        public ICommand ActivateScrollModeCommand { get; private set; }
        public ICommand DeactivateScrollModeCommand { get; private set; }
        #endregion
        /// <summary>
        /// The configuration field is filled before the setter runs. The persisted configuration is
        /// preferred, and the container supplies a default when none is saved.
        /// </summary>
        private void InitializeScrollMode()
        {
            ScrollModePrimaryRoutes = new ObservableCollectionEx<Route>();
            ScrollModeSecondaryRoutes = new ObservableCollectionEx<Route>();
            _scrollModeConfiguration = new MapScrollModeConfiguration();

            ScrollModeFirstRouteCommand = new DelegateCommandEx(ScrollModeFirstRouteExecute, ScrollModeFirstRouteCanExecute, Logger, true);
            ScrollModeLastRouteCommand = new DelegateCommandEx(ScrollModeLastRouteExecute, ScrollModeLastRouteCanExecute, Logger, true);
            ScrollModeNextRouteCommand = new DelegateCommandEx(ScrollModeNextRouteExecute, ScrollModeNextRouteCanExecute, Logger, true);
            ScrollModePreviousRouteCommand = new DelegateCommandEx(ScrollModePreviousRouteExecute, ScrollModePreviousRouteCanExecute, Logger, true);
            EditScrollModeConfigurationCommand = new DelegateCommandEx(EditScrollModeConfigurationExecute, EditScrollModeConfigurationCanExecute, Logger, false);
            ActivateScrollModeCommand = new DelegateCommandEx(ActivateScrollModeExecute, ActivateScrollModeCanExecute, Logger, true);
            DeactivateScrollModeCommand = new DelegateCommandEx(DeactivateScrollModeExecute, DeactivateScrollModeCanExecute, Logger, true);

            ScrollModeConfiguration = RouteMapViewSettings.ScrollModeConfiguration ?? _container.Resolve<MapScrollModeConfiguration>();
        }

        /// <summary>
        /// Only acts in scroll mode. For example, with Routes A, B and B current: adding C moves to
        /// position 3. Removing A keeps B, now at position 1. Removing B falls back to position 1,
        /// which is A. A reset with no routes left gives position 1 on an empty list, so the
        /// current route is cleared.
        /// </summary>
        private void ScrollMode_RouteCollectionChangedHandler(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (ScrollModeActive)
            {
                // if processing an add action, set position to display newly added item, otherwise maintain previous postion if existing route remains the same
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add && e.NewItems != null && e.NewItems.Count > 0)
                {
                    Route route = e.NewItems[0] as Route;
                    ScrollModePrimaryRoutePosition = Routes.IndexOf(route) + 1;
                }
                else
                {
                    if (Routes.Contains(ScrollModeRoute))
                    {
                        ScrollModePrimaryRoutePosition = Routes.IndexOf(ScrollModeRoute) + 1;
                    }
                    else
                    {
                        ScrollModePrimaryRoutePosition = 1;
                    }
                }
            }
        }

        /// <summary>
        /// Each navigation Execute repeats the range check of its CanExecute. For example, at
        /// position 3 of 3, Next and Last are disabled, while Previous and First are enabled.
        /// </summary>
        private void ScrollModeFirstRouteExecute()
        {
            if (ScrollModeActive && Routes.Count > 0)
            {
                ScrollModePrimaryRoutePosition = 1;
            }
        }

        private bool ScrollModeFirstRouteCanExecute()
        {
            return ScrollModeActive && Routes.Count > 0 && ScrollModePrimaryRoutePosition > 1;
        }

        private void ScrollModeLastRouteExecute()
        {
            if (ScrollModeActive && Routes.Count > 0)
            {
                ScrollModePrimaryRoutePosition = Routes.Count;
            }
        }

        private bool ScrollModeLastRouteCanExecute()
        {
            return ScrollModeActive && Routes.Count > 0 && ScrollModePrimaryRoutePosition < Routes.Count;
        }

        private void ScrollModeNextRouteExecute()
        {
            if (ScrollModeActive && Routes.Count > 0 && ScrollModePrimaryRoutePosition < Routes.Count)
            {
                ScrollModePrimaryRoutePosition += 1;
            }
        }

        private bool ScrollModeNextRouteCanExecute()
        {
            return ScrollModeActive && Routes.Count > 0 && ScrollModePrimaryRoutePosition < Routes.Count;
        }

        private void ScrollModePreviousRouteExecute()
        {
            if (ScrollModeActive && Routes.Count > 0 && ScrollModePrimaryRoutePosition > 1)
            {
                ScrollModePrimaryRoutePosition -= 1;
            }
        }

        private bool ScrollModePreviousRouteCanExecute()
        {
            return ScrollModeActive && Routes.Count > 0 && ScrollModePrimaryRoutePosition > 1;
        }

        /// <summary>
        /// The configuration is read as soon as AddView returns. When it was saved, a new
        /// configuration object is filled by PrepareItem and assigned, which also persists it.
        /// </summary>
        private void EditScrollModeConfigurationExecute()
        {
            if (ScrollModeActive)
            {
                MapScrollModeConfigurationView view = _container.Resolve<MapScrollModeConfigurationView>();

                view.ViewModel.Populate(ScrollModeConfiguration);

                RegionTool.AddView(view, null);

                if (view.ViewModel.ConfigurationSaved)
                {
                    MapScrollModeConfiguration config = new MapScrollModeConfiguration();
                    view.ViewModel.PrepareItem(ref config);
                    ScrollModeConfiguration = config;
                }
            }
        }

        private bool EditScrollModeConfigurationCanExecute()
        {
            return ScrollModeActive;
        }

        private void ActivateScrollModeExecute()
        {
            ScrollModeActive = true;
        }

        private bool ActivateScrollModeCanExecute()
        {
            return !ScrollModeActive;
        }

        private void DeactivateScrollModeExecute()
        {
            ScrollModeActive = false;
        }

        private bool DeactivateScrollModeCanExecute()
        {
            return ScrollModeActive;
        }
        #endregion

        /// <summary>
        /// Only selected routes that are actually plotted are copied to the two toolbars. In scroll
        /// mode, when exactly one point item is selected and it lies outside the current viewport,
        /// the map centres on it without changing the zoom through a fit.
        /// </summary>
        public override void SetSelectedItems(IEnumerable<object> items)
        {
            base.SetSelectedItems(items);

            var routes = items.OfType<Route>().ToList();
            RouteToolbarViewModel.SelectedItems.Clear();
            ScrollModeRouteToolbarViewModel.SelectedItems.Clear();

            foreach (var route in routes)
            {
                if (Routes.Contains(route))
                {
                    RouteToolbarViewModel.SelectedItems.Add(route);
                    ScrollModeRouteToolbarViewModel.SelectedItems.Add(route);
                }
            }

            if (ScrollModeActive)
            {
                // if in scroll mode, then only consider one spatial item
                List<object> mappables = items.Where(i => i is IMappablePoint).ToList();

                if (mappables.Count == 1)
                {
                    Coordinate coord = ((IMappablePoint)mappables.First()).Coordinate;

                    if (!CurrentViewport.Contains(coord.ToSpatial()))
                    {
                        CenterOn(coord);
                    }
                }
            }
        }
    }
}
