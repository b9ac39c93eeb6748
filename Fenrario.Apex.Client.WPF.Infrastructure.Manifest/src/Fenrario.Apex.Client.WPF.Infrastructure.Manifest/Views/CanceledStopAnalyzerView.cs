/*
 * Wires a docked analyzer screen made of a map and two explorer grids, one for routes and one for
 * the stops of an opened route, all sharing the view model's data store. When a route is opened,
 * from the routes grid or the explorer context menu, its children are fetched if needed, its node
 * is shown in the stops grid, that grid is brought forward and a fit-on-map event is published for
 * the route. Map and explorer context menus are rebuilt each time they open. Stop items offer
 * acknowledge and unacknowledge through the route manipulation service, geofence editing,
 * geocoding and zooming. Any data tree update resets the routes grid to its root. The dock layout
 * is saved to and restored from a single settings property.
 */
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.DocumentViewer;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// Specializes the manifest base view for routes, supplying three extra dock panels and
    /// replacing the base context menu handlers.
    /// </summary>
    public class CanceledStopAnalyzerView : BaseManifestView<Route>
    {

        /// <summary>
        /// Member names become panel names through ToString in both CreateDefaultPanels and
        /// GetContentForPanel, so renaming one changes the string both methods must match.
        /// </summary>
        protected enum CanceledStopAnalyzerPanels
        {
            MapPanel,
            RoutesPanel,
            StopsPanel
        };

        /// <summary>
        /// Lists route sets from the store root. Opening one of its nodes feeds the stops grid.
        /// </summary>
        private readonly ExplorerView<RouteSet> _routesView;
        /// <summary>
        /// Shows the children of whichever route node RouteOpenedHandler last assigned.
        /// </summary>
        private readonly ExplorerView<Route> _stopsView;
        private readonly ICustomLogger _customLogger;
        private readonly IRouteManipulationService _routeManipulationService;
        private readonly CanceledStopAnalyzerMapView _mapView;

        /// <summary>
        /// Every sub-view is pointed at the same DataStore, so retrievals and events made through
        /// one are seen by the others.
        /// </summary>
        public CanceledStopAnalyzerView(IUnityContainer container, ICustomLogger logger, CanceledStopAnalyzerMapView mapView, CanceledStopAnalyzerViewModel routeManifestViewModel, ManifestPersistableSettings manifestPersistableSettings, IRouteManipulationService routeManipulationService)
            : base(container, logger, routeManifestViewModel, manifestPersistableSettings)
        {
            _customLogger = logger;
            // Names the logger after the runtime type, so subclasses log under their own name.
            _customLogger.SetLoggerName(GetType());

            _routeManipulationService = routeManipulationService;

            
            ViewModel.TitleInfo.Title = Views.Resources.CanceledStopAnalyzerView.CanceledStopAnalyzerTitle;

            // The same args instance is handed to both explorers below, so they start from the
            // same default canned configuration.
            ViewModel.CannedViewConfigurationArgs = new CannedViewConfigurationArgs
            {
                Key = EntityViewConfiguration.DefaultCannedViewConfigurationGuid
            };

            // Subscribed on the store's local aggregator, so only updates from this view's own
            // store reset the routes grid.
            ViewModel.DataStore.LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Subscribe(DataTreeUpdatedEventHandler);

            _mapView = mapView;
            // The map must share the store before its view model is exposed through MapViewModel,
            // which FitStopOnMapExecute relies on.
            _mapView.ViewModel.DataStore = ViewModel.DataStore;
            ViewModel.MapViewModel = _mapView.ViewModel;

            // Intialize ExplorerView for routes
            _routesView = Container.Resolve<ExplorerView<RouteSet>>();
            _routesView.ViewModel.DataStore = ViewModel.DataStore;
            _routesView.ViewModel.CannedViewConfigurationArgs = ViewModel.CannedViewConfigurationArgs;
            _routesView.ViewModel.TitleOverride = Views.Resources.CanceledStopAnalyzerView.CanceledStopRoutesCaption;            
            _routesView.ViewModel.DisplayedNode = null;  // Cause the explorer to load into root.
            _routesView.OpenInPlace = false;
            // Opening a node here does not navigate this grid, because OpenInPlace is false. The
            // handler shows the route's stops in the other grid instead.
            _routesView.NodeOpened += RouteOpenedHandler;

            // No toolbars for sub-grids, uses main toolbar
            _routesView.ShowToolbars = false;

            // Intialize ExplorerView for stops
            _stopsView = Container.Resolve<ExplorerView<Route>>();
            _stopsView.DetailViewResolutionString = "CanceledStopAnalyzer";
            _stopsView.ViewModel.DataStore = ViewModel.DataStore;
            _stopsView.ViewModel.CannedViewConfigurationArgs = ViewModel.CannedViewConfigurationArgs;
            _stopsView.ViewModel.TitleOverride = Views.Resources.CanceledStopAnalyzerView.CanceledStopsCaption;
            _stopsView.ViewModel.DisplayedNode = null;  // Cause the explorer to load into root.
            _stopsView.OpenInPlace = false;
            _stopsView.NodeOpened += StopOpenedHandler;

            // No toolbars for sub-grids, uses main toolbar
            _stopsView.ShowToolbars = false;
            // Dragging is left on only for the stops grid. The routes grid keeps its default.
            _stopsView.AllowDragToOpen = true;

            // The filter control is built from a template whose DataContext is bound to
            // ViewModel.FilterViewModel by path, so replacing that property later updates the
            // control.
            FrameworkElementFactory filterControlFactory = new FrameworkElementFactory(typeof(FilterControl));
            filterControlFactory.SetBinding(FrameworkElement.DataContextProperty, new Binding() { Source = ViewModel, Path = new PropertyPath("FilterViewModel") });

            var filterControlItem = new BarStaticItem { ShowBorder = false, ContentTemplate = new DataTemplate { VisualTree = filterControlFactory } };

            // Appended after the base toolbar items, with a separator before it, in the main
            // toolbar that the sub-grids rely on since their own toolbars are hidden.
            MainBar.ItemLinks.Add(new BarItemLinkSeparator());
            MainBar.ItemLinks.Add(filterControlItem);
        }

        /// <summary>
        /// Hides the base property with a typed view. The getter returns null if the base holds a
        /// view model of another type.
        /// </summary>
        public new CanceledStopAnalyzerViewModel ViewModel
        {
            get => base.ViewModel as CanceledStopAnalyzerViewModel;
            set => base.ViewModel = value;
        }

        public override void Close()
        {
            // The map view is closed before the base teardown runs.
            _mapView.Close();

            base.Close();
        }

        #region Protected Methods
        protected override void RestoreSettings()
        {
            // Applies this screen's stored layout before the base restores its own settings.
            RestoreLayout(ManifestViewSettings.CanceledStopAnalyzerLayout, null);

            base.RestoreSettings();
        }

        protected override void SaveSettings()
        {
            // Captures the current dock layout XML into the settings before the base saves them.
            ManifestViewSettings.CanceledStopAnalyzerLayout = GetLayoutXML();

            base.SaveSettings();
        }

        protected override void CreateDefaultPanels()
        {
            base.CreateDefaultPanels();
            // Added after the base panels. Each name is resolved to content by GetContentForPanel.
            AddPanel(CanceledStopAnalyzerPanels.MapPanel.ToString());
            AddPanel(CanceledStopAnalyzerPanels.RoutesPanel.ToString());
            AddPanel(CanceledStopAnalyzerPanels.StopsPanel.ToString());
        }
        /// <summary>
        /// Exact string match on the enum names. Any other name falls through to the base
        /// implementation.
        /// </summary>
        protected override object GetContentForPanel(string name)
        {
            if (name == CanceledStopAnalyzerPanels.MapPanel.ToString())
                return _mapView;

            if (name == CanceledStopAnalyzerPanels.RoutesPanel.ToString())
                return _routesView;

            if (name == CanceledStopAnalyzerPanels.StopsPanel.ToString())
                return _stopsView;

            return base.GetContentForPanel(name);
        }

        protected override bool ResetViewLayoutExecute()
        {
            // The stored layout is reset and reapplied only when the base reports that its reset
            // went ahead. Otherwise the method returns false and the layout is untouched.
            if (base.ResetViewLayoutExecute())
            {
                ManifestViewSettings.ResetCanceledStopAnalyzerLayout();
                RestoreLayout(ManifestViewSettings.CanceledStopAnalyzerLayout, null);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Clears the base items first, so the map menu is empty unless a single cancelled stop
        /// with a non-deleted service location is under the cursor.
        /// </summary>
        protected override void MapEntityContextMenuOpeningEventHandler(ContextMenuOpeningPayload payload)
        {
            payload.MenuItems.Clear();

            if (payload.Items.Count > 0)
            {
                var payloadItem = payload.Items[0];
                
                // Multi-item payloads get no entries even when the first item qualifies, because
                // the Count == 1 test fails.
                if (payloadItem is ServiceableStop cs && cs.IsCancelled && payload.Items.Count == 1 && !cs.ServiceLocation.IsDeleted)
                {
                    DelegateCommandEx<ServiceableStop> command;
                    // Simple geofences are edited on the map itself. Every other geofence type
                    // opens the separate polygon editor region.
                    if (cs.ServiceLocation.GeofenceType == GeofenceType.Simple)
                        command = new DelegateCommandEx<ServiceableStop>(EditRadiusExecute, Logger);
                    else
                        command = new DelegateCommandEx<ServiceableStop>(EditPolygonExecute, Logger, false);

                    // The key stays "EditRadius" whichever command was chosen, so both geofence
                    // kinds share one menu entry key.
                    var editRadiusMenuItem = new ContextMenuItem(
                        "EditRadius",
                        Views.Resources.CanceledStopAnalyzerView.EditGeofenceCaption, 
                        Views.Resources.CanceledStopAnalyzerView.EditGeofenceTooltip, 
                        command, 
                        false, 
                        payloadItem);

                    payload.MenuItems.Add(editRadiusMenuItem);

                    // Geocoding is offered only for simple geofences.
                    if (cs.ServiceLocation.GeofenceType == GeofenceType.Simple)
                    {
                        var geocodeMenuItem = new ContextMenuItem(
                            "GeocodeLocation",
                            Views.Resources.CanceledStopAnalyzerView.GeocodeLocationCaption, 
                            Views.Resources.CanceledStopAnalyzerView.GeocodeLocationTooltip, 
                            new DelegateCommandEx<ServiceableStop>(GeocodeExecute, Logger),
                            false, 
                            payloadItem);

                        payload.MenuItems.Add(geocodeMenuItem);
                    }
                }
            }
        }

        /// <summary>
        /// Also clears the base items. Entries depend only on the type of the first selected item
        /// and on the selection count.
        /// </summary>
        protected override void ExplorerEntityContextMenuOpeningEventHandler(ContextMenuOpeningPayload payload)
        {
            payload.MenuItems.Clear();

            if (payload.Items.Count > 0)
            {
                var payloadItem = payload.Items[0];

                // "View canceled stops" appears only when exactly one route is selected.
                if (payloadItem is Route r && payload.Items.Count == 1)
                {
                    var viewCanceledStopsMenuItem = new ContextMenuItem(
                        "ViewCanceledStops",
                        Views.Resources.CanceledStopAnalyzerView.ViewCanceledStopsCaption, 
                        Views.Resources.CanceledStopAnalyzerView.ViewCanceledStopsTooltip, 
                        new DelegateCommandEx<Route>(ViewCanceledStopsExecute, Logger),
                        false, 
                        payloadItem);

                    payload.MenuItems.Add(viewCanceledStopsMenuItem);
                }

                // Only the first item's type is checked, but the acknowledge commands receive the
                // whole payload.Items. For example, selecting three items whose first is a
                // ServiceableStop passes all three to the can-execute and execute methods.
                if (payloadItem is ServiceableStop stop)
                {
                    var acknowledgeStopsMenuItem = new ContextMenuItem(
                        "AcknowledgeStops",
                        Views.Resources.CanceledStopAnalyzerView.AcknowledgeCaption, 
                        Views.Resources.CanceledStopAnalyzerView.AcknowledgeTooltip, 
                        new DelegateCommandEx<IEnumerable<Stop>>(AcknowledgeCanceledStopsExecute, AcknowledgeCanceledStopsCanExecute, Logger),
                        false, 
                        payload.Items);

                    payload.MenuItems.Add(acknowledgeStopsMenuItem);
                    
                    var unacknowledgeStopsMenuItem = new ContextMenuItem(
                        "UnacknowledgeStops",
                        Views.Resources.CanceledStopAnalyzerView.UnacknowledgeCaption, 
                        Views.Resources.CanceledStopAnalyzerView.UnacknowledgeTooltip, 
                        new DelegateCommandEx<IEnumerable<Stop>>(UnacknowledgeCanceledStopsExecute, UnacknowledgeCanceledStopsCanExecute, Logger),
                        false, 
                        payload.Items);

                    payload.MenuItems.Add(unacknowledgeStopsMenuItem);

                    
                    // Per-stop actions require a single selection. With several stops selected
                    // only the acknowledge pair is shown.
                    if (payload.Items.Count == 1)
                    {
                        // Geofence editing is withheld for deleted locations, but zooming below is
                        // still offered for them.
                        if (!stop.ServiceLocation.IsDeleted)
                        {
                            DelegateCommandEx<ServiceableStop> command;
                            if (stop.ServiceLocation.GeofenceType == GeofenceType.Simple)
                                command = new DelegateCommandEx<ServiceableStop>(EditRadiusExecute, Logger);
                            else
                                command = new DelegateCommandEx<ServiceableStop>(EditPolygonExecute, Logger, false);

                            var editRadiusMenuItem = new ContextMenuItem(
                                "EditRadius",
                                Views.Resources.CanceledStopAnalyzerView.EditGeofenceCaption, 
                                Views.Resources.CanceledStopAnalyzerView.EditGeofenceTooltip,
                                command, 
                                false, 
                                payloadItem);

                            payload.MenuItems.Add(editRadiusMenuItem);

                            if (stop.ServiceLocation.GeofenceType == GeofenceType.Simple)
                            {
                                var geocodeMenuItem = new ContextMenuItem(
                                    "GeocodeLocation",
                                    Views.Resources.CanceledStopAnalyzerView.GeocodeLocationCaption,
                                    Views.Resources.CanceledStopAnalyzerView.GeocodeLocationTooltip,
                                    new DelegateCommandEx<ServiceableStop>(GeocodeExecute, Logger),
                                    false,
                                    payloadItem);

                                payload.MenuItems.Add(geocodeMenuItem);
                            }
                        }

                        // Added for any single stop, whether or not its location is deleted.
                        var zoomToStopMenuItem = new ContextMenuItem(
                            "ZoomToStop",
                            Views.Resources.CanceledStopAnalyzerView.ZoomToStopCaption, 
                            Views.Resources.CanceledStopAnalyzerView.ZoomToStopTooltip,
                            new DelegateCommandEx<ServiceableStop>(FitStopOnMapExecute, Logger),
                            false, 
                            payloadItem);

                        payload.MenuItems.Add(zoomToStopMenuItem);
                    }
                }
            }
        }
        #endregion

        #region CanceledStopsExplorerView Handlers
        /// <summary>
        /// Receives NodeOpened from the routes grid and calls from ViewCanceledStopsExecute. A null
        /// node only restores the generic stops caption and leaves the stops grid's displayed node
        /// as it was.
        /// </summary>
        private void RouteOpenedHandler(IDataTreeNode node)
        {
            if (node == null) // No route selected.
            {
                _stopsView.ViewModel.TitleOverride = Views.Resources.CanceledStopAnalyzerView.CanceledStopsCaption;
                return;
            }

            // Children are fetched synchronously when missing. The node is then looked up again by
            // its item so that the stops grid gets the node the store holds after retrieval.
            if (node.HasUnretrievedChildren)
            {
                ViewModel.DataStore.RetrieveChildren(node, false);
                node = ViewModel.DataStore.FindNodeForItem(node.Item);
            }

            var route = node.Item as Route;

            // The caption is set before DisplayedNode, so the stops grid shows the route-specific
            // title when it switches nodes.
            _stopsView.ViewModel.TitleOverride = string.Format(Views.Resources.CanceledStopAnalyzerView.CanceledStopsForRouteFormat, route.ToShortString());
            _stopsView.ViewModel.DisplayedNode = node;

            BringViewToFront(_stopsView);

            // The fit request is published on the local aggregator with a single-entity list, so
            // the map frames the whole route.
            var selected = new List<DomainEntity> { route };
            ViewModel.DataStore.LocalEventAggregator.GetEvent<RequestFitOnMapEvent>().Publish(selected);
        }

        /// <summary>
        /// Ignores null nodes and any item that is not a ServiceableStop. Otherwise it zooms the
        /// map to that stop.
        /// </summary>
        private void StopOpenedHandler(IDataTreeNode node)
        {
            if (node != null && node.Item is ServiceableStop)
            {
                FitStopOnMapExecute((node.Item as ServiceableStop));
            }
        }

        private void DataTreeUpdatedEventHandler(object o)
        {
            // Any tree update sends the routes grid back to the root. The stops grid is not
            // touched here.
            _routesView.ViewModel.DisplayedNode = ViewModel.DataStore.DataTreeRoot;
        }

        /// <summary>
        /// Reuses the opened-route path. If the route has no node in the store, this falls into the
        /// null branch and only resets the caption.
        /// </summary>
        private void ViewCanceledStopsExecute(Route route)
        {
            var node = ViewModel.DataStore.FindNodeForItem(route);
            RouteOpenedHandler(node);
        }
        #endregion

        #region Context Menu Handlers

        private void FitStopOnMapExecute(ServiceableStop stop)
        {
            // Fits the map to the stop's coordinate, converted to the spatial type the map view
            // model accepts.
            ViewModel.MapViewModel.Fit(stop.Coordinate.ToSpatial(), false, true);
        }

        private void GeocodeExecute(ServiceableStop canceledStop)
        {
            // The map view performs the geocoding on the stop's service location.
            _mapView.GeocodeLocation(canceledStop.ServiceLocation);
        }

        private void EditRadiusExecute(ServiceableStop canceledStop)
        {
            // Used only for simple geofences, as chosen in both context menu handlers.
            _mapView.EditServiceRadius(canceledStop.ServiceLocation);
        }

        /// <summary>
        /// Opens a separate editor region instead of editing on the map. Fresh edit view and editor
        /// view model instances are resolved and injected into the editor through named constructor
        /// overrides.
        /// </summary>
        private void EditPolygonExecute(ServiceableStop canceledStop)
        {
            var currentContentView = Container.Resolve<IServiceLocationGeocodeEditView>();
            var viewModel          = Container.Resolve<IServiceLocationGeocodeEditorViewModel>();
            var region             = Container.Resolve<EntityEditorView<ServiceLocation>>(new ParameterOverride("currentEntityView", currentContentView),
                                                                                          new ParameterOverride("viewModel", viewModel));

            // The editor opens in View mode.
            region.ViewModel.EditorMode = Presentation.Interfaces.EntityEditorMode.View;

            var selected = new ObservableCollection<ServiceLocation>() { canceledStop.ServiceLocation };
            // Populated with a one-element collection whose only entry is also passed as the
            // current item.
            region.ViewModel.Populate(selected, canceledStop.ServiceLocation);

            RegionTool.AddView(region);
        }

        private void AcknowledgeCanceledStopsExecute(IEnumerable<Stop> stops)
        {
            // The same service call serves both commands. The second argument is false here and
            // true in UnacknowledgeCanceledStopsExecute.
            _routeManipulationService.AcknowledgeCanceledStops(stops.ToList(), false);
        }

        private bool AcknowledgeCanceledStopsCanExecute(IEnumerable<Stop> stops)
        {
            // Enabled when at least one passed stop has CancelNeedsAttention set. An empty
            // selection yields false.
            return stops.Any(s => s.CancelNeedsAttention);
        }

        private void UnacknowledgeCanceledStopsExecute(IEnumerable<Stop> stops)
        {
            // Passes true as the second argument, the only difference from the acknowledge path.
            _routeManipulationService.AcknowledgeCanceledStops(stops.ToList(), true);
        }

        private bool UnacknowledgeCanceledStopsCanExecute(IEnumerable<Stop> stops)
        {
            // The mirror test: enabled when at least one stop has CancelNeedsAttention cleared. A
            // mixed selection enables both commands.
            return stops.Any(s => !s.CancelNeedsAttention);
        }
        #endregion
    }
}
