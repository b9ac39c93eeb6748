/*
 * Code-behind for a WPF depot map that resolves its view model from the service locator, wires
 * base-map events and reshapes map context menus for single depots or coordinates. A geocoding
 * depot layer is built up front but only placed on the map while the GeocodingModeActive
 * dependency property is true. That property is bound to the view model, and its change callback
 * switches layers, toolbar, opacity, selection mode and cursor together. In geocoding mode, map
 * clicks feed coordinates back to the view model, and picking any map tool cancels geocoding.
 * Loading populates depots and raises InitializationComplete once; the workspace and drag-drop
 * members mostly return fixed answers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using DevExpress.Xpf.Bars;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Perspectives;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Views;
using Fenrario.Base.Spatial;
using Fenrario.Apex.Client.WPF.Mapping.Controls;
using Fenrario.Apex.Client.WPF.Mapping.Enums;
using Fenrario.Apex.Client.WPF.Mapping.Events;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.MapTools;
using Fenrario.Apex.Client.WPF.Mapping.Overlays;
using Button = System.Windows.Controls.Button;
using DataFormat = System.Windows.DataFormat;
using DataFormats = System.Windows.DataFormats;
using MessageBox = System.Windows.MessageBox;
using Viewport = Fenrario.Base.Spatial.Viewport;
using Coordinate = Fenrario.Base.Spatial.Coordinate;
using ProjectResources = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources.ProjectResources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning
{
    /// <summary>
    /// Interaction logic for DepotMapView.xaml
    /// </summary>
    public partial class DepotMapView : IWorkspaceView, ICloseableView, IDragDropView, IFitOnMapView
    {
 


        #region Constructors

        /// <summary>
        /// The designer check lets the XAML designer render without resolving the view model or
        /// wiring any event handlers.
        /// </summary>
        public DepotMapView()
        {
            InitializeComponent();
            
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                // Assigning ViewModel sets DataContext, so it must come first: the layer's
                // ItemsSource reads ViewModel.GeocodingDepots, and the binding below resolves
                // against this view model.
                ViewModel = ServiceLocator.Current.GetInstance<DepotMapViewModel>();
                ViewModel.LocationColoringProgressUpdated += ViewModelXYDistanceColoringProgressUpdated;
                // The layer is created but not added to MapLayers; GeocodingModeActiveChanged adds
                // and removes it as the mode toggles.
                GeocodeDepotLayer = new TerritoryDepotLayer(true) { ItemsSource = ViewModel.GeocodingDepots, Name = "GeocodingDepotLayer" };
                BaseMapView.SetParentControlForLayer(GeocodeDepotLayer);
                BaseMapView.MapClicked += HandleBaseMapViewMapClicked;
                BaseMapView.MapContextMenuOpening += HandleMapContextMenuOpening;
                BaseMapView.MapToolChanged += HandleMapToolChanged;
                BaseMapView.FilterContextMenuEntities += HandleBaseMapViewFilterContextMenuEntities;
                Loaded += HandleDepotMapViewLoaded;
                // The property is registered without two-way metadata, so this binding is one-way
                // and the view model's flag drives the view.
                this.SetBinding(GeocodingModeActiveProperty, new Binding("GeocodingModeActive"));
                SelectItemCommand = new DelegateCommandEx(SelectItemExecute, _ => true, true);
                UnselectItemCommand = new DelegateCommandEx(UnselectItemExecute, _ => true, true);
                ViewModel.UseShortestPath = true;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Returns null if DataContext is ever something other than a DepotMapViewModel, and most
        /// members below dereference it without checking.
        /// </summary>
        public DepotMapViewModel ViewModel
        {
            get { return DataContext as DepotMapViewModel; }
            set { DataContext = value; }
        }

        /// <summary>
        /// Invoked at most once per set of subscribers, because HandleDepotMapViewLoaded clears the
        /// event right after raising it.
        /// </summary>
        public event System.Action InitializationComplete;

        /// <summary>
        /// Every change runs GeocodingModeActiveChanged, which applies or undoes all geocoding-mode
        /// UI state at once.
        /// </summary>
        public static DependencyProperty GeocodingModeActiveProperty = DependencyProperty.Register("GeocodingModeActive", typeof (bool), typeof (DepotMapView),
            new PropertyMetadata(GeocodingModeActiveChanged));

        public bool GeocodingModeActive
        {
            get { return (bool)GetValue(GeocodingModeActiveProperty); }
            set { SetValue(GeocodingModeActiveProperty, value); }
        }

        public ICommand SelectItemCommand { get; private set; }
        public ICommand UnselectItemCommand { get; private set; }
        #endregion

        #region Methods

        /// <summary>
        /// Left empty, so the parameter that BringToFront forwards here has no effect.
        /// </summary>
        public void Initialize(object parameter)
        {
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// The view model is disposed before the base map and the base view close.
        /// </summary>
        public override void Close()
        {
            ViewModel.Dispose();
            BaseMapView.Close();
            base.Close();
        }

        /// <summary>
        /// Replaces the item list with only its Depot entries, in their original order, so no other
        /// entity type gets entity menu entries.
        /// </summary>
        private void HandleBaseMapViewFilterContextMenuEntities(object sender, MapView.FilterContextMenuItems e)
        {
            // Only depots get context menu items.
            e.Items = e.Items.OfType<Depot>().Cast<object>().ToList();
        }

        /// <summary>
        /// No duplicate check here; the context menu only offers Select when the depot is not
        /// already in SelectedItems.
        /// </summary>
        private void SelectItemExecute(object param)
        {
            ViewModel.SelectedItems.Add(param);
        }

        private void UnselectItemExecute(object param)
        {
            ViewModel.SelectedItems.Remove(param);
        }

        /// <summary>
        /// When there are zero or several items, the menu is returned unchanged.
        /// </summary>
        private void HandleMapContextMenuOpening(ContextMenuOpeningPayload payload)
        {
            // only add context menu actions for a single item
            if (payload.Items.Count != 1)
            {
                return;
            }

            var depot = payload.Items[0] as Depot;

            if (depot != null)
            {
                var unassignmentCaption = ProjectResources.UnassignCaption;
                // The depot is the command parameter, so UnassignRecurringOrdersCommand acts on
                // exactly the right-clicked depot.
                var unassignItem = new ContextMenuItem("Unassign", unassignmentCaption, unassignmentCaption, ViewModel.UnassignRecurringOrdersCommand, false, depot);
                payload.MenuItems.Add(unassignItem);

                // An existing GeocodeLocations entry is swapped for a PermanentGeocode entry bound
                // to StartPermanentGeocodingCommand; only the first match is removed.
                var menuHasPermisnentGeocode = payload.MenuItems.OfType<ContextMenuItem>().Where(i => i.Identifier == "GeocodeLocations");
                if (menuHasPermisnentGeocode.Any())
                {
                    payload.MenuItems.Remove(menuHasPermisnentGeocode.First());
                }

                var permanentGeocodeCaption = Views.Resources.RouteManifestView.GeocodeCaption;
                var permanentGeocodeItem = new ContextMenuItem("PermanentGeocode", permanentGeocodeCaption, permanentGeocodeCaption,
                    ViewModel.StartPermanentGeocodingCommand, false, depot);
                payload.MenuItems.Add(permanentGeocodeItem);

                // Clone, replace and undelete actions are stripped from depot menus.
                payload.MenuItems.RemoveAll(mi => mi.Identifier == "CloneEntities");
                payload.MenuItems.RemoveAll(mi => mi.Identifier == "ReplaceEntities");
                payload.MenuItems.RemoveAll(mi => mi.Identifier == "UndeleteEntities");

                // The Select/Unselect toggle is added only to submenus; the top-level menu ends
                // here.
                if (!payload.IsSubMenu)
                {
                    return;
                }

                // This toggles on current membership: a depot already in SelectedItems gets
                // Unselect, otherwise it gets Select, and each command receives the depot.
                if (ViewModel.SelectedItems.Contains(depot))
                {
                    var unselectItem = new ContextMenuItem("UnselectItem", "Unselect",
                    "Unselect Item", UnselectItemCommand, true, depot);

                    payload.MenuItems.Add(unselectItem);
                }
                else
                {
                    var selectItem = new ContextMenuItem("SelectItem", "Select",
                    "Select Item", SelectItemCommand, true, depot);

                    payload.MenuItems.Add(selectItem);
                }
            }
            else
            {
                // A lone coordinate gets an AddDepot entry that passes the coordinate to
                // AddDepotCommand; any other item type adds nothing.
                if (payload.Items[0] is Coordinate)
                {
                    var coordinate = (Coordinate)payload.Items[0];

                    var action = new ContextMenuItem("AddDepot",
                        Planning.Resources.DepotMapView.AddDepotCaption, Planning.Resources.DepotMapView.AddDepotTooltip
                        , ViewModel.AddDepotCommand, false, coordinate);

                    payload.MenuItems.Add(action);
                }
            }
        }

        /// <summary>
        /// The recurring order layer's cached overlays and styles are cleared only when the base
        /// map is loaded and that layer exists, but the map is refreshed in every case so the new
        /// location colors get drawn.
        /// </summary>
        private void ViewModelXYDistanceColoringProgressUpdated(object sender, EventArgs e)
        {
            var recurringOrderLayer = this.MapLayers.Items.OfType<TerritoryDepotRecurringOrderLayer>().FirstOrDefault();
            if (BaseMapView.IsLoaded && recurringOrderLayer != null)
            {
                recurringOrderLayer.ClearCachedOverlaysAndStyles();
            }

            BaseMapView.Refresh();
        }

        /// <summary>
        /// Depots and depot selection are repopulated on every load.
        /// </summary>
        private void HandleDepotMapViewLoaded(object sender, RoutedEventArgs e)
        {
            ViewModel.PopulateDepots();
            ViewModel.InitializeDepotSelection();

            // in case depot / location selection changed
            // while the map view was not loaded
            if (!ViewModel.OrdersAndTerritoriesPopulated)
            {
                ViewModel.PopulateOrdersAndTerritories();
            }

            // Subscribers run once and are then dropped, so a later Loaded raises nothing unless
            // handlers are added again.
            if (InitializationComplete != null)
            {
                InitializationComplete();
                InitializationComplete = null;
            }
        }

        /// <summary>
        /// The layer list passed to SetLayers is the base map's current layers followed by this
        /// view's MapLayers items, rebuilt after the geocoding layer is added or removed.
        /// </summary>
        private static void GeocodingModeActiveChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            var mapView = o as DepotMapView;

            if (mapView != null)
            {
                if (mapView.GeocodingModeActive)
                {
                    if (!mapView.MapLayers.Items.Contains(mapView.GeocodeDepotLayer))
                    {
                        mapView.MapLayers.Items.Add(mapView.GeocodeDepotLayer);
                    }

                    var layers = mapView.BaseMapView.MapLayers.Cast<MapLayer>().ToList();
                    layers.AddRange(mapView.MapLayers.Items.Cast<MapLayer>());

                    mapView.BaseMapView.SetLayers(layers);
                    // Clearing the tool does not cancel geocoding, because HandleMapToolChanged
                    // only cancels for a non-null tool.
                    mapView.BaseMapView.MapTool = null;

                    // The Contains check keeps repeated activations from adding GeocodeEditor
                    // twice.
                    if (!mapView.GeocodeToolbar.ItemLinks.Contains(mapView.GeocodeEditor))
                    {
                        mapView.GeocodeToolbar.ItemLinks.Add(mapView.GeocodeEditor);
                    }

                    // Dimming the depot layer to 0.2 and the recurring orders to 0.3 lets the
                    // geocoding layer stand out; leaving the mode restores both to 1.
                    mapView.TerritoryDepotLayer.Opacity = .2;
                    mapView.RecurringOrderLayer.Opacity = .3;
                    mapView.BaseMapView.SelectionMode = MapSelectionMode.Geocode;
                    mapView.Cursor = CoreCursors.GeocodeCursor;
                }
                else
                {
                    // Clearing the toolbar removes every item link on it, not just GeocodeEditor.
                    mapView.GeocodeToolbar.ItemLinks.Clear();
                    mapView.TerritoryDepotLayer.Opacity = 1;
                    mapView.RecurringOrderLayer.Opacity = 1;
                    mapView.BaseMapView.SelectionMode = MapSelectionMode.SingleClick;
                    mapView.Cursor = null;

                    if (mapView.MapLayers.Items.Contains(mapView.GeocodeDepotLayer))
                    {
                        mapView.MapLayers.Items.Remove(mapView.GeocodeDepotLayer);
                    }

                    var layers = mapView.BaseMapView.MapLayers.Cast<MapLayer>().ToList();
                    layers.AddRange(mapView.MapLayers.Items.Cast<MapLayer>());

                    mapView.BaseMapView.SetLayers(layers);
                }
            }
        }

        /// <summary>
        /// Outside geocoding mode clicks are ignored here; inside it, the clicked coordinate
        /// becomes the depot's new geocoding position in the view model.
        /// </summary>
        private void HandleBaseMapViewMapClicked(object sender, MapClickedEventArgs e)
        {
            if (this.GeocodingModeActive)
            {
                this.ViewModel.UpdateGeocodingCoordinate(e.Coordinate);
            }
        }
        /// <summary>
        /// This reads the view model's flag rather than the dependency property; selecting any real
        /// tool during geocoding cancels it.
        /// </summary>
        private void HandleMapToolChanged(MapTool mapTool)
        {
            if (mapTool != null && this.ViewModel.GeocodingModeActive)
            {
                this.ViewModel.CancelGeocoding();
            }
        }

        #endregion

        #region Private Properties

        private TerritoryDepotLayer GeocodeDepotLayer { get; set; }

        #endregion

        #region IDragDropView implementation

        public bool CanDrag(Point dragPoint)
        {
            return false;
        }

        /// <summary>
        /// Only a drop whose data is an IEnumerable&lt;Route&gt; is accepted and shows the box
        /// indicator; any other data clears the indicator and is refused.
        /// </summary>
        public bool CanDrop(Point dropPoint, DropObject dropObject)
        {
            var availableToDrop = dropObject.DropData is IEnumerable<Route>;

            if (availableToDrop)
            {
                DropIndicatorTool.ShowBoxDropIndicator(this);

                return true;
            }

            DropIndicatorTool.ClearDragDropIndicator();
            return false;
        }

        public DropObject GetDragItem(Point dragPoint)
        {
            return null;
        }

        public void HandleDrop(Point dropPoint, DropObject dropObject)
        {
        }

        /// <summary>
        /// Clears whatever indicator CanDrop left when the drag leaves the view.
        /// </summary>
        public void DragExit()
        {
            DropIndicatorTool.ClearDragDropIndicator();
        }

        public void DragHover(Point dropPoint, DropObject dropObject)
        {
        }

        #endregion

        #region IWorkspaceView implementation

        /// <summary>
        /// Returns null rather than true or false.
        /// </summary>
        public bool? IsLocked
        {
            get { return null; }
        }

        public void OnActivate()
        {
        }

        public string ConfigurationData
        {
            get { return string.Empty; }
        }

        public WorkspaceViewPerspective Perspective { get; set; }

        public void DuplicateView()
        {
        }

        public bool AllowDuplication
        {
            get { return false; }
        }

        /// <summary>
        /// Matches any requested type this view derives from or implements, for example
        /// DepotMapView or IFitOnMapView; the parameter is not compared.
        /// </summary>
        public bool CompareViews(Type viewType, object parameter)
        {
            return viewType.IsAssignableFrom(GetType());
        }

        /// <summary>
        /// The empty default delegate lets BringToFront raise the event without a null check.
        /// </summary>
        public event EventHandler RequestBringToFront = delegate { };

        /// <summary>
        /// Listeners are told to bring the view forward before the parameter is passed to
        /// Initialize.
        /// </summary>
        public void BringToFront(object parameter)
        {
            RequestBringToFront(this, new EventArgs());
            Initialize(parameter);
        }

        #endregion

        #region IPlanningWorkspace implementation

        public bool InitiallyFloating { get; set; }
        public Size InitialFloatSize { get; set; }

        public bool AllowRestoreDefaultLayout
        {
            get { return false; }
        }

        public void RestoreDefaultLayout()
        {
        }

        public bool ExcludeFromPerspectives { get; set; }

        #endregion

        #region IDockableView implementation

        /// <summary>
        /// The title comes from ViewModel.TitleInfo, so it throws if ViewModel is null.
        /// </summary>
        public string Title
        {
            get { return ViewModel.TitleInfo.Title; }
        }

        #endregion
        

        #region IFitOnMapView implementation

        /// <summary>
        /// The explicit implementation forwards to UIElement.IsVisible.
        /// </summary>
        bool IFitOnMapView.IsVisible
        {
            get
            {
                return this.IsVisible;
            }
        }

        /// <summary>
        /// Fitting and the current viewport are both delegated to the view model.
        /// </summary>
        public void FitOnMap(IEnumerable<DomainEntity> items)
        {
            this.ViewModel.FitOnMap(items);
        }

        public Viewport CurrentViewport
        {
            get { return this.ViewModel.CurrentViewport; }
        }

        #endregion
    }
}
