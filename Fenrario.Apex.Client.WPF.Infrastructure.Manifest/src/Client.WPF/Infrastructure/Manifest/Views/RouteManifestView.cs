/*
 * Builds a route manifest on top of BaseManifestView<Route>. It adds a scoreboard panel, floating
 * route map panels (at most three opened through FitOnMapExecute) and route subset panels run by
 * RouteSubsetPanelManager. The constructor subscribes handlers to the data store's
 * LocalEventAggregator and to a container-resolved aggregator, and Close must unsubscribe each of
 * them. Two pieces of shared state tie the map features together. OpenMapViews is filled by
 * CreateMapView and pruned when a dock item closes. _currentRouteMapView is set when a map's
 * toolbar is pressed or a map's context menu opens, and it receives "fit on current map" requests.
 * The two context menu overrides extend the base menus with route-specific items.
 */
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Docking.Base;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Base.SystemExtensions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    public class RouteManifestView : BaseManifestView<Route>
    {
        #region Private Fields

        /// <summary>
        /// Static toolbar key returned by the virtual RouteExplorerToolbarGuid, which the subset
        /// panel manager reads through a delegate, so a derived class can supply its own key by
        /// overriding that property.
        /// </summary>
        protected static readonly Guid _routeExplorerToolbarGuid = new Guid("f80f01df-449e-4263-be7a-125c74a70838");

        #endregion

        #region Protected Fields

        /// <summary>
        /// Single scoreboard instance shared by the ScoreboardPanel; GetContentForPanel returns
        /// this same object each time, and Close closes it.
        /// </summary>
        protected readonly RouteScoreboardView _scoreboardView;
        /// <summary>
        /// Target of FitOnCurrentMap; stays null until a map toolbar is pressed or a map context
        /// menu opens, and becomes null again when a context menu opens while no tracked map is
        /// under the mouse.
        /// </summary>
        protected RouteMapView _currentRouteMapView;
        /// <summary>
        /// Resolved from the container rather than taken from the data store, so subset requests
        /// can arrive from outside this manifest; the handler filters them by source data store.
        /// </summary>
        private readonly IEventAggregator _subsetViewEventAggregator;
        private readonly RouteSubsetPanelManager _subsetPanelManager;

        #endregion

        #region Constructor/Destructor

        /// <summary>
        /// Wires the scoreboard, event subscriptions, dock cleanup, the recalculate button and the
        /// subset panel manager; every subscription made here has a matching Unsubscribe in Close.
        /// </summary>
        public RouteManifestView(IUnityContainer container, Common.Foundation.Interfaces.ICustomLogger logger, RouteManifestViewModel routeManifestViewModel, ManifestPersistableSettings manifestPersistableSettings, RouteScoreboardView routeScoreboardView)
            : base(container, logger, routeManifestViewModel, manifestPersistableSettings)
        {
            _scoreboardView = routeScoreboardView;
            // The scoreboard is given this manifest's data store so it works on the same data tree
            // as the maps and explorers.
            _scoreboardView.ViewModel.DataStore = ViewModel.DataStore;

            ViewModel.DataStore.LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Subscribe(DataTreeUpdatedEventHandler);
            ViewModel.DataStore.LocalEventAggregator.GetEvent<PreviewRequestFitOnMapEvent>().Subscribe(PreviewRequestFitOnMapEventHandler);
            // RequestFitOnMapEvent targets the current map, while RequestFitOnNewMapEvent below
            // goes through FitOnMapExecute and opens a new floating map subject to the three-map
            // limit.
            ViewModel.DataStore.LocalEventAggregator.GetEvent<RequestFitOnMapEvent>().Subscribe(FitOnCurrentMap);
            ViewModel.DataStore.LocalEventAggregator.GetEvent<RequestFitOnNewMapEvent>().Subscribe(FitOnMapExecute);
            ViewModel.DataStore.LocalEventAggregator.GetEvent<RetrieveExistingMapInfoEvent>().Subscribe(RetrieveExistingMapInfoEventHandler);

            OpenMapViews = new ObservableCollection<IFitOnMapView>();

            // When a map panel closes, the handlers attached in CreateMapView are detached and the
            // view leaves OpenMapViews, so the three-map count and the live "fit on existing map"
            // list only include open maps.
            DockLayoutManager.DockItemClosed += (sender, args) =>
                {
                    LayoutPanelEx layoutItem = (args as DockItemClosedEventArgs).Item as LayoutPanelEx;
                    // Closed items that are not LayoutPanelEx are ignored; the content check below
                    // also skips panels that hold anything other than a RouteMapView.
                    if (layoutItem == null)
                    {
                        return;
                    }

                    RouteMapView mapView = ((ContentItem)layoutItem).Content as RouteMapView;

                    if (mapView != null)
                    {
                        mapView.NodeOpened -= NodeOpenedHandler;
                        var viewManager = mapView.PickListView;
                        viewManager.NodeOpened -= NodeOpenedHandler;

                        mapView.RouteMapViewBarManager.PreviewMouseDown -= RouteMapViewBarManagerOnPreviewMouseDown;
                        OpenMapViews.Remove(mapView);
                    }
                };

            // The button runs ViewModel.Recalculate and is exposed only through the protected
            // RecalculateButton property.
            RecalculateButton = new BarButtonItem()
                {
                    Command = ViewModel.Recalculate,
                    Glyph = Foundation.Tools.ImageTool.BitmapToBitmapSource(Views.Resources.RouteManifestView.RecalculateImage),
                    Content = Views.Resources.RouteManifestView.RecalculateCaption,
                    Hint = Views.Resources.RouteManifestView.RecalculateToolTip
            };

            _subsetViewEventAggregator = container.Resolve<IEventAggregator>();
            _subsetViewEventAggregator.GetEvent<ShowRoutesInSubsetViewEvent>().Subscribe(ShowRoutesInSubsetViewHandler);

            // Values are passed as lambdas so the manager reads the data store, configuration,
            // toolbar key and route type when it needs them, which also picks up overrides of the
            // two virtual properties.
            _subsetPanelManager = new RouteSubsetPanelManager(
                Container,
                (panel, content) => AddContentToPanel(panel, content),
                DockLayoutManager,
                () => ViewModel.DataStore,
                () => ViewModel.CannedViewConfigurationArgs,
                () => RouteExplorerToolbarGuid,
                () => SubsetRouteType,
                NodeOpenedHandler);
        }

        #endregion

        #region Public Properties

        public RouteManifestViewModel ViewModel
        {
            // Returns null if the base view model is not a RouteManifestViewModel.
            get { return base.ViewModel as RouteManifestViewModel; }
            set { base.ViewModel = value; }
        }

        /// <summary>
        /// Does nothing when no map has been made current yet.
        /// </summary>
        public void FitOnCurrentMap(IEnumerable<DomainEntity> items)
        {
            _currentRouteMapView?.FitOnMap(items);
        }

        #endregion

        #region Protected Methods

        protected override void CreateDefaultPanels()
        {
            base.CreateDefaultPanels();

            // Map and scoreboard panels are added after the base panels.
            AddPanel(RouteManifestPanels.MapPanel.ToString(), false);
            AddPanel(RouteManifestPanels.ScoreboardPanel.ToString(), false);
        }

        /// <summary>
        /// Map panels are matched with Contains so renamed panels such as "MapPanel0" or
        /// "MapPanel1" from UpdateMapPanelNames also get content; each such call builds a fresh map
        /// view and adds it to OpenMapViews.
        /// </summary>
        protected override object GetContentForPanel(string name)
        {
            if (name.Contains(RouteManifestPanels.MapPanel.ToString()))
            {
                return CreateMapView();
            }

            // The scoreboard needs an exact name match and always gets the shared instance.
            if (name == RouteManifestPanels.ScoreboardPanel.ToString())
            {
                return _scoreboardView;
            }

            return base.GetContentForPanel(name);
        }

        protected override void MapEntityContextMenuOpeningEventHandler(ContextMenuOpeningPayload payload)
        {
            base.MapEntityContextMenuOpeningEventHandler(payload);

            if (payload.Items.Count > 0 && payload.Items[0] is Route)
            {
                // Records this manifest's data store as the source for route context actions;
                // Close clears it only if it still points here.
                RouteContextMenuActions.ActiveSubsetSourceDataStore = ViewModel.DataStore;
            }

            // The map under the mouse becomes current, so the fit and geocode items below act on
            // the map the user right-clicked.
            _currentRouteMapView = OpenMapViews.OfType<RouteMapView>().FirstOrDefault(i => i.IsMouseOver);

            // Remove the base version of FitOnMapCommand
            IEnumerable<ContextMenuItem> fitOnMapMenuItems = payload.MenuItems.OfType<ContextMenuItem>().Where(i => i.Identifier == "FitItem");

            // Replaces the base "FitItem" with one bound to FitOnCurrentMap; only the first
            // matching item is removed, and nothing is added if the base supplied none.
            if (fitOnMapMenuItems.Any())
            {
                payload.MenuItems.Remove(fitOnMapMenuItems.First());

                var fitOnCurrentMapCommand = new DelegateCommandEx<IEnumerable<DomainEntity>>(FitOnCurrentMap, Logger, true);
                var fitOnCurrentMapItem = new ContextMenuItem("FitItem", Views.Resources.BaseManifestView.FitCaption, null, fitOnCurrentMapCommand, false,
                    payload.Items.OfType<DomainEntity>());

                payload.MenuItems.Add(fitOnCurrentMapItem);
            }

            if (payload.Items.Count == 1)
            {
                // Context menu option to edit the location
                object selectedItem = payload.Items[0];
                // Only unassigned order groups get an edit item, and EditLocation acts only on
                // Depot or ServiceLocation locations.
                if (selectedItem is UnassignedOrderGroup)
                {
                    UnassignedOrderGroup unassignedOrderGroup = selectedItem as UnassignedOrderGroup;

                    var editLocationCommand = new DelegateCommandEx<Location>(EditLocation, Logger);
                    ContextMenuItem editLocationItem = new ContextMenuItem("EditLocation", Views.Resources.RouteManifestView.EditLocationCaption, null, editLocationCommand, false, unassignedOrderGroup.Location);
                    payload.MenuItems.Add(editLocationItem);
                }

                // The geocode submenu binds to the current map's temporary and permanent geocoding
                // commands, with the selected item as parameter, and starts a new menu group.
                if (selectedItem is UnassignedOrderGroup || selectedItem is ServiceableStop)
                {
                    List<IContextMenuItem> geocodeSubMenus = new List<IContextMenuItem>();

                    ContextMenuItem temporyGeocodeItem = new ContextMenuItem("TemporaryGeocode", Views.Resources.RouteManifestView.TemporaryGeocodeSubMenuCaption,
                        Views.Resources.RouteManifestView.TemporaryGeocodeTooltip, _currentRouteMapView.ViewModel.StartTemporaryGeocodingCommand, false, selectedItem);

                    ContextMenuItem permanentGeocodeItem = new ContextMenuItem("PermanentGeocode", Views.Resources.RouteManifestView.PermanentGeocodeCaption,
                        Views.Resources.RouteManifestView.PermanentGeocodeTooltip, _currentRouteMapView.ViewModel.StartPermanentGeocodingCommand, false, selectedItem);

                    geocodeSubMenus.Add(temporyGeocodeItem);
                    geocodeSubMenus.Add(permanentGeocodeItem);

                    ContextMenuItem geocodeMenuItem = new ContextMenuItem("Geocode", Views.Resources.RouteManifestView.GeocodeCaption, geocodeSubMenus);
                    geocodeMenuItem.StartsNewGroup = true;
                    payload.MenuItems.Add(geocodeMenuItem);
                }
            }
        }

        /// <summary>
        /// Extends the explorer menu for routes, stops and order containers, adding items by the
        /// type of the first selected item.
        /// </summary>
        protected override void ExplorerEntityContextMenuOpeningEventHandler(ContextMenuOpeningPayload payload)
        {
            base.ExplorerEntityContextMenuOpeningEventHandler(payload);
            if (payload.Items.Count > 0 && payload.Items[0] is Route)
            {
                RouteContextMenuActions.ActiveSubsetSourceDataStore = ViewModel.DataStore;
            }

            if (payload.Items.Count > 0)
            {
                var firstItem = payload.Items[0];

                if (firstItem is Route)
                {
                    // "Open in new window" is inserted at the top for route selections.
                    payload.MenuItems.Insert(0, CreateOpenInNewWindowMenuItem(payload.Items));
                }

                if (firstItem is Route || firstItem is Stop)
                {
                    // Fit items appear if any selected item is not a NonServiceableStop or is a
                    // LayoverStop; for example, a selection containing only NonServiceableStops
                    // that are not LayoverStops gets no fit items.
                    if (payload.Items.Cast<object>().Any(i => !(i is NonServiceableStop) || i is LayoverStop))
                    {
                        // Reuses the base fit item but retitles it as "fit on new map", which
                        // routes to FitOnMapExecute.
                        var fitOnNewMapItem = this.CreateFitOnMapMenuItem(payload.Items);
                        fitOnNewMapItem.StartsNewGroup = true;
                        fitOnNewMapItem.Title = Views.Resources.BaseManifestView.FitOnNewMapCaption;
                        payload.MenuItems.Add(fitOnNewMapItem);

                        // The submenu receives the live OpenMapViews list, so it always reflects
                        // the maps open right now.
                        var fitOnExistingMapParameters = new FitOnExistingMapMenuParameters(this.GetFitOnMapViews(), payload.Items as IEnumerable<Common.Core.Models.DomainEntity>);
                        fitOnExistingMapParameters.BringViewToFront = BringViewToFront;
                        payload.MenuItems.Add(FitOnExistingMapMenuFactory.BuildContextMenu(fitOnExistingMapParameters));
                    }
                }

                // Each route is checked through IsItemPlottedEvent, whose subscriber sets
                // IsPlotted; the first plotted item adds a single "remove from map" entry for the
                // whole selection and stops the loop.
                if (firstItem is Route)
                {
                    foreach (object obj in payload.Items)
                    {
                        var isItemPlottedArgument = new IsItemPlottedEventArgs(obj);
                        ViewModel.DataStore.LocalEventAggregator.GetEvent<IsItemPlottedEvent>().Publish(isItemPlottedArgument);
                        if (isItemPlottedArgument.IsPlotted)
                        {
                            ContextMenuItem removeFromMapItem = this.CreateRemoveFromMapMenuItem(payload.Items);
                            payload.MenuItems.Add(removeFromMapItem);
                            break;
                        }
                    }
                }

                // Single selections get "show in list" and "show details". For an OrderContainer
                // the wrapped Item is used, and details appear only when that Item is a Stop.
                if (payload.Items.Count == 1)
                {
                    var showItemInListCommand = new DelegateCommandEx<DomainEntity>(ShowItemInList, Logger);
                    var showItemInNextExplorerCommand = new DelegateCommandEx<DomainEntity>(ShowItemInNextExplorerExecute, Logger);

                    OrderContainer orderContainer = firstItem as OrderContainer;

                    if (orderContainer != null)
                    {
                        ContextMenuItem showInListItem = new ContextMenuItem("ShowInList", ProjectResources.ShowInListCaption, null, showItemInListCommand, false, orderContainer.Item);
                        payload.MenuItems.Add(showInListItem);

                        if (orderContainer.Item is Stop)
                        {
                            ContextMenuItem showDetailsItem = new ContextMenuItem("ShowDetails", ProjectResources.ShowDetailsCaption, null, showItemInNextExplorerCommand, false, orderContainer.Item);
                            payload.MenuItems.Add(showDetailsItem);
                        }
                    }

                    Route route = firstItem as Route;

                    if (route != null)
                    {
                        ContextMenuItem showInListItem = new ContextMenuItem("ShowInList", ProjectResources.ShowInListCaption, null, showItemInListCommand, false, route);
                        payload.MenuItems.Add(showInListItem);

                        ContextMenuItem showDetailsItem = new ContextMenuItem("ShowDetails", ProjectResources.ShowDetailsCaption, null, showItemInNextExplorerCommand, false, route);
                        payload.MenuItems.Add(showDetailsItem);
                    }
                }
            }
        }

        /// <summary>
        /// Tears down in order: event subscriptions, subset panels, the shared context source,
        /// scoreboard, map views and the map list, with base.Close last.
        /// </summary>
        public override void Close()
        {
            ViewModel.DataStore.LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Unsubscribe(DataTreeUpdatedEventHandler);
            ViewModel.DataStore.LocalEventAggregator.GetEvent<PreviewRequestFitOnMapEvent>().Unsubscribe(PreviewRequestFitOnMapEventHandler);
            ViewModel.DataStore.LocalEventAggregator.GetEvent<RequestFitOnMapEvent>().Unsubscribe(FitOnCurrentMap);
            ViewModel.DataStore.LocalEventAggregator.GetEvent<RequestFitOnNewMapEvent>().Unsubscribe(FitOnMapExecute);
            ViewModel.DataStore.LocalEventAggregator.GetEvent<RetrieveExistingMapInfoEvent>().Unsubscribe(RetrieveExistingMapInfoEventHandler);
            _subsetViewEventAggregator.GetEvent<ShowRoutesInSubsetViewEvent>().Unsubscribe(ShowRoutesInSubsetViewHandler);

            _subsetPanelManager.CloseAllPanels();

            // Compared by reference so a source store set by another manifest is left intact.
            if (ReferenceEquals(RouteContextMenuActions.ActiveSubsetSourceDataStore, ViewModel.DataStore))
            {
                RouteContextMenuActions.ActiveSubsetSourceDataStore = null;
            }

            _scoreboardView.Close();

            // Closes every panel whose content is a RouteMapView, not only those tracked in
            // OpenMapViews.
            foreach (var mapView in GetAllPanels().Select(p => ((ContentItem)p).Content).OfType<RouteMapView>())
            {
                mapView.Close();
            }

            OpenMapViews.Clear();

            base.Close();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Live list of open map views; added in CreateMapView, removed on dock close, cleared on
        /// reset and close, and passed by reference to the fit-on-existing-map menus.
        /// </summary>
        internal ObservableCollection<IFitOnMapView> OpenMapViews { get; set; }
        #endregion

        #region Private Methods

        /// <summary>
        /// With three or more maps open it only shows a message; otherwise it opens a new floating
        /// map and fits the items once the map has initialized.
        /// </summary>
        protected override void FitOnMapExecute(IEnumerable<DomainEntity> items)
        {
            if (OpenMapViews.Count >= 3)
            {
                // An empty selection returns silently because the message needs a first item to
                // pick its wording.
                if (!items.Any())
                {
                    return;
                }

                // The first item's type chooses the wording. For example, [Route, Stop] uses the
                // route text, and a type that is neither Route nor Stop uses the generic text.
                Type itemType = items.First().GetType();
                string itemTypeName = Views.Resources.RouteManifestView.MaxMapMessageGeneric;

                if (itemType.IsSameOrSubclass(typeof(Route)))
                {
                    itemTypeName = Views.Resources.RouteManifestView.MaxMapMessageRoute;
                }
                else if (itemType.IsSameOrSubclass(typeof(Stop)))
                {
                    itemTypeName = Views.Resources.RouteManifestView.MaxMapMessageStop;
                }

                UserMessageService.ShowMessage(string.Format(Views.Resources.RouteManifestView.MaxMapMessageFormat, itemTypeName), Views.Resources.RouteManifestView.MaxMapMessageTitle);
            }
            else
            {
                var mapView = CreateMapPanel();

                // Fitting waits for InitializationComplete and is queued on the UI thread at
                // Normal priority, so it runs after the map is ready and on the dispatcher thread.
                mapView.ManifestMapView.InitializationComplete += () =>
                    {
                        ThreadHelper.RunOnUI(DispatcherPriority.Normal, () =>
                            {
                                mapView.ViewModel.FitOnMap(items);
                            });
                    };
            }
        }

        /// <summary>
        /// Numbers map panels in GetAllPanels order and leaves other panels unchanged. For example,
        /// [scoreboard, map, map] gives the maps the names MapPanel0 and MapPanel1, which
        /// GetContentForPanel matches through Contains.
        /// </summary>
        protected override void UpdateMapPanelNames()
        {
            IEnumerable<LayoutPanelEx> panels = this.GetAllPanels();
            int counter = 0;

            foreach (LayoutPanelEx panel in panels)
            {
                if (((ContentItem)panel).Content is RouteMapView)
                {
                    ((FrameworkElement)panel).Name = RouteManifestPanels.MapPanel.ToString() + counter;
                    counter++;
                }
            }
        }

        /// <summary>
        /// Empty hook for derived classes; it receives DataTreeUpdatedEvent through the constructor
        /// subscription.
        /// </summary>
        protected virtual void DataTreeUpdatedEventHandler(object o)
        {
        }

        /// <summary>
        /// Empty hook for derived classes, invoked on PreviewRequestFitOnMapEvent.
        /// </summary>
        protected virtual void PreviewRequestFitOnMapEventHandler(object o)
        {
        }

        /// <summary>
        /// Member names double as panel names through ToString.
        /// </summary>
        protected enum RouteManifestPanels
        {
            MapPanel,
            ScoreboardPanel
        }

        protected ScoreboardConfiguration ScoreboardConfiguration
        {
            get
            {
                return _scoreboardView.ViewModel.ScoreboardConfiguration;
            }
        }

        /// <summary>
        /// Titles are refreshed before the configuration is applied to the scoreboard.
        /// </summary>
        protected void RestoreScoreboardLayout(ScoreboardConfiguration configuration)
        {
            _scoreboardView.ViewModel.RefreshTitles();
            _scoreboardView.Populate(configuration);
        }

        protected BarButtonItem RecalculateButton { get; set; }

        protected RouteScoreboardView ScoreboardView
        {
            get { return _scoreboardView; }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Clears the tracked map views only when the base reports that the layout was reset, so
        /// the three-map limit starts over.
        /// </summary>
        protected override bool ResetViewLayoutExecute()
        {
            if (base.ResetViewLayoutExecute())
            {
                this.OpenMapViews.Clear();
                return true;
            }

            return false;
        }

        protected override ContextMenuItem CreateRemoveFromMapMenuItem(IList targetItems)
        {
            DelegateCommandEx<IEnumerable<DomainEntity>> removeFromMapCommand = new DelegateCommandEx<IEnumerable<DomainEntity>>(RemoveMapItemsExecute, Logger, true);
            ContextMenuItem removeFromMapItem;
            // For an IList<object> whose first item is a Route, only the Route items are passed;
            // for example, [Route, Stop] passes just the Route. Any other list is passed
            // unchanged.
            if (targetItems is IList<object> && targetItems[0] is Route)
            {
                removeFromMapItem = new ContextMenuItem("RemoveFromMap", Views.Resources.BaseManifestView.RemoveFromMapCaption, Views.Resources.BaseManifestView.RemoveFromMapTooltip, removeFromMapCommand, false, targetItems.OfType<Route>());
            }
            else
            {
                removeFromMapItem = new ContextMenuItem("RemoveFromMap", Views.Resources.BaseManifestView.RemoveFromMapCaption, Views.Resources.BaseManifestView.RemoveFromMapTooltip, removeFromMapCommand, false, targetItems);
            }

            return removeFromMapItem;
        }
        #endregion

        #region Node Editor

        /// <summary>
        /// Show an editor view for the given location.
        /// </summary>
        /// <typeparam name="T">The type of the location.</typeparam>
        /// <param name="location">The location to edit.</param>
        private void ShowEditLocationView<T>(T location) where T : Location
        {
            // The editor is resolved for the concrete type T, which is why EditLocation casts
            // before calling this.
            IEntityEditorView<T> editView = this.Container.Resolve<IEntityEditorView<T>>();
            editView.ViewModel.EditorMode = EntityEditorMode.Edit;
            editView.ViewModel.Populate(new ObservableCollection<T>() { location });
            RegionTool.AddView(editView);
        }

        /// <summary>
        /// Edit the location.
        /// This will determine the type of Location and call the
        /// specialized ShowEditLocationView method.
        /// </summary>
        /// <param name="location">The location to edit.</param>
        private void EditLocation(Location location)
        {
            // Depot is tested before ServiceLocation, and any other Location type gets no editor.
            Depot depot = location as Depot;
            if (depot != null)
            {
                this.ShowEditLocationView<Depot>(depot);
                return;
            }

            ServiceLocation serviceLocation = location as ServiceLocation;
            if (serviceLocation != null)
            {
                this.ShowEditLocationView<ServiceLocation>(serviceLocation);
                return;
            }
        }

        #endregion Node Editor

        #region Map View Creation and Update

        /// <summary>
        /// Builds and registers one map view per call; every call both adds the view to
        /// OpenMapViews and attaches handlers that the DockItemClosed handler removes.
        /// </summary>
        private RouteMapView CreateMapView()
        {
            RouteMapView mapView = this.Container.Resolve<RouteMapView>();
            mapView.DataStore = ViewModel.DataStore;
            mapView.ViewModel.UpdateTitle(Views.Resources.RouteManifestView.MapCaption);
            // Fit requests for this manifest reach the current map through FitOnCurrentMap
            // instead.
            mapView.ViewModel.UnsubscribeFitOnMapEvent();
            // The view counts as dispatch when the canned configuration key equals the Dispatch
            // route type key; the query and insert flags below depend only on the view model's
            // runtime type.
            mapView.ViewModel.IsRouteDispatch = ViewModel.CannedViewConfigurationArgs.Key == RouteType.Dispatch.ToGuidKey();
            mapView.ViewModel.IsRouteQuery = ViewModel is RouteQueryManifestViewModel;
            mapView.ViewModel.IsInsertOnBuiltRoutes = ViewModel is Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.InsertOnBuiltRoutesResultsManifetViewModel;

            // The route layer may be null, in which case only the view model flags are set.
            if (mapView.RouteLayer != null)
            {
                mapView.RouteLayer.IsDispatch = mapView.ViewModel.IsRouteDispatch;
                mapView.RouteLayer.IsQuery = mapView.ViewModel.IsRouteQuery;
            }

            PickListView viewManager = mapView.PickListView;
            viewManager.NodeOpened += NodeOpenedHandler;

            mapView.NodeOpened += NodeOpenedHandler;

            mapView.RouteMapViewBarManager.PreviewMouseDown += RouteMapViewBarManagerOnPreviewMouseDown;

            this.OpenMapViews.Add(mapView);
            return mapView;
        }

        /// <summary>
        /// Pressing a map's toolbar makes that map current, provided the bar manager's parent is a
        /// RouteMapView.
        /// </summary>
        private void RouteMapViewBarManagerOnPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            BarManager barManager = sender as BarManager;
            if (barManager != null)
            {
                _currentRouteMapView = barManager.Parent as RouteMapView;
            }
        }

        /// <summary>
        /// Opens a new map in a floating 600x500 group. The panel is named plain "MapPanel" and
        /// cannot be hidden, only closed.
        /// </summary>
        private RouteMapView CreateMapPanel()
        {
            LayoutPanelEx mapLayout = new LayoutPanelEx()
            {
                Name = RouteManifestPanels.MapPanel.ToString(),
                AllowHide = false
            };

            LayoutPanelEx mapPanel = mapLayout;

            RouteMapView routeMapView = this.CreateMapView();

            AddContentToPanel(mapPanel, routeMapView);

            var floatGroup = new FloatGroup
                {
                    /* To make the RouteMapView appear larger at runtime */
                    FloatSize = new Size(600, 500)
                };

            // Floating bounds are checked so the window opens on screen.
            floatGroup.FloatLocation = this.CheckFloatGroupRestoreBounds(floatGroup); // make sure the window doesn't appear off-screen
            floatGroup.Add(mapPanel);

            this.DockLayoutManager.FloatGroups.Add(floatGroup);

            return routeMapView;
        }

        #endregion

        #region FitOnExistingMap
        private void RemoveMapItemsExecute(IEnumerable<Fenrario.Apex.Client.Common.Core.Models.DomainEntity> items)
        {
            // Publishes on the local aggregator; whatever handles RequestRemoveFromMapEvent
            // removes the items from the map.
            this.ViewModel.DataStore.LocalEventAggregator.GetEvent<RequestRemoveFromMapEvent>().Publish(items);
        }

        private IList<IFitOnMapView> GetFitOnMapViews()
        {
            //It returns the internal collection of open map view, not a copy, so that the views can be updated when
            //they are closed or when new views are opened.

            return this.OpenMapViews;
        }

        /// <summary>
        /// Fills in the payload supplied by the publisher, giving it the live map list and the
        /// bring-to-front callback.
        /// </summary>
        private void RetrieveExistingMapInfoEventHandler(FitOnExistingMapMenuParameters args)
        {
            args.BringViewToFront = BringViewToFront;
            args.Views = GetFitOnMapViews();
        }

        #endregion

        #region Explorer Item Open Next

        private void ShowItemInNextExplorerExecute(Fenrario.Apex.Client.Common.Core.Models.DomainEntity entity)
        {
            // A wait indicator is shown for the node lookup and the explorer opening.
            using (new ApplicationWaitService())
            {
                IDataTreeNode node = ViewModel.DataStore.FindNodeForItem(entity);
                OpenInNextExplorer(node);
            }
        }

        #endregion

        #region Subset Views

        /// <summary>
        /// Opens a subset panel for routes published by this manifest's own context actions, within
        /// a limit of ten open panels.
        /// </summary>
        private void ShowRoutesInSubsetViewHandler(ShowRoutesInSubsetViewPayload payload)
        {
            if (payload == null || payload.Routes == null) { return; }
            // Requests from other manifests' data stores are ignored.
            if (!ReferenceEquals(payload.SourceDataStore, ViewModel.DataStore)) { return; }

            // Only routes that belong to this manifest's data tree are shown in its subset panels.

            var ownedRouteKeys = new HashSet<long>();
            CollectRouteKeys(ViewModel.DataStore.DataTreeRoot, ownedRouteKeys);

            // For example, a payload with route keys 5 and 9 where only 5 is in this tree displays
            // a single route; null routes are dropped.
            var displayedRoutes = payload.Routes
                .Where(route => route != null && ownedRouteKeys.Contains(route.EntityKey))
                .ToList();

            if (!displayedRoutes.Any()) { return; }

            // With ten or more subset panels open, a message naming the limit is shown and nothing
            // opens.
            if (_subsetPanelManager.OpenPanelCount >= 10)
            {
                UserMessageService.ShowMessage(
                    string.Format(Views.Resources.RouteManifestView.MaxSubsetViewsMessage, 10),
                    Views.Resources.RouteManifestView.MaxSubsetViewsCaption);
                return;
            }

            _subsetPanelManager.OpenPanel(
                displayedRoutes,
                RouteSubsetPanelManager.BuildTitle(
                    displayedRoutes,
                    Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources.ProjectResources.ManifestMapViewTypeRouteTitle,
                    Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources.ProjectResources.RoutesTitle));
        }

        /// <summary>
        /// Gathers route keys depth-first; a Route node is recorded without descending into its
        /// children, and a null node or null children list ends that branch. Duplicate keys
        /// collapse in the set.
        /// </summary>
        private static void CollectRouteKeys(IDataTreeNode node, HashSet<long> routeKeys)
        {
            if (node?.Children == null) { return; }

            foreach (var child in node.Children)
            {
                if (child.Item is Route route)
                {
                    routeKeys.Add(route.EntityKey);
                }
                else
                {
                    CollectRouteKeys(child, routeKeys);
                }
            }
        }

        /// <summary>
        /// The toolbar guid used by subset views for this manifest.
        /// </summary>
        protected virtual Guid RouteExplorerToolbarGuid
        {
            // Read lazily by the subset panel manager through the constructor's delegate.
            get { return _routeExplorerToolbarGuid; }
        }

        /// <summary>
        /// The route type shown in subset views spawned from this manifest.
        /// </summary>
        protected virtual RouteType SubsetRouteType
        {
            get { return RouteType.All; }
        }

        #endregion
    }
}
