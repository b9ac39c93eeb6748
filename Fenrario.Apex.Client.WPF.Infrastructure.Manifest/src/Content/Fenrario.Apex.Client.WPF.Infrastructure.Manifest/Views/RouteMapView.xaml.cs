using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Docking;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.DataConverters;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Mapping.Enums;
using Fenrario.Apex.Client.WPF.Mapping.Events;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.MapTools;
using Fenrario.Base.Spatial;
using Viewport = Fenrario.Base.Spatial.Viewport;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// This is the View class for a route map.
    /// </summary>
    public partial class RouteMapView : BaseView, IDragDropView, IFitOnMapView
    {
        #region Private Fields
        private readonly ICustomLogger _logger;
        private readonly IUnityContainer _container;
        private readonly IEventAggregator _eventAggregator;
        private readonly MapRouteSettings _mapRouteSettings;
        private EntityListView<Route> _scrollModeRouteListView;
        private GridExplorerDetailView<Route, Stop> _scrollModeStopListView;
        private readonly PickListView _pickListView;
        private ManifestPersistableSettings _manifestPersistableSettings;
        private Guid? _toolbarLayoutKey;
        private IRouteDataStore _dataStore;
        #endregion

        #region Public Properties
        /// <summary>
        /// The RouteMapViewModel for this RouteMapView.
        /// </summary>
        public RouteMapViewModel ViewModel
        {
            get { return DataContext as RouteMapViewModel; }
            set
            {
                var oldViewModel = DataContext as RouteMapViewModel;
                if (oldViewModel != null)
                {
                    // The handler is unhooked from the previous view model so a replaced view
                    // model no longer drives this view. The new value is dereferenced and must not
                    // be null.
                    oldViewModel.PropertyChanged -= ViewModelPropertyChangedHandler;
                }
                DataContext = value;
                value.PropertyChanged += ViewModelPropertyChangedHandler;
            }
        }

        /// <summary>
        /// Handles the ViewModel's property changed event.  We don't want to set these properties directly because of some binding timing 
        /// issues that we have encountered.  With bindings, we get problems with the map not drawing appropriately when ScrollModeActive changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ViewModelPropertyChangedHandler(object sender, PropertyChangedEventArgs e)
        {
            // These names must match the view model's property names exactly. A rename there
            // silently stops the layout, equipment and unassigned refreshes.
            if (e.PropertyName == "ScrollModeActive" || e.PropertyName == "ScrollModeConfiguration")
            {
                RefreshScrollModeLayout();
            }

            if (e.PropertyName == "ShowEquipment")
            {
                RefreshEquipmentLocations();
            }

            if (e.PropertyName == "ShowUnassigneds")
            {
                RefreshUnassigneds();
            }
        }

        /// <summary>
        /// A command object for toggling the display of unassigneds on the map.
        /// </summary>
        public ICommand ShowHideUnassignsCommand { get; private set; }

        /// <summary>
        /// A command object for toggling the display of equipment locations on the map.
        /// </summary>
        public ICommand ShowHideEquipmentCommand { get; private set; }

        /// <summary>
        /// A command object for toggling the display of service locations on the map.
        /// </summary>
        public ICommand ShowHideServiceLocationsCommand { get; private set; }

        /// <summary>
        /// A command object for opening the pick list.
        /// </summary>
        public ICommand OpenPickListCommand { get; private set; }

        /// <summary>
        /// The PickList view contained here.
        /// </summary>
        public PickListView PickListView
        {
            get { return _pickListView; }
        }

        /// <summary>
        /// The stop list view used by scroll mode.
        /// </summary>
        public GridExplorerDetailView<Route, Stop> ScrollModeStopListView { get { return _scrollModeStopListView; } }

        /// <summary>
        /// This is the guid used to persist / retrieve information about the toolbar state.
        /// Notably this is the visible state of buttons on the toolbar (through the ButtonToolbarLayout object).
        /// </summary>
        public Guid? ToolbarLayoutKey
        {
            get { return _toolbarLayoutKey; }
            set 
            { 
                // A null key, or one equal to the current key, is ignored, so the key can't be
                // cleared back to null. Switching keys reapplies the saved layout for the new key.
                // If that key has no saved layout, the purchasable buttons are stripped instead.
                // If it has an entry that is null, the bars are left as they are.
                if (_toolbarLayoutKey != value && value != null)
                {
                    _toolbarLayoutKey = value;
                    
                    if (_manifestPersistableSettings.ManifestViewSettings.MapToolbarLayouts.ContainsKey((Guid)value))
                    {
                        var toolbarLayout = _manifestPersistableSettings.ManifestViewSettings.MapToolbarLayouts[(Guid)value];
                        if (toolbarLayout != null)
                        {
                            ManifestMapView.BaseMapView.RestoreBarLayout(toolbarLayout);
                        }
                    }
                    else
                    {
                        ManifestMapView.BaseMapView.RemovePurchasableButtonsFromBars();
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// This event occurs when the PickList Closed button is pressed.
        /// </summary>
        public event EventHandler PickListVisibilityToggled;

        /// <summary>
        /// Reference to GeocodingModeActive Dependency Property
        /// </summary>
        public static DependencyProperty GeocodingModeActiveProperty = DependencyProperty.Register("GeocodingModeActive", typeof(Boolean), typeof(RouteMapView), new PropertyMetadata(GeocodingModeActiveChanged));
        
        /// <summary>
        /// Property to toggle geocoding mode.  Setting to true activates geocoding mode.
        /// </summary>
        public bool GeocodingModeActive
        {
            get { return (bool)this.GetValue(GeocodingModeActiveProperty); }
            set { SetValue(GeocodingModeActiveProperty, value); }
        }


        /// <summary>
        /// Gets or Sets the Route Data Store for this Route Map View.
        /// </summary>
        public IRouteDataStore DataStore 
        {
            get { return _dataStore; }
            set
            {
                // preserve the rDataStore on the Route Map View
                _dataStore = value;

                // and to its ViewModel
                ManifestMapView.ViewModel.DataStore = _dataStore;
            }       
        }
        
        /// <summary>
        /// This action will be called when a node is opened via directly selecting an item on the map.
        /// </summary>
        public Action<IDataTreeNode> NodeOpened { get; set; }

        /// <summary>
        /// Gets or sets the RouteLayer used to host the primary route in scroll mode.
        /// </summary>
        private RouteLayer ScrollModePrimaryRouteLayer { get; set; }

        /// <summary>
        /// Gets or sets the RouteLayer used to host the secondary routes in scroll mode.
        /// </summary>
        private RouteLayer ScrollModeSecondaryRouteLayer { get; set; }

        /// <summary>
        /// Gets or sets the EquipmentLocationLayer used to host the equipment on the map.
        /// </summary>
        private EquipmentLocationLayer EquipmentLayer { get; set; }

        private UnassignedLayer GeocodeUnassignedLayer { get; set; }
        
        private ServiceableStopLayer GeocodeStopLayer { get; set; }
 
        #region Private Methods
        /// <summary>
        /// Creates the route and stop list views used by scroll mode.
        /// </summary>
        private void InitializeScrollModeListViews()
        {
            // The grid is set to cell navigation with no selection, sorting, filter row or totals,
            // and a 200 pixel height cap.
            _scrollModeRouteListView = _container.Resolve<EntityListView<Route>>();
            _scrollModeRouteListView.ShowActionsBar = false;
            _scrollModeRouteListView.EntityGridControl.TableView.NavigationStyle = DevExpress.Xpf.Grid.GridViewNavigationStyle.Cell;
            _scrollModeRouteListView.EntityGridControl.MaxHeight = 200;
            _scrollModeRouteListView.EntityGridControl.ShowTotalSummary = false;
            _scrollModeRouteListView.EntityGridControl.ShowAutoFilterRow = false;
            _scrollModeRouteListView.EntityGridControl.TableView.ShowVerticalLines = false;
            _scrollModeRouteListView.EntityGridControl.TableView.AllowHorizontalScrollingVirtualization = false;
            _scrollModeRouteListView.EntityGridControl.TableView.AllowSorting = false;
            _scrollModeRouteListView.EntityGridControl.SelectionMode = DevExpress.Xpf.Grid.MultiSelectMode.None;

            ViewModel.ScrollModeRouteListViewModel = _scrollModeRouteListView.ViewModel;

            // The stop list view and its view model link are created once and reused on every
            // later scroll mode refresh. The route list view is resolved again on each call.
            if (_scrollModeStopListView == null)
            {
                _scrollModeStopListView = _container.Resolve<GridExplorerDetailView<Route, Stop>>();
                _scrollModeStopListView.ViewModel.CannedViewConfigurationArgs = null;

                ViewModel.ScrollModeStopListViewModel = _scrollModeStopListView.ViewModel;
            }
        }

        /// <summary>
        /// Toggles the visibility of unassigneds on the map.
        /// </summary>
        private void ShowHideUnassignsExecute()
        {
            // plan mode and review mode have different show / hide settings for unassigneds
            if (ViewModel.RouteDataStore.AllRouteSets.All(rs => rs.Type == RouteType.Dispatch))
            {
                // All() is true for an empty set of route sets, so with no route sets loaded this
                // toggles the routing flag, not the route planning one. Each payload carries only
                // the flag that changed.
                _mapRouteSettings.ShowUnassignedsinRouting = !_mapRouteSettings.ShowUnassignedsinRouting;
                
                // publish the MapOptionsChangedEvent
                _eventAggregator.GetEvent<MapOptionsChangedEvent>().Publish(new MapOptionsChangedEventPayload { ShowUnassignedsInRouting = _mapRouteSettings.ShowUnassignedsinRouting });
            }
            else
            {
                _mapRouteSettings.ShowUnassignedsinRoutePlanning = !_mapRouteSettings.ShowUnassignedsinRoutePlanning;

                // publish the MapOptionsChangedEvent
                _eventAggregator.GetEvent<MapOptionsChangedEvent>().Publish(new MapOptionsChangedEventPayload { ShowUnassignedsInRoutePlanning = _mapRouteSettings.ShowUnassignedsinRoutePlanning });
            }
        }

        /// <summary>
        /// Method to detect changes to MapTool on the MapView and update geocoding flag.
        /// </summary>
        /// <param name="mapTool">New MapTool (can be null)</param>
        private void HandleMapToolChanged(MapTool mapTool)
        {
            // Only selecting a real tool cancels geocoding. The null tool assigned when entering
            // geocoding or scroll mode must not, or geocoding would end as soon as it started.
            if (mapTool != null)
            {
                if (ViewModel.GeocodingModeActive)
                {
                    ViewModel.CancelGeocoding();
                }
            }
        }

        /// <summary>
        /// Toggles the visibility of equipment on the map.
        /// </summary>
        private void ShowHideEquipmentExecute()
        {
            // The setting is toggled first and then copied to the view model. Its PropertyChanged,
            // through ViewModelPropertyChangedHandler, is what adds or removes the layer.
            _mapRouteSettings.ShowEquipment = !_mapRouteSettings.ShowEquipment;
            ViewModel.ShowEquipment = _mapRouteSettings.ShowEquipment;
        }

        /// <summary>
        /// Toggles the visibility of service locations on the map.
        /// </summary>
        private void ShowHideServiceLocationsExecute()
        {
            _mapRouteSettings.ShowServiceLocations = !_mapRouteSettings.ShowServiceLocations;
            ViewModel.ShowServiceLocations = _mapRouteSettings.ShowServiceLocations;
        }

        /// <summary>
        /// Handles the loading of all action bar items into the map toolbar.
        /// </summary>
        private void AddToolbarItems()
        {
            var openPickListButton = TryFindResource("OpenPickListButton") as BarButtonItem;
            if (openPickListButton != null)
            {
                ManifestMapView.BaseMapView.AddBarItem(openPickListButton, 3);
            }

            var routeActionsToolbar = TryFindResource("RouteActionsToolbar") as RouteToolbar;
            if (routeActionsToolbar != null)
            {
                ManifestMapView.BaseMapView.AddBar(routeActionsToolbar);
            }

            var scrollModeBarButton = TryFindResource("ActivateScrollModeBarButton") as BarButtonItem;
            ManifestMapView.BaseMapView.AddBarItem(scrollModeBarButton, -1);
            
            // we want scroll mode bars to be visible when scroll mode is active and vice versa
            var scrollVisibilityBinding = new Binding
            {
                Path = new PropertyPath("ScrollModeActive"),
                Source = ViewModel,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
            };
            // Both bindings use the view model instance present when this runs. Assigning
            // ViewModel later does not retarget them, so ViewModel must be set before this is
            // called.
            var regularVisibilityBinding = new Binding
            {
                Path = new PropertyPath("ScrollModeActive"),
                Source = ViewModel,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                Converter = new BooleanToInvertedBooleanConverter()
            };
            this.ScrollModeRouteActionsToolbar.SetBinding(BarItemLinkHolderBase.VisibleProperty, scrollVisibilityBinding);
            this.ScrollModeNavigationBar.SetBinding(BarItemLinkHolderBase.VisibleProperty, scrollVisibilityBinding);
            this.EditScrollModeConfigurationBar.SetBinding(BarItemLinkHolderBase.VisibleProperty, scrollVisibilityBinding);
            // With the inverting converter, the regular route toolbar shows only outside scroll
            // mode, while the three scroll mode bars above show only inside it.
            routeActionsToolbar.SetBinding(BarItemLinkHolderBase.VisibleProperty, regularVisibilityBinding);

            ViewModel.RouteToolbarViewModel = routeActionsToolbar.ViewModel;
            ViewModel.ScrollModeRouteToolbarViewModel = this.ScrollModeRouteActionsToolbar.ViewModel;
        }

        /// <summary>
        /// Initialize the various command objects used by this view.
        /// </summary>
        private void InitializeCommands()
        {
            ShowHideUnassignsCommand = new DelegateCommandEx(ShowHideUnassignsExecute, _logger, false);
            ShowHideEquipmentCommand = new DelegateCommandEx(ShowHideEquipmentExecute, _logger, false);
            OpenPickListCommand = new DelegateCommandEx(OpenPickListExecute, _logger, false);
            ShowHideServiceLocationsCommand = new DelegateCommandEx(ShowHideServiceLocationsExecute, _logger, false);
        }
        #endregion

        #region Geocoding
        /// <summary>
        /// Handler for geocodingModeActiveProperty
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private static void GeocodingModeActiveChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            var routeView = o as RouteMapView;
            if (routeView != null)
            {
                // Base map layers stay first in the rebuilt list and route layers follow in
                // collection order, in both branches. The Contains checks keep repeated activation
                // from duplicating layers or the editor link.
                if (routeView.GeocodingModeActive)
                {
                    // Add geocoding layers to the RouteMapLayers and make sure they are visible in scroll mode.
                    if (!routeView.RouteMapLayers.Items.Contains(routeView.GeocodeUnassignedLayer))
                        routeView.RouteMapLayers.Items.Add(routeView.GeocodeUnassignedLayer);
                    if (!routeView.RouteMapLayers.Items.Contains(routeView.GeocodeStopLayer))
                        routeView.RouteMapLayers.Items.Add(routeView.GeocodeStopLayer);

                    // Now replace MapView layers and add the EditorLayers
                    var extendedlayers = routeView.ManifestMapView.BaseMapLayers.Items.Cast<MapLayer>().ToList();
                    // SetLayers gets a new list, so the map only sees the geocoding layers after
                    // this call, not when RouteMapLayers changes.
                    extendedlayers.AddRange(routeView.RouteMapLayers.Items.Cast<MapLayer>());
                    routeView.ManifestMapView.BaseMapView.SetLayers(extendedlayers);
                    
                    // Set selection mode to Select
                    routeView.ManifestMapView.BaseMapView.MapTool = null;

                    if (!routeView.GeocodeToolbar.ItemLinks.Contains(routeView.GeocodeEditor))
                    {
                        routeView.GeocodeToolbar.ItemLinks.Add(routeView.GeocodeEditor);
                    }

                    // Adjust layers opacity so it is obvious to user we are in a other mode
                    routeView.RouteLayer.Opacity = .3;
                    routeView.UnassignedLayer.Opacity = .3;

                    // disable editing
                    routeView.ManifestMapView.BaseMapView.SelectionMode = MapSelectionMode.Single;

                    // clear selection
                    routeView.ViewModel.SelectedItems.Clear();

                    // change cursor to pencil
                    routeView.Cursor = CoreCursors.GeocodeCursor;
                }
                else
                {
                    // turn off controls when exiting tool
                    routeView.GeocodeToolbar.ItemLinks.Clear();
                    // These opacities restore the 0.3 set on entry. Both values must change
                    // together so the layers look normal after geocoding.
                    routeView.RouteLayer.Opacity = 1;
                    routeView.UnassignedLayer.Opacity = 1;

                    // Restore Edit mode
                    routeView.ManifestMapView.BaseMapView.SelectionMode = MapSelectionMode.AddMove;
                    // A null cursor drops the geocode cursor so the inherited cursor applies
                    // again. AddMove is restored whatever the mode was before geocoding.
                    routeView.Cursor = null;

                    // Remove geocoding layers from the RouteMapLayers
                    if (routeView.RouteMapLayers.Items.Contains(routeView.GeocodeUnassignedLayer))
                        routeView.RouteMapLayers.Items.Remove(routeView.GeocodeUnassignedLayer);
                    // The geocoding layers are removed before the rebuild so SetLayers receives a
                    // list without them.
                    if (routeView.RouteMapLayers.Items.Contains(routeView.GeocodeStopLayer))
                        routeView.RouteMapLayers.Items.Remove(routeView.GeocodeStopLayer);

                    // Now replace MapView layers and remove the Editor Layers
                    var extendedlayers = routeView.ManifestMapView.BaseMapLayers.Items.Cast<MapLayer>().ToList();
                    extendedlayers.AddRange(routeView.RouteMapLayers.Items.Cast<MapLayer>());
                    routeView.ManifestMapView.BaseMapView.SetLayers(extendedlayers);
                }
            }
        }


        /// <summary>
        /// Clicks only update the geocoding coordinate while geocoding mode is on. Otherwise they
        /// are ignored here.
        /// </summary>
        private void BaseMapView_MapClicked(object sender, MapClickedEventArgs e)
        {
            if (GeocodingModeActive)
            {
                this.ViewModel.UpdateGeocodingCoordinate(e.Coordinate);
            }
        }
            
        #endregion Geocoding

        #region Scroll mode event handlers
        private void BaseMapView_PreviewMouseDoubleClickHandler(object sender, MouseButtonEventArgs e)
        {
            var itemsUnderClick = this.ManifestMapView.BaseMapView.GetMappablesAtScreenPoint(e.GetPosition(this.ManifestMapView));
            if (itemsUnderClick.Any())
            {
                // Only the first mappable under the cursor decides which branch runs. The
                // unassigned and depot branches then pass every item of that same type found under
                // the click.
                var routeUnderClick = itemsUnderClick.First();
                
                if (routeUnderClick is Route)
                {
                    e.Handled = true;
                    Route route = routeUnderClick as Route;
                    bool altIsDown = Keyboard.IsKeyDown(Key.LeftAlt) || Keyboard.IsKeyDown(Key.RightAlt);

                    // Alt in scroll mode makes the clicked route primary using its index in
                    // ViewModel.Routes. IndexOf gives -1 if the route is not in that list.
                    // Otherwise the node opens only when NodeOpened has a handler.
                    if (this.ViewModel.ScrollModeActive && altIsDown)
                    {
                        // If in scroll mode, set this route as the first one.
                        this.ViewModel.ScrollModePrimaryRoutePosition = this.ViewModel.Routes.IndexOf(route);
                    }
                    else if (NodeOpened != null)
                    {
                        // If not in scroll mode or the Alt key is not pressed, open the node in the summary view with a navigation event.
                        var nodeToOpen = this.ViewModel.RouteDataStore.FindNodeForItem(route);
                        NodeOpened(nodeToOpen);
                    }
                }
                else if (routeUnderClick is ServiceableStop || routeUnderClick is MidRouteDepotStop || routeUnderClick is LayoverStop)
                {
                    e.Handled = true;
                    var nodeToOpen = this.ViewModel.RouteDataStore.FindNodeForItem(routeUnderClick as DomainEntity);
                    if (NodeOpened != null)
                    {
                        NodeOpened(nodeToOpen);
                    }
                }
                else if (routeUnderClick is UnassignedOrderGroup)
                {
                    var editActions = _container.Resolve<IAggregateRootEntityActions<UnassignedOrderGroup>>();
                    // All unassigned order groups under the click are edited together, not only
                    // the first one.
                    editActions.InitializeCommands(itemsUnderClick.Where(i => i is UnassignedOrderGroup).Cast<UnassignedOrderGroup>().ToList());
                    editActions.EditEntitiesCommand.Execute(null);
                }
                else if (routeUnderClick is Depot)
                {
                    var editActions = _container.Resolve<IAggregateRootEntityActions<Depot>>();
                    editActions.InitializeCommands(itemsUnderClick.Where(i => i is Depot).Cast<Depot>().ToList());
                    editActions.EditEntitiesCommand.Execute(null);
                }
            }
        }

        /// <summary>
        /// Adjusts the layout of this RouteMapView based on the value of ScrollModeActive.
        /// </summary>
        private void RefreshScrollModeLayout()
        {
            if (ViewModel.ScrollModeActive)
            {
                // The secondary layer is added before the primary one, so the primary comes later
                // in the layer list passed to SetLayers. The Contains checks keep repeated
                // refreshes from adding either layer twice.
                if (!RouteMapLayers.Items.Contains(ScrollModeSecondaryRouteLayer))
                {
                    RouteMapLayers.Items.Add(ScrollModeSecondaryRouteLayer);
                }
                if (!RouteMapLayers.Items.Contains(ScrollModePrimaryRouteLayer))
                {
                    RouteMapLayers.Items.Add(ScrollModePrimaryRouteLayer);
                }
                RefreshMapLayersWithScrollModeLayers();

                InitializeScrollModeListViews();

                // Setting MapTool to null does not cancel geocoding, because HandleMapToolChanged
                // only reacts to a non-null tool.
                this.ManifestMapView.BaseMapView.MapTool = null;
                RouteLayer.Visible = false;

                // Check to see if the user has configued the camera layout to not show secondary routes.
                // If the layout type the user configured has map as one of the components, we actually want to 
                // change the visible property of the layers instead of removing them from the RouteMapLayers collection.
                if (ViewModel.ScrollModeConfiguration.HideSecondaryRoutesOnMap)
                {
                    ScrollModeSecondaryRouteLayer.Visible = false;
                }
                else
                {
                    ScrollModeSecondaryRouteLayer.Visible = true;
                }
            }
            else
            {
                RouteMapLayers.Items.Remove(ScrollModeSecondaryRouteLayer);
                RouteMapLayers.Items.Remove(ScrollModePrimaryRouteLayer);
                RefreshMapLayersWithScrollModeLayers();

                RouteLayer.Visible = true;
            }

            // Since the user could change the scroll mode configuration layout type without first exiting scroll mode, 
            // we need to ensure all components are hidden before those that need to be shown are shown to avoid having
            // component parts shown which shouldn't be.
            LeftRoutePanel.Visibility = Visibility.Collapsed;
            // All eight panels are collapsed and emptied on every refresh, including when scroll
            // mode is being turned off. This is what removes the scroll mode lists when leaving,
            // and what keeps the old layout's panels from surviving a layout change.
            LeftRoutePlaceholder.Content = null;

            LeftStopListPanel.Visibility = Visibility.Collapsed;
            LeftStopListPlaceholder.Content = null;

            TopRoutePanel.Visibility = Visibility.Collapsed;
            TopRoutePlaceholder.Content = null;

            TopStopListPanel.Visibility = Visibility.Collapsed;
            TopStopListPlaceholder.Content = null;

            BottomRoutePanel.Visibility = Visibility.Collapsed;
            BottomRoutePlaceholder.Content = null;

            BottomStopListPanel.Visibility = Visibility.Collapsed;
            BottomStopListPlaceholder.Content = null;

            RightRoutePanel.Visibility = Visibility.Collapsed;
            RightRoutePlaceholder.Content = null;

            RightStopListPanel.Visibility = Visibility.Collapsed;
            RightStopListPlaceholder.Content = null;

            if (ViewModel.ScrollModeActive)
            {
                // Ensure we don't end up with any terrible crashes!
                double mapPanelWidthGridLengthValue = ViewModel.ScrollModeConfiguration.MapPanelWidthGridLengthRatio;
                // A zero ratio is replaced by 1 so the star length is never zero. For example, a
                // saved map height of 2 and a list height of 0 become 2* and 1*, so the map gets
                // two thirds of the height. Only exact zero is replaced; other values go straight
                // into GridLength.
                if (mapPanelWidthGridLengthValue == 0) mapPanelWidthGridLengthValue = 1;
                double mapPanelHeightGridLengthValue = ViewModel.ScrollModeConfiguration.MapPanelHeightGridLengthRatio;
                if (mapPanelHeightGridLengthValue == 0) mapPanelHeightGridLengthValue = 1;

                double listPanelWidthGridLengthValue = ViewModel.ScrollModeConfiguration.ListPanelWidthGridLengthRatio;
                if (listPanelWidthGridLengthValue == 0) listPanelWidthGridLengthValue = 1;
                double listPanelHeightGridLengthValue = ViewModel.ScrollModeConfiguration.ListPanelHeightGridLengthRatio;
                if (listPanelHeightGridLengthValue == 0) listPanelHeightGridLengthValue = 1;

                GridLength fullPercentGridLength = new GridLength(1, GridUnitType.Star);
                GridLength mapPanelWidthGridLength = new GridLength(mapPanelWidthGridLengthValue, GridUnitType.Star);
                GridLength mapPanelHeightGridLength = new GridLength(mapPanelHeightGridLengthValue, GridUnitType.Star);
                GridLength listPanelWidthGridLength = new GridLength(listPanelWidthGridLengthValue, GridUnitType.Star);
                GridLength listPanelHeightGridLength = new GridLength(listPanelHeightGridLengthValue, GridUnitType.Star);

                // A layout type not listed here leaves every route and stop panel collapsed by the
                // reset above, and MapPanel keeps whatever sizes it had.
                switch (ViewModel.ScrollModeConfiguration.ScrollModeLayoutType)
                {
                    case MapScrollModeLayoutType.VerticalRouteMapStops:
                        TopRoutePanel.Visibility = Visibility.Visible;
                        TopRoutePlaceholder.Content = _scrollModeRouteListView;
                        
                        MapPanel.ItemHeight = mapPanelHeightGridLength;
                        MapPanel.ItemWidth = fullPercentGridLength;

                        BottomStopListPanel.Visibility = Visibility.Visible;
                        BottomStopListPanel.ItemHeight = listPanelHeightGridLength;
                        BottomStopListPanel.ItemWidth = fullPercentGridLength;
                        BottomStopListPlaceholder.Content = _scrollModeStopListView;
                        break;
                    case MapScrollModeLayoutType.VerticalMapRouteStops:
                        MapPanel.ItemHeight = mapPanelHeightGridLength;
                        MapPanel.ItemWidth = fullPercentGridLength;

                        BottomRoutePanel.Visibility = Visibility.Visible;
                        BottomRoutePlaceholder.Content = _scrollModeRouteListView;

                        BottomStopListPanel.Visibility = Visibility.Visible;
                        BottomStopListPanel.ItemHeight = listPanelHeightGridLength;
                        BottomStopListPanel.ItemWidth = fullPercentGridLength;
                        BottomStopListPlaceholder.Content = _scrollModeStopListView;
                        break;
                    case MapScrollModeLayoutType.VerticalRouteStopsMap:
                        TopRoutePanel.Visibility = Visibility.Visible;
                        TopRoutePlaceholder.Content = _scrollModeRouteListView;

                        TopStopListPanel.Visibility = Visibility.Visible;
                        TopStopListPanel.ItemHeight = listPanelHeightGridLength;
                        TopStopListPanel.ItemWidth = fullPercentGridLength;
                        TopStopListPlaceholder.Content = _scrollModeStopListView;

                        MapPanel.ItemHeight = mapPanelHeightGridLength;
                        MapPanel.ItemWidth = fullPercentGridLength;
                        break;
                    case MapScrollModeLayoutType.RouteStopsOnLeftMapOnRight:
                        LeftRoutePanel.Visibility = Visibility.Visible;
                        LeftRoutePlaceholder.Content = _scrollModeRouteListView;

                        LeftStopListPanel.Visibility = Visibility.Visible;
                        LeftStopListPlaceholder.Content = _scrollModeStopListView;

                        MapPanel.ItemHeight = fullPercentGridLength;
                        MapPanel.ItemWidth = fullPercentGridLength;

                        // In side-by-side layouts the map's share of the width sits on
                        // CenterVerticalLayoutGroup, and MapPanel fills it at 1* both ways.
                        CenterVerticalLayoutGroup.ItemWidth = mapPanelWidthGridLength;

                        LeftVerticalLayoutGroup.ItemHeight = fullPercentGridLength;
                        LeftVerticalLayoutGroup.ItemWidth = listPanelWidthGridLength;
                        break;
                    case MapScrollModeLayoutType.MapOnLeftRouteStopsOnRight:
                        RightRoutePanel.Visibility = Visibility.Visible;
                        RightRoutePlaceholder.Content = _scrollModeRouteListView;

                        RightStopListPanel.Visibility = Visibility.Visible;
                        RightStopListPlaceholder.Content = _scrollModeStopListView;

                        MapPanel.ItemHeight = fullPercentGridLength;
                        MapPanel.ItemWidth = fullPercentGridLength;

                        CenterVerticalLayoutGroup.ItemWidth = mapPanelWidthGridLength;

                        RightVerticalLayoutGroup.ItemHeight = fullPercentGridLength;
                        RightVerticalLayoutGroup.ItemWidth = listPanelWidthGridLength;
                        break;
                }
            }
        }

        /// <summary>
        /// Refreshes the display of equipment locations on the map.
        /// </summary>
        private void RefreshEquipmentLocations()
        {
            // The Contains checks make repeated notifications with the same value harmless.
            if (ViewModel.ShowEquipment == true)
            {
                if (!RouteMapLayers.Items.Contains(EquipmentLayer))
                {
                    RouteMapLayers.Items.Add(EquipmentLayer);
                }
                RefreshMapLayersWithScrollModeLayers();
            }
            else
            {
                if (RouteMapLayers.Items.Contains(EquipmentLayer))
                {
                    RouteMapLayers.Items.Remove(EquipmentLayer);
                }
                RefreshMapLayersWithScrollModeLayers();
            }
            // Refresh runs after SetLayers so the redraw uses the updated layer list.
            this.ManifestMapView.BaseMapView.Refresh();
        }

        /// <summary>
        /// Refreshes the display of unassigneds on the map.
        /// </summary>
        private void RefreshUnassigneds()
        {
            if (ViewModel.ShowUnassigneds)
            {
                if (!RouteMapLayers.Items.Contains(UnassignedLayer))
                {
                    RouteMapLayers.Items.Add(UnassignedLayer);
                }
                RefreshMapLayersWithScrollModeLayers();
            }
            else
            {
                if (RouteMapLayers.Items.Contains(UnassignedLayer))
                {
                    RouteMapLayers.Items.Remove(UnassignedLayer);
                }
                RefreshMapLayersWithScrollModeLayers();
            }
            this.ManifestMapView.BaseMapView.Refresh();
        }

        /// <summary>
        /// Ensures the scroll mode layers are drawn in the correct order.
        /// </summary>
        private void RefreshMapLayersWithScrollModeLayers()
        {
            // The map's layers are always the base layers followed by RouteMapLayers. Every change
            // to RouteMapLayers must be followed by this call before the map shows it.
            var extendedlayers = this.ManifestMapView.BaseMapLayers.Items.Cast<MapLayer>().ToList();
            extendedlayers.AddRange(RouteMapLayers.Items.Cast<MapLayer>());
            this.ManifestMapView.BaseMapView.SetLayers(extendedlayers);
        }

        /// <summary>
        /// Saves the scroll mode panel grid length ratios when the map view is resized.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnManifestMapViewSizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (this.ViewModel.ScrollModeActive)
            {
                MapScrollModeLayoutType scrollModeLayout = this.ViewModel.ScrollModeConfiguration.ScrollModeLayoutType;
                if (e.HeightChanged)
                {
                    // These writes keep the user's splitter sizes so the next
                    // RefreshScrollModeLayout rebuilds the same proportions. In the left and right
                    // layouts MapPanel is set to 1* high, so a height change there stores 1.
                    this.ViewModel.ScrollModeConfiguration.MapPanelHeightGridLengthRatio = MapPanel.ItemHeight.Value;
                    switch (scrollModeLayout)
                    {
                        case MapScrollModeLayoutType.VerticalRouteStopsMap:
                            this.ViewModel.ScrollModeConfiguration.ListPanelHeightGridLengthRatio = TopStopListPanel.ItemHeight.Value;
                            break;
                        case MapScrollModeLayoutType.VerticalRouteMapStops:
                        case MapScrollModeLayoutType.VerticalMapRouteStops:
                            this.ViewModel.ScrollModeConfiguration.ListPanelHeightGridLengthRatio = BottomStopListPanel.ItemHeight.Value;
                            break;
                    }
                }
                if (e.WidthChanged)
                {
                    // CenterVerticalLayoutGroup width is stored on any width change. The list
                    // width is stored only for the two side-by-side layouts, the only ones that
                    // set it.
                    this.ViewModel.ScrollModeConfiguration.MapPanelWidthGridLengthRatio = CenterVerticalLayoutGroup.ItemWidth.Value;
                    switch (scrollModeLayout)
                    {
                        case MapScrollModeLayoutType.RouteStopsOnLeftMapOnRight:
                            this.ViewModel.ScrollModeConfiguration.ListPanelWidthGridLengthRatio = LeftVerticalLayoutGroup.ItemWidth.Value;
                            break;
                        case MapScrollModeLayoutType.MapOnLeftRouteStopsOnRight:
                            this.ViewModel.ScrollModeConfiguration.ListPanelWidthGridLengthRatio = RightVerticalLayoutGroup.ItemWidth.Value;
                            break;
                    }
                }
            }
        }
        #endregion

        #region Pick List event handlers
        /// <summary>
        /// This executes when the OpenPickListCommand is invoked.
        /// </summary>
        private void OpenPickListExecute()
        {
            if (PickListVisibilityToggled != null)
            {
                // Raising this event only notifies subscribers. The panel itself changes in
                // PickListVisibilityToggledHandler.
                PickListVisibilityToggled(this, new EventArgs());
            }
        }

        /// <summary>
        /// Event handler when the PickList View is toggled open or closed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PickListVisibilityToggledHandler(object sender, EventArgs e)
        {
            // The panel's current visibility decides the direction, so each toggle flips it. The
            // persisted flag is kept in step so the state can be restored later.
            if (PickListPanel.Visibility == Visibility.Collapsed)
            {
                _manifestPersistableSettings.RouteMapViewSettings.PickListViewIsVisible = true;
                ShowPickListView();
                // Recentering on the viewport held before the resize keeps the same area in view
                // after the map's width changes.
                this.ViewModel.CenterOn(this.ViewModel.CurrentViewport);
            }
            else
            {
                _manifestPersistableSettings.RouteMapViewSettings.PickListViewIsVisible = false;
                HidePickListView();
                this.ViewModel.CenterOn(this.ViewModel.CurrentViewport);
            }
        }

        /// <summary>
        /// Unhides the pick list view.
        /// </summary>
        private void ShowPickListView()
        {
            var fullPercentGridLength = new GridLength(1, GridUnitType.Star);

            PickListPanel.Visibility = Visibility.Visible;
            PickListPanel.Content = _pickListView;

            PickListPanel.ItemHeight = fullPercentGridLength;
            MapPanel.ItemHeight = fullPercentGridLength;

            // The stored widths are used as star ratios. For example, 1 and 3 give the pick list a
            // quarter of the width and the map three quarters.
            PickListLayoutGroup.ItemWidth = new GridLength(_manifestPersistableSettings.RouteMapViewSettings.PickListLayoutGroupItemWidth, GridUnitType.Star);
            MapPanelLayoutGroup.ItemWidth = new GridLength(_manifestPersistableSettings.RouteMapViewSettings.MapyLayoutGroupItemWidth, GridUnitType.Star);
        }

        /// <summary>
        /// Hides the pick list view.
        /// </summary>
        private void HidePickListView()
        {
            var fullPercentGridLength = new GridLength(1, GridUnitType.Star);

            // Both widths are saved before the panel collapses, because ShowPickListView rebuilds
            // the split from these stored values.
            _manifestPersistableSettings.RouteMapViewSettings.MapyLayoutGroupItemWidth = MapPanelLayoutGroup.ItemWidth.Value;

            _manifestPersistableSettings.RouteMapViewSettings.PickListLayoutGroupItemWidth = PickListLayoutGroup.ItemWidth.Value;

            PickListPanel.Visibility = Visibility.Collapsed;
            PickListPanel.Content = null;
            MapPanel.ItemHeight = fullPercentGridLength;
            MapPanel.ItemWidth = fullPercentGridLength;
        }
        #endregion

        /// <summary>
        /// Handles RouteMapView Loaded event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RouteMapView_Loaded(object sender, RoutedEventArgs e)
        {
            // Remove the default toolbar actions from the map toolbar.
            var defaultToolbar = TryFindResource("RouteActionsToolbar") as RouteToolbar;
            if (defaultToolbar != null)
            {
                // The default buttons of the route toolbar are removed from the base map bars,
                // since AddToolbarItems adds that toolbar as its own bar.
                foreach (var buttonName in defaultToolbar.GetDefaultButtonNames())
                {
                    this.ManifestMapView.BaseMapView.RemoveBarItem(buttonName);
                }
            }

            // Saved pick list settings are restored only if the pick list is already visible at
            // load.
            if (this._pickListView.IsVisible)
            {
                this._pickListView.RestoreSettings();
            }

            // if there is a RouteDataStore, register the pick list with the selected item manager
            this.ViewModel.DataStore?.SelectionManager.Register(this._pickListView.ViewModel);
        }

        #region IDragDropView
        /// <summary>
        /// Determines whether an item can be dragged from the given point.
        /// </summary>
        public bool CanDrag(Point dragPoint)
        {
            return this.ManifestMapView.CanDrag(dragPoint);
        }

        /// <summary>
        /// Determines whether the drop object can be dropped at the given point.
        /// </summary>
        public bool CanDrop(Point dropPoint, DropObject dropObject)
        {
            return this.ManifestMapView.CanDrop(dropPoint, dropObject);
        }

        /// <summary>
        /// Gets the item to drag from the given point.
        /// </summary>
        public DropObject GetDragItem(Point dragPoint)
        {
            return this.ManifestMapView.GetDragItem(dragPoint);
        }

        /// <summary>
        /// Handles a drop at the given point.
        /// </summary>
        public void HandleDrop(Point dropPoint, DropObject dropObject)
        {
            this.ManifestMapView.HandleDrop(dropPoint, dropObject);
        }

        /// <summary>
        /// Handles the drag leaving this view.
        /// </summary>
        public void DragExit()
        {
            this.ManifestMapView.DragExit();
        }

        /// <summary>
        /// Handles a drag hovering over the given point.
        /// </summary>
        public void DragHover(Point dropPoint, DropObject dropObject)
        {
            this.ManifestMapView.DragHover(dropPoint, dropObject);
        }
        #endregion

        #region IFitOnMapView
        /// <summary>
        /// The title of this view.
        /// </summary>
        public string Title
        {
            get { return ViewModel.TitleInfo.Title; }
        }

        /// <summary>
        /// This is an explicit interface member forwarding the element's own IsVisible, so it
        /// follows the view's real visibility.
        /// </summary>
        bool IFitOnMapView.IsVisible
        {
            get { return IsVisible; }
        }

        /// <summary>
        /// Fits the given items on the map.
        /// </summary>
        /// <param name="items"></param>
        public void FitOnMap(IEnumerable<DomainEntity> items)
        {
            ViewModel.FitOnMap(items);
        }

        /// <summary>
        /// The current viewport of the map.
        /// </summary>
        public Viewport CurrentViewport
        {
            get { return ViewModel.CurrentViewport; }
        }
        #endregion
    }
}
