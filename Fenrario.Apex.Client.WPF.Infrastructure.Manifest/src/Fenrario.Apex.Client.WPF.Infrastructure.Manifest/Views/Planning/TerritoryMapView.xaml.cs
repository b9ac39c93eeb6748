/*
 * Hosts the territory planning map: it builds the map's layer list, switches between territory,
 * strategic planning and territory overview displays, and lets the user pick which days and weeks
 * of routes are plotted. The view model is resolved in the constructor and becomes the
 * DataContext. Its three events (day/week selection changed, view type changed, session weeks
 * ready) drive restyling here. Day and week buttons register themselves through their Initialized
 * handlers into _dayOfWeekButtons and _weekButtons. The click, label and drop handlers later read
 * those collections. A bound GeocodingModeActive property adds or removes three geocoding layers
 * and dims the other layers. Double-clicks on map items open tree nodes or editors, and
 * drag-and-drop calls are forwarded to ManifestMapView.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Editors.Helpers;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Enums;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Mapping.Enums;
using Fenrario.Apex.Client.WPF.Mapping.Events;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.MapTools;
using Color = Fenrario.Apex.Client.Common.Core.Models.Color;
using DayOfWeek = System.DayOfWeek;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning
{
    /// <summary>
    /// Interaction logic for TerritoryMapView.xaml
    /// </summary>
    public partial class TerritoryMapView : BaseView
    {
        #region [ Fields ]

        /// <summary>
        /// Resolved from the service locator and named after the runtime type of this view. It is
        /// handed to every DelegateCommandEx and also records failures while week buttons are being
        /// registered.
        /// </summary>
        private readonly ICustomLogger _logger;

        /// <summary>
        /// Unity container used in the constructor for settings, the view model and the event
        /// aggregator. Later it resolves depot entity actions and the speed editor view on demand.
        /// </summary>
        private readonly IUnityContainer _container;

        /// <summary>
        /// Kept after construction so Close can unsubscribe the same two handlers the constructor
        /// subscribed.
        /// </summary>
        private readonly IEventAggregator _eventAggregator;

        /// <summary>
        /// Route settings of the strategic planning set. Week button styling reads ColorRoutesBy,
        /// ColorStopsBy and GetWeekColor from it to decide between per-week colors and the view
        /// model's default week brush.
        /// </summary>
        private readonly MapRouteSettings _mapRouteSettings;

        /// <summary>
        /// Holds MapToolbarLayouts, keyed by ToolbarLayoutKey. The key setter reads it and Close
        /// writes the current bar layout back. It is assigned in the constructor, and the setter
        /// dereferences it, so the key cannot be set before construction finishes.
        /// </summary>
        private ManifestPersistableSettings _manifestPersistableSettings;

        /// <summary>
        /// Backing field for ToolbarLayoutKey; it stays null until a non-null key is assigned, and
        /// in that case Close saves no layout.
        /// </summary>
        private Guid? _toolbarLayoutKey;

        /// <summary>
        /// Day buttons keyed by the day that UpdateDayButtonStyle derives from the button name. A
        /// button re-initialized for the same day replaces the earlier one. Drop targeting and day
        /// restyling look buttons up here.
        /// </summary>
        private Dictionary<DayOfWeek, Button> _dayOfWeekButtons;

        /// <summary>
        /// Week buttons ordered by list position. The button whose content is "n" is inserted at
        /// position n - 1, so position 0 holds week "1". Hit-testing, styling and WeeksToShowRoutes
        /// all use these zero-based positions.
        /// </summary>
        private List<Button> _weekButtons;

        /// <summary>
        /// Map background saved when the overview display replaces it with black. It is put back
        /// when the Territory or StrategicPlanning display sees a black background.
        /// </summary>
        private SolidColorBrush _mapBackground;

        #endregion

        #region [ DependencyProperties ]

        /// <summary>
        /// Bound in the constructor to the view model's GeocodingModeActive, so a change in the
        /// view model runs GeocodingModeActiveChanged on this view.
        /// </summary>
        public static DependencyProperty GeocodingModeActiveProperty = DependencyProperty.Register("GeocodingModeActive", typeof (bool), typeof (TerritoryMapView), new PropertyMetadata(GeocodingModeActiveChanged));

        /// <summary>
        /// Turning the mode on adds the three geocoding layers and clears the active map tool. It
        /// also shows the geocode editor, dims four layers to 0.3 and switches the map to zoom
        /// selection. Turning it off reverses each step. Both branches end by pushing the rebuilt
        /// layer list to the map.
        /// </summary>
        private static void GeocodingModeActiveChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            TerritoryMapView window = o as TerritoryMapView;

            if(window != null)
            {
                if(window.GeocodingModeActive)
                {
                    // Each Contains check keeps a geocoding layer from being added to
                    // TerritoryMapLayers a second time.
                    if(!window.TerritoryMapLayers.Items.Contains(window.UnassignedGeocodeRecurringOrdersLayer))
                    {
                        window.TerritoryMapLayers.Items.Add(window.UnassignedGeocodeRecurringOrdersLayer);
                    }

                    if(!window.TerritoryMapLayers.Items.Contains(window.AssignedGeocodeRecurringOrdersLayer))
                    {
                        window.TerritoryMapLayers.Items.Add(window.AssignedGeocodeRecurringOrdersLayer);
                    }

                    if(!window.TerritoryMapLayers.Items.Contains(window.GeocodeStopLayer))
                    {
                        window.TerritoryMapLayers.Items.Add(window.GeocodeStopLayer);
                    }

                    // The map's layers are set from the base layers followed by the territory
                    // layers. This copies the whole list again, so the change to
                    // TerritoryMapLayers above reaches the map.
                    List<MapLayer> mapLayers = window.ManifestMapView.BaseMapLayers.Items.Cast<MapLayer>().ToList();

                    mapLayers.AddRange(window.TerritoryMapLayers.Items.Cast<MapLayer>());

                    window.ManifestMapView.BaseMapView.SetLayers(mapLayers);

                    // Clearing the tool does not trigger a geocoding cancel, because
                    // HandleMapToolChanged only cancels when the new tool is non-null.
                    window.ManifestMapView.BaseMapView.MapTool = null;

                    if(!window.GeocodeToolbar.ItemLinks.Contains(window.GeocodeEditor))
                    {
                        window.GeocodeToolbar.ItemLinks.Add(window.GeocodeEditor);
                    }

                    // Route, unassigned, unrouted and territory layers drop to 30% opacity while
                    // the geocoding layers keep their own settings.
                    window.RouteLayer.Opacity = 0.3;

                    window.UnassignedRecurringOrderLayer.Opacity = 0.3;

                    window.UnroutedRecurringOrderLayer.Opacity = 0.3;

                    window.TerritoryLayer.Opacity = 0.3;

                    // In zoom selection mode a plain click reaches BaseMapView_MapClicked, which
                    // hands the coordinate to UpdateGeocodingCoordinate while the mode is on.
                    window.ManifestMapView.BaseMapView.SelectionMode = MapSelectionMode.Zoom;

                    // Any selection made before geocoding started is dropped here.
                    window.ViewModel.SelectedItems.Clear();

                    window.Cursor = CoreCursors.GeocodeCursor;
                }
                else
                {
                    // Clears every item link on the geocode toolbar, not just the geocode editor
                    // added when the mode was turned on.
                    window.GeocodeToolbar.ItemLinks.Clear();

                    // The four dimmed layers return to full opacity (1).
                    window.RouteLayer.Opacity = 1f;
                    
                    window.UnassignedRecurringOrderLayer.Opacity = 1f;
                    
                    window.UnroutedRecurringOrderLayer.Opacity = 1f;
                    
                    window.TerritoryLayer.Opacity = 1f;

                    // Restores normal selection mode and the default cursor set aside while
                    // geocoding.
                    window.ManifestMapView.BaseMapView.SelectionMode = MapSelectionMode.Selection;
                    
                    window.Cursor = null;

                    // The geocoding layers are removed only if present, and the list given to the
                    // map is then rebuilt without them.
                    if(window.TerritoryMapLayers.Items.Contains(window.UnassignedGeocodeRecurringOrdersLayer))
                    {
                        window.TerritoryMapLayers.Items.Remove(window.UnassignedGeocodeRecurringOrdersLayer);
                    }

                    if(window.TerritoryMapLayers.Items.Contains(window.AssignedGeocodeRecurringOrdersLayer))
                    {
                        window.TerritoryMapLayers.Items.Remove(window.AssignedGeocodeRecurringOrdersLayer);
                    }

                    if(window.TerritoryMapLayers.Items.Contains(window.GeocodeStopLayer))
                    {
                        window.TerritoryMapLayers.Items.Remove(window.GeocodeStopLayer);
                    }

                    List<MapLayer> mapLayers = window.ManifestMapView.BaseMapLayers.Items.Cast<MapLayer>().ToList();

                    mapLayers.AddRange(window.TerritoryMapLayers.Items.Cast<MapLayer>());

                    window.ManifestMapView.BaseMapView.SetLayers(mapLayers);
                }
            }
        }

        #endregion

        #region [ Constructor ]

        /// <summary>
        /// ViewModel is assigned before InitializeComponent, so the XAML's bindings start against
        /// this view model as DataContext. The route settings are also resolved before
        /// InitializeComponent.
        /// </summary>
        public TerritoryMapView()
        {
            _container = _container = ServiceLocator.Current.GetInstance<IUnityContainer>();

            // Loads the strategic planning route settings, passing the set name as the enum
            // value's string form.
            _mapRouteSettings = _container.Resolve<CorePersistableSettings>().GetMapRouteSettings(MapSettingSetType.StrategicPlanningMapSettingSet.ToString());

            _logger = ServiceLocator.Current.GetInstance<ICustomLogger>();

            _logger.SetLoggerName(GetType());

            ViewModel = _container.Resolve<TerritoryMapViewModel>();
            // Three view model events this view reacts to: selection of days and weeks changed,
            // display type changed, and session weeks initialized.
            ViewModel.SelectedDaysAndWeeksToShowRoutesUpdated += OnSelectedDaysAndWeeksToShowRoutesUpdated;
            ViewModel.MapViewTypeUpdated += OnMapViewTypeUpdated;
            ViewModel.SessionWeeksInitialized += OnSessionWeeksInitialized;

            InitializeComponent();

            // The initial map layer list is made of the base layers followed by the territory
            // layers. The overview layer is hidden before the list is handed to the map.
            List<MapLayer> mapLayers = ManifestMapView.BaseMapLayers.Items.Cast<MapLayer>().ToList();

            mapLayers.AddRange(TerritoryMapLayers.Items.Cast<MapLayer>());

            TerritoryOverviewLayer.Visible = false;

            ManifestMapView.BaseMapView.SetLayers(mapLayers);

            // Single clicks feed geocoding coordinates. PreviewMouseDoubleClick handles most item
            // double-clicks, and MouseDoubleClick handles the recurring orders the preview handler
            // leaves unhandled.
            ManifestMapView.BaseMapView.MapClicked += BaseMapView_MapClicked;

            ManifestMapView.BaseMapView.MouseDoubleClick += BaseMapView_DoubleClickEventHandler;

            ManifestMapView.BaseMapView.PreviewMouseDoubleClick += BaseMapView_PreviewMouseDoubleClickHandler;

            ManifestMapView.BaseMapView.MapToolChanged += HandleMapToolChanged;

            // Binds the dependency property to the DataContext's GeocodingModeActive, so view
            // model changes reach GeocodingModeActiveChanged.
            SetBinding(GeocodingModeActiveProperty, new Binding("GeocodingModeActive"));

            // Removes the key and mouse gestures registered on the embedded map view's
            // InputBindings.
            ManifestMapView.InputBindings.Clear();

            InitializeCommands();

            // Inserts this view's own bar items into the map toolbar after the commands exist.
            AddToolbarItems();

            ManifestMapView.SizeChanged += OnManifestMapViewSizeChanged;

            // Lasso selection on the map picks up recurring orders and stops.
            ManifestMapView.BaseMapView.LassoSelectionTypes.Add(typeof (RecurringOrder));
            ManifestMapView.BaseMapView.LassoSelectionTypes.Add(typeof (Stop));

            this._manifestPersistableSettings = _container.Resolve<ManifestPersistableSettings>();

            // The three geocoding layers are created here but only join TerritoryMapLayers while
            // geocoding mode is on. Each is tied to the map through SetParentControlForLayer. The
            // layers draw the view model's geocoding collections.
            UnassignedRecurringOrderLayer unassignedRecurringOrderLayer= new UnassignedRecurringOrderLayer()
                                                                               {
                                                                                   ItemsSource = ViewModel.UnassignedGeocodingRecurringOrders,
                                                                               };

            unassignedRecurringOrderLayer.Name = "UnassignedGeocodeRecurringOrdersLayer";
            UnassignedGeocodeRecurringOrdersLayer = unassignedRecurringOrderLayer;
            ManifestMapView.BaseMapView.SetParentControlForLayer(UnassignedGeocodeRecurringOrdersLayer);
            // Hides the map's built-in options button; AddToolbarItems places
            // TerritoryMapOptionsButton on the bar.
            ManifestMapView.BaseMapView.ShowMapOptionsButton = false;

            AssignedRecurringOrderLayer assignedRecurringOrderLayer = new AssignedRecurringOrderLayer()
                                                                        {
                                                                            ItemsSource = ViewModel.AssignedGeocodingRecurringOrders,
                                                                        };

            assignedRecurringOrderLayer.Name = "AssignedGeocodeRecurringOrdersLayer";
            AssignedGeocodeRecurringOrdersLayer = assignedRecurringOrderLayer;
            ManifestMapView.BaseMapView.SetParentControlForLayer(AssignedGeocodeRecurringOrdersLayer);

            // Add Stop Layers
            ServiceableStopLayer stopLayer = new ServiceableStopLayer()
                                                 {
                                                     ItemsSource = ViewModel.GeocodingStops
                                                 };

            stopLayer.Name = "GeocodingStopLayer";
            GeocodeStopLayer = stopLayer;
            ManifestMapView.BaseMapView.SetParentControlForLayer(GeocodeStopLayer);

            this.Loaded += TerritoryMapViewLoaded;

            // The day and week button handlers add to these collections, so both must exist before
            // those buttons are initialized.
            this._weekButtons = new List<Button>();
            this._dayOfWeekButtons = new Dictionary<DayOfWeek, Button>();

            this._eventAggregator = _container.Resolve<IEventAggregator>();
            // Both subscriptions are removed in Close. Each handler also ignores payloads whose
            // ContainerObject is another view.
            this._eventAggregator.GetEvent<RequestLayoutControlDroppableElementsEvent>().Subscribe(HandleRequestLayoutControlDroppableElementsEvent);
            this._eventAggregator.GetEvent<LayoutControlDropEvent>().Subscribe(HandleLayoutControlDropEvent);
        }

        #endregion

        #region [ Overrides ]

        /// <summary>
        /// Saves the current bar layout under ToolbarLayoutKey when a key was set. It then
        /// unsubscribes the aggregator handlers and closes the embedded map before the base close.
        /// The layout is read before ManifestMapView.Close runs.
        /// </summary>
        public override void Close()
        {
            if(ToolbarLayoutKey != null)
            {
                // The indexer adds the layout for a new key or replaces the stored one.
                _manifestPersistableSettings.ManifestViewSettings.MapToolbarLayouts[ToolbarLayoutKey.Value] = ManifestMapView.BaseMapView.GetBarLayout();
            }

            this._eventAggregator.GetEvent<RequestLayoutControlDroppableElementsEvent>().Unsubscribe(HandleRequestLayoutControlDroppableElementsEvent);
            this._eventAggregator.GetEvent<LayoutControlDropEvent>().Unsubscribe(HandleLayoutControlDropEvent);

            ManifestMapView.Close();

            base.Close();
        }

        #endregion

        #region [ Properties ]

        /// <summary>
        /// Gets or sets the view model.
        /// </summary>
        /// <value>
        /// The view model.
        /// </value>
        public TerritoryMapViewModel ViewModel
        {
            // Returns null when DataContext holds anything other than a TerritoryMapViewModel.
            get { return DataContext as TerritoryMapViewModel; }
            set
            {
                var oldValue = DataContext;
                DataContext = value;
            }
        }

        /// <summary>
        /// Gets or sets the show hide unassigns command.
        /// </summary>
        /// <value>
        /// The show hide unassigns command.
        /// </value>
        public ICommand ShowHideUnassignsCommand { get; private set; }

        /// <summary>
        /// Gets or sets the show hide depots command.
        /// </summary>
        /// <value>
        /// The show hide depots command.
        /// </value>
        public ICommand ShowHideDepotsCommand { get; private set; }

        /// <summary>
        /// Gets or sets the show hide service locations command.
        /// </summary>
        /// <value>
        /// The show hide service locations command.
        /// </value>
        public ICommand ShowHideServiceLocationsCommand { get; private set; }

        /// <summary>
        /// Gets or sets the show hide route summary command.
        /// </summary>
        /// <value>
        /// The show hide route summary command.
        /// </value>
        public ICommand ShowHideRouteSummaryCommand { get; private set; }

        /// <summary>
        /// Gets or sets the open pick list command.
        /// </summary>
        /// <value>
        /// The open pick list command.
        /// </value>
        public ICommand OpenPickListCommand { get; private set; }

        /// <summary>
        /// Gets or sets the toolbar settings key.
        /// </summary>
        /// <value>The toolbar settings key.</value>
        public Guid? ToolbarLayoutKey
        {
            // The getter returns the key as last accepted by the setter.
            get
            {
                return _toolbarLayoutKey;
            }
            // Null or an unchanged key does nothing. A new key with a stored non-null layout
            // restores that layout, and a stored null layout leaves the bar untouched. A key with
            // no entry strips purchasable buttons from the bars instead. Example: setting key A
            // when MapToolbarLayouts has no A entry calls RemovePurchasableButtonsFromBars.
            set
            {
                if(_toolbarLayoutKey != value && value != null)
                {
                    _toolbarLayoutKey = value;
                    if(_manifestPersistableSettings.ManifestViewSettings.MapToolbarLayouts.ContainsKey(value.Value))
                    {
                        var cachedLayout = _manifestPersistableSettings.ManifestViewSettings.MapToolbarLayouts[value.Value];

                        if(cachedLayout != null)
                        {
                            ManifestMapView.BaseMapView.RestoreBarLayout(cachedLayout);
                        }
                    }
                    else
                    {
                        ManifestMapView.BaseMapView.RemovePurchasableButtonsFromBars();
                    }
                }
            }
        }

        /// <summary>
        /// CLR wrapper over GeocodingModeActiveProperty; setting it runs the same change callback
        /// as the binding does.
        /// </summary>
        public bool GeocodingModeActive
        {
            get { return (bool) GetValue(GeocodingModeActiveProperty); }
            set { SetValue(GeocodingModeActiveProperty, value); }
        }

        /// <summary>
        /// Handler to allow access to requesting the opening of a node's contents.
        /// </summary>
        public Action<IDataTreeNode> NodeOpened { get; set; }

        /// <summary>
        /// Geocoding layers built in the constructor; the geocoding mode callback adds them to and
        /// removes them from TerritoryMapLayers.
        /// </summary>
        public UnassignedRecurringOrderLayer UnassignedGeocodeRecurringOrdersLayer { get; set; }

        public AssignedRecurringOrderLayer AssignedGeocodeRecurringOrdersLayer { get; set; }

        public ServiceableStopLayer GeocodeStopLayer { get; set; }

        /// <summary>
        /// Gets or sets the default button style.
        /// </summary>
        /// <value>
        /// The default button style.
        /// </value>
        public Style DefaultButtonStyle { get; set; }

        #endregion

        #region [ Events ]

        /// <summary>
        /// Occurs when [route summary visibility toggled].
        /// </summary>
        public event EventHandler RouteSummaryVisibilityToggled;

        /// <summary>
        /// Occurs when [pick list visibility toggled].
        /// </summary>
        public event EventHandler PickListVisibilityToggled;

        #endregion

        #region [ Private Methods ]
        
        /// <summary>
        /// Shows the hide unassigns execute.
        /// </summary>
        private void ShowHideUnassignsExecute()
        {
            // Overlay caches are cleared before the view model toggles unassigned orders, and the
            // map is refreshed afterward. The depot and service location toggles below clear
            // caches but do not refresh.
            ManifestMapView.BaseMapView.ClearOverlayCaches();

            ViewModel.ShowHideUnassignsExecute();

            ManifestMapView.BaseMapView.Refresh();
        }

        /// <summary>
        /// Shows the hide depots execute.
        /// </summary>
        private void ShowHideDepotsExecute()
        {
            ManifestMapView.BaseMapView.ClearOverlayCaches();

            ViewModel.ShowHideDepotsExecute();
        }

        /// <summary>
        /// Shows the hide service locations execute.
        /// </summary>
        private void ShowHideServiceLocationsExecute()
        {
            ManifestMapView.BaseMapView.ClearOverlayCaches();

            ViewModel.ShowHideServiceLocationsExecute();
        }

        /// <summary>
        /// Shows the hide route summary execute.
        /// </summary>
        private void ShowHideRouteSummaryExecute()
        {
            // Raises RouteSummaryVisibilityToggled for any subscriber; with no subscriber the
            // command does nothing.
            if (RouteSummaryVisibilityToggled != null)
            {
                RouteSummaryVisibilityToggled(this, new EventArgs());
            }
        }

        /// <summary>
        /// Opens the pick list execute.
        /// </summary>
        private void OpenPickListExecute()
        {
            // Raises PickListVisibilityToggled for any subscriber; with no subscriber the command
            // does nothing.
            if (PickListVisibilityToggled != null)
            {
                PickListVisibilityToggled(this, new EventArgs());
            }
        }

        /// <summary>
        /// Handles the map tool changed.
        /// </summary>
        /// <param name="mapTool">The map tool.</param>
        private void HandleMapToolChanged(MapTool mapTool)
        {
            // Choosing any real map tool while geocoding cancels geocoding through the view model.
            // A null tool, as set when geocoding starts, is ignored.
            if(mapTool != null && ViewModel.GeocodingModeActive)
            {
                ViewModel.CancelGeocoding();
            }
        }

        /// <summary>
        /// Adds the toolbar items.
        /// </summary>
        private void AddToolbarItems()
        {
            // Each item is looked up by resource key. A missing key or an item of another type is
            // skipped without error. The found items go into bar positions 2 through 5 in this
            // order.
            BarStaticItem viewTypeSelectorStaticBarItem = TryFindResource("ViewTypeSelector") as BarStaticItem;

            if (viewTypeSelectorStaticBarItem != null)
            {
                ManifestMapView.BaseMapView.AddBarItem(viewTypeSelectorStaticBarItem, 2);
            }

            var mapOptionsBarButtonItem = TryFindResource("TerritoryMapOptionsButton") as BarButtonItem;

            if(mapOptionsBarButtonItem != null)
            {
                ManifestMapView.BaseMapView.AddBarItem(mapOptionsBarButtonItem, 3);
            }

            var showHideRouteSummaryBarButtonItem = TryFindResource("ShowHideRouteSummaryButton") as BarButtonItem;

            if (showHideRouteSummaryBarButtonItem != null)
            {
                ManifestMapView.BaseMapView.AddBarItem(showHideRouteSummaryBarButtonItem, 4);
            }

            var openPickListBarButtonItem = TryFindResource("OpenPickListButton") as BarButtonItem;

            if (openPickListBarButtonItem != null)
            {
                ManifestMapView.BaseMapView.AddBarItem(openPickListBarButtonItem, 5);
            }
        }

        /// <summary>
        /// Initializes the commands.
        /// </summary>
        private void InitializeCommands()
        {
            // Each command wraps one of the private Execute methods above and gets the logger.
            ShowHideUnassignsCommand = new DelegateCommandEx(ShowHideUnassignsExecute, _logger);
            ShowHideDepotsCommand = new DelegateCommandEx(ShowHideDepotsExecute, _logger);
            ShowHideRouteSummaryCommand = new DelegateCommandEx(ShowHideRouteSummaryExecute, _logger);
            OpenPickListCommand = new DelegateCommandEx(OpenPickListExecute, _logger);
            ShowHideServiceLocationsCommand = new DelegateCommandEx(ShowHideServiceLocationsExecute, _logger);
        }

        /// <summary>
        /// On Map Clicked Event Handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BaseMapView_MapClicked(object sender, MapClickedEventArgs e)
        {
            // Clicks only matter while geocoding; the clicked map coordinate becomes the geocoding
            // coordinate in the view model.
            if (this.GeocodingModeActive)
            {
                ViewModel.UpdateGeocodingCoordinate(e.Coordinate);
            }
        }

        /// <summary>
        /// Handles double click events over the map
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="MouseButtonEventArgs"/> instance containing the event data.</param>
        private void BaseMapView_PreviewMouseDoubleClickHandler(object sender, MouseButtonEventArgs e)
        {
            // Only the first mappable under the pointer picks the branch. While the data store is
            // refreshing, a message is shown and nothing opens. Branches that set Handled stop
            // BaseMapView_DoubleClickEventHandler from acting on the same double-click. The depot
            // branch leaves Handled unset.
            var mappables = ManifestMapView.BaseMapView.GetMappablesAtScreenPoint(e.GetPosition(ManifestMapView));

            if (mappables.Any())
            {
                // This check only runs when something lies under the pointer; double-clicks on
                // empty map are not affected.
                if (ViewModel.DataStore.IsRefreshing)
                {
                    MessageBox.Show(Planning.Resources.TerritoryMapView.TheSelectedItemIsCurrentlyBeingRefreshed);
                    return;
                }

                var firstMappable = mappables.First();

                if (firstMappable is Route)
                {
                    e.Handled = true;

                    var route = firstMappable as Route;

                    var zoomToSelection = Keyboard.IsKeyDown(Key.LeftAlt) || Keyboard.IsKeyDown(Key.RightAlt);

                    if (NodeOpened != null)
                    {
                        // The route's tree node is looked up and passed to NodeOpened; without a
                        // NodeOpened handler nothing opens.
                        var node = ViewModel.TerritoryDataStore.FindNodeForItem(route);

                        NodeOpened(node);
                    }
                }
                else if (firstMappable is ServiceableStop && !this.ViewModel.GeocodingModeActive)
                {
                    // drill into the stop editor from the territory level
                    e.Handled = true;
                    // Serviceable stops open the speed editor, but not while geocoding. The editor
                    // gets the first child of the stop's tree node, cast to RecurringOrder, so
                    // that node must have at least one child.
                    IDataTreeNode node = this.ViewModel.TerritoryDataStore.FindNodeForItem(firstMappable as DomainEntity);
                    
                    this.OpenSpeedEditor(node.Children[0].Item as RecurringOrder);
                }
                else if (firstMappable is MidRouteDepotStop || firstMappable is LayoverStop)
                {
                    // mid route depots and layover stops are non-potential territory stops, so we allow navigation to their stop editor
                    e.Handled = true;
                    // Mid-route depot and layover stops open their own tree node through
                    // NodeOpened, and this works in geocoding mode too.
                    IDataTreeNode node = this.ViewModel.TerritoryDataStore.FindNodeForItem(firstMappable as DomainEntity);

                    if(NodeOpened != null)
                    {
                        NodeOpened(node);
                    }
                }
                // Display the edit dialog for the items
                else if (firstMappable is Depot)
                {
                    // Every depot under the pointer, not just the first mappable, is passed to the
                    // depot entity actions. The edit command then runs with a null parameter.
                    var depotEntityActions = _container.Resolve<IAggregateRootEntityActions<Depot>>();

                    depotEntityActions.InitializeCommands(mappables.Where(i => i is Depot).Cast<Depot>().ToList(), null);
                    depotEntityActions.EditEntitiesCommand.Execute(null);
                }
                else if (firstMappable is Territory)
                {
                    e.Handled = true;
                    var territory = firstMappable as Territory;

                    if (NodeOpened != null)
                    {
                        // Territories open their tree node the same way routes do.
                        var node = ViewModel.TerritoryDataStore.FindNodeForItem(territory);

                        NodeOpened(node);
                    }
                }
            }
        }

        /// <summary>
        /// Runs after the preview handler when that handler did not mark the click handled. A
        /// SimpleRecurringOrder first under the pointer opens the speed editor unless geocoding
        /// mode is on.
        /// </summary>
        private void BaseMapView_DoubleClickEventHandler(object sender, MouseButtonEventArgs e)
        {
            var mappables = ManifestMapView.BaseMapView.GetMappablesAtScreenPoint(e.GetPosition(ManifestMapView));

            if (mappables.Any())
            {
                var firstMappable = mappables.First() as SimpleRecurringOrder;

                if (firstMappable != null && !this.ViewModel.GeocodingModeActive)
                {
                    // Display the edit dialog for the recurring order
                    e.Handled = true;
                    var recurringOrder = mappables.First() as SimpleRecurringOrder;

                    this.OpenSpeedEditor(recurringOrder);
                }
            }
        }

        /// <summary>
        /// Handles the <see cref="E:ManifestMapViewSizeChanged" /> event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="T:System.Windows.SizeChangedEventArgs" /> instance containing the event data.</param>
        private void OnManifestMapViewSizeChanged(object sender, SizeChangedEventArgs e)
        {
        }

        /// <summary>
        /// Leaves the payload alone when an earlier subscriber already supplied droppable elements,
        /// or when the request belongs to another container. Otherwise it offers the visible day
        /// and week buttons that the view model allows for the dragged items. Week buttons are
        /// matched by zero-based list position. Example: validWeeks {0} with a visible first button
        /// offers the button labeled "1".
        /// </summary>
        private void HandleRequestLayoutControlDroppableElementsEvent(RequestLayoutControlDroppableElementsEventPayload payload)
        {
            if(payload.DroppableElements != null && payload.DroppableElements.Any())
                return;

            if(payload.ContainerObject != this)
                return;

            var validDays = new List<DayOfWeek>();
            var validWeeks = new List<int>();
            this.ViewModel.GetValidManualMoveDaysAndWeeksForItems(payload, validDays, validWeeks);

            var droppableElements = new List<FrameworkElement>();

            // A day button is offered only if its day is valid and the button is currently
            // visible.
            this._dayOfWeekButtons.Keys.ToList().ForEach((DayOfWeek day) =>
            {
                if (validDays.Contains(day) && this._dayOfWeekButtons[day].IsVisible == true)
                    droppableElements.Add(this._dayOfWeekButtons[day]);
            });

            for (int i = 0; i <= this._weekButtons.Count - 1; i++)
            {
                if (validWeeks.Contains(i) && this._weekButtons[i].IsVisible == true)
                    droppableElements.Add(this._weekButtons[i]);
            }

            payload.DroppableElements = droppableElements;
        }

        /// <summary>
        /// Handles a drop on one of this view's Button targets. A day button gives its day, and a
        /// week button gives its list position plus one. Example: dropping on the button at
        /// position 0 sends week index 1 and a null day. A button registered in neither collection
        /// sends both as null.
        /// </summary>
        private void HandleLayoutControlDropEvent(LayoutControlDropEventPayload payload)
        {
            if(payload.DropTarget == null)
                return;

            if (!(payload.DropTarget is Button))
                return;

            if (payload.ContainerObject != this)
                return;

            var targetButton = (Button) payload.DropTarget;

            DayOfWeek? targetDayOfWeek = null;

            if (this._dayOfWeekButtons.Values.Contains(targetButton))
                targetDayOfWeek = this._dayOfWeekButtons.Keys.FirstOrDefault((DayOfWeek dow) => this._dayOfWeekButtons[dow] == targetButton);

            int? targetWeekIndex = null;

            if(_weekButtons.Contains(targetButton))
                targetWeekIndex = _weekButtons.IndexOf(targetButton) + 1;

            this.ViewModel.HandleManualMoveToDayOrWeek(payload.SourceItems, targetDayOfWeek, targetWeekIndex);
        }

        /// <summary>
        /// Called when [show routes for day button initialized].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnShowRoutesForDayButtonInitialized(object sender, EventArgs e)
        {
            // The style of the day button being registered becomes the base of DefaultButtonStyle.
            // Each day button's registration replaces it, and untoggled day and week buttons are
            // reset to that style. The button is restyled and stored under the day its name maps
            // to. A name matching no day falls back to Sunday.
            var button = sender as Button;

            if (button != null)
            {
                this.DefaultButtonStyle = new Style(typeof(Button), button.Style);

                var day = UpdateDayButtonStyle(button);

                if (this._dayOfWeekButtons.ContainsKey(day))
                {
                    this._dayOfWeekButtons[day] = button;
                }
                else
                {
                    this._dayOfWeekButtons.Add(day, button);
                }
            }
        }

        /// <summary>
        /// Called when [show routes for week button initialized].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnShowRoutesForWeekButtonInitialized(object sender, EventArgs e)
        {
            // Parses the label as the week number. A non-numeric label leaves 0, giving index -1,
            // so the button is not stored. A button already registered with the same number is
            // removed first. Week buttons past NbrSessionWeeks are hidden, and toggled-on weeks
            // get the selected style.
            var button = sender as Button;

            if (button != null)
            {
                int weekButtonContent;
                int.TryParse(button.Content.ToString(), out weekButtonContent);

                int weekIndex = weekButtonContent - 1;

                try
                {
                    // int.Parse throws on a stored button whose label is not a number. The catch
                    // logs that case and registration continues.
                    int existingButtonIndex = this._weekButtons.FindIndex((Button b) => int.Parse(b.Content.ToString()) == weekButtonContent);

                    if (existingButtonIndex >= 0)
                    {
                        this._weekButtons.RemoveAt(existingButtonIndex);
                    }
                }
                catch (Exception ex)
                {
                    this._logger.LogError("Removing existing weeks button.", ex, true);
                }

                if (weekIndex >= 0)
                {
                    // List.Insert needs weekIndex no greater than Count, so week buttons must
                    // register without gaps. Example: buttons "1" then "2" go to positions 0 and
                    // 1, but "3" arriving when only one button is stored would throw.
                    this._weekButtons.Insert(weekIndex, button);
                }

                // Example: with NbrSessionWeeks 4, the button labeled "5" (index 4) is hidden but
                // keeps its layout space.
                if (weekIndex >= this.ViewModel.NbrSessionWeeks)
                {
                    button.Visibility = Visibility.Hidden;
                }

                if (this.ViewModel.WeeksToShowRoutes.Contains(weekIndex))
                {
                    button.Style = TryFindResource("ButtonStyle") as Style;
                    button.BorderThickness = new Thickness(2);

                    // When routes or stops are colored by week, the button takes that week's
                    // color, with black text once brightness reaches 0.8 and white text below.
                    // Otherwise it uses the view model's default week brush with white text.
                    if (this._mapRouteSettings.ColorRoutesBy == ColorRoutesBy.Week || this._mapRouteSettings.ColorStopsBy == ColorStopsBy.Week)
                    {
                        Color weekColor = this._mapRouteSettings.GetWeekColor(weekIndex);

                        button.Background = new SolidColorBrush(weekColor.ToMediaColor());
                        button.Foreground = weekColor.GetBrightness() >= .8 ? new SolidColorBrush(Colors.Black) : new SolidColorBrush(Colors.White);
                    }
                    else
                    {
                        button.Background = this.ViewModel.DefaultWeekColorBrush;
                        button.Foreground = new SolidColorBrush(Colors.White);
                    }
                }
            }
        }
        
        /// <summary>
        /// Called when [show routes for day button click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void OnShowRoutesForDayButtonClick(object sender, RoutedEventArgs e)
        {
            // The clicked button's name picks which day flag on the view model is flipped. The
            // button is then restyled from the new flag and the overlay caches are cleared. Only
            // that day's plotted routes are recomputed. A wait indicator covers the whole step.
            using (new ApplicationWaitService())
            {
                var button = sender as Button;

                if (button != null)
                {
                    if(button.Name == "SundayRoutesButton")
                    {
                        this.ViewModel.ShowSundayRoutes = !this.ViewModel.ShowSundayRoutes;
                    }
                    else if(button.Name == "MondayRoutesButton")
                    {
                        this.ViewModel.ShowMondayRoutes = !this.ViewModel.ShowMondayRoutes;
                    }
                    else if(button.Name == "TuesdayRoutesButton")
                    {
                        this.ViewModel.ShowTuesdayRoutes = !this.ViewModel.ShowTuesdayRoutes;
                    }
                    else if(button.Name == "WednesdayRoutesButton")
                    {
                        this.ViewModel.ShowWednesdayRoutes = !this.ViewModel.ShowWednesdayRoutes;
                    }
                    else if(button.Name == "ThursdayRoutesButton")
                    {
                        this.ViewModel.ShowThursdayRoutes = !this.ViewModel.ShowThursdayRoutes;
                    }
                    else if(button.Name == "FridayRoutesButton")
                    {
                        this.ViewModel.ShowFridayRoutes = !this.ViewModel.ShowFridayRoutes;
                    }
                    else if(button.Name == "SaturdayRoutesButton")
                    {
                        this.ViewModel.ShowSaturdayRoutes = !this.ViewModel.ShowSaturdayRoutes;
                    }

                    // UpdateDayButtonStyle also returns the day for the button, and that day is
                    // the only one passed to the view model.
                    var selectedDay = UpdateDayButtonStyle(button);

                    ManifestMapView.BaseMapView.ClearOverlayCaches();

                    this.ViewModel.UpdatePlottedRoutesForDaysAndWeeks(new List<DayOfWeek>() {selectedDay}, new List<int>());
                }
            }
        }

        /// <summary>
        /// Maps a button name to its day, its show flag, its brush and its configured color. A
        /// shown day gets ButtonStyle, a 2-pixel border and the day brush. Its text is black only
        /// when routes are colored by day of week and the color's brightness is at least 0.8. A
        /// hidden day goes back to DefaultButtonStyle with black text. A name matching no day
        /// returns Sunday.
        /// </summary>
        private DayOfWeek UpdateDayButtonStyle(Button button)
        {
            var showRoutesForDay = false;
            DayOfWeek day = DayOfWeek.Sunday;
            Color dayColorSetting = new Color();
            SolidColorBrush dayColorBrush = new SolidColorBrush();

            if(button != null && button.Name == "SundayRoutesButton")
            {
                day = DayOfWeek.Sunday;
                showRoutesForDay = this.ViewModel.ShowSundayRoutes;
                dayColorBrush = this.ViewModel.SundayColorBrush;
                dayColorSetting = this.ViewModel.MapRouteSettings.SundayColor;
            }
            else if(button != null && button.Name == "MondayRoutesButton")
            {
                day = DayOfWeek.Monday;
                showRoutesForDay = this.ViewModel.ShowMondayRoutes;
                dayColorBrush = this.ViewModel.MondayColorBrush;
                dayColorSetting = this.ViewModel.MapRouteSettings.MondayColor;
            }
            else if(button != null && button.Name == "TuesdayRoutesButton")
            {
                day = DayOfWeek.Tuesday;
                showRoutesForDay = this.ViewModel.ShowTuesdayRoutes;
                dayColorBrush = this.ViewModel.TuesdayColorBrush;
                dayColorSetting = this.ViewModel.MapRouteSettings.TuesdayColor;
            }
            else if(button != null && button.Name == "WednesdayRoutesButton")
            {
                day = DayOfWeek.Wednesday;
                showRoutesForDay = this.ViewModel.ShowWednesdayRoutes;
                dayColorBrush = this.ViewModel.WednesdayColorBrush;
                dayColorSetting = this.ViewModel.MapRouteSettings.WednesdayColor;
            }
            else if(button != null && button.Name == "ThursdayRoutesButton")
            {
                day = DayOfWeek.Thursday;
                showRoutesForDay = this.ViewModel.ShowThursdayRoutes;
                dayColorBrush = this.ViewModel.ThursdayColorBrush;
                dayColorSetting = this.ViewModel.MapRouteSettings.ThursdayColor;
            }
            else if(button != null && button.Name == "FridayRoutesButton")
            {
                day = DayOfWeek.Friday;
                showRoutesForDay = this.ViewModel.ShowFridayRoutes;
                dayColorBrush = this.ViewModel.FridayColorBrush;
                dayColorSetting = this.ViewModel.MapRouteSettings.FridayColor;
            }
            else if(button != null && button.Name == "SaturdayRoutesButton")
            {
                day = DayOfWeek.Saturday;
                showRoutesForDay = this.ViewModel.ShowSaturdayRoutes;
                dayColorBrush = this.ViewModel.SaturdayColorBrush;
                dayColorSetting = this.ViewModel.MapRouteSettings.SaturdayColor;
            }

            if(showRoutesForDay)
            {
                button.Style = TryFindResource("ButtonStyle") as Style;
                button.BorderThickness = new Thickness(2);
                button.Background = dayColorBrush;
                // This reads the view model's MapRouteSettings, while week buttons read
                // _mapRouteSettings.
                button.Foreground = this.ViewModel.MapRouteSettings.ColorRoutesBy == ColorRoutesBy.DayOfWeek && dayColorSetting.GetBrightness() >= .8 ? new SolidColorBrush(Colors.Black) : new SolidColorBrush(Colors.White);
            }
            else if(button != null)
            {
                button.Style = this.DefaultButtonStyle;
                button.Foreground = new SolidColorBrush(Colors.Black);
            }

            return day;
        }
        
        /// <summary>
        /// Called when [show routes for week button click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnShowRoutesForWeekButtonClick(object sender, EventArgs e)
        {
            // The week label is turned into a zero-based index. Example: "2" gives 1. The index is
            // then added to or removed from WeeksToShowRoutes, with matching styling. Overlay
            // caches are cleared and only that week is recomputed. Non-numeric labels and labels
            // below 1 do nothing.
            using (new ApplicationWaitService())
            {
                var button = sender as Button;

                if (button != null)
                {
                    var weekIndex = -1;
                    if (int.TryParse(button.Content.ToString(), out weekIndex))
                    {
                        weekIndex--;
                        
                        if(weekIndex < 0)
                        {
                            return;
                        }

                        // Is button currently toggled on?
                        if (! this.ViewModel.WeeksToShowRoutes.Contains(weekIndex))
                        {
                            this.ViewModel.WeeksToShowRoutes.Add(weekIndex);
                            
                            button.Style = TryFindResource("ButtonStyle") as Style;
                            button.BorderThickness = new Thickness(2);

                            if (this._mapRouteSettings.ColorRoutesBy == ColorRoutesBy.Week || this._mapRouteSettings.ColorStopsBy == ColorStopsBy.Week)
                            {
                                Color weekColor = this._mapRouteSettings.GetWeekColor(weekIndex);

                                button.Background = new SolidColorBrush(weekColor.ToMediaColor());
                                button.Foreground = weekColor.GetBrightness() >= .8 ? new SolidColorBrush(Colors.Black) : new SolidColorBrush(Colors.White);
                            }
                            else
                            {
                                button.Background = this.ViewModel.DefaultWeekColorBrush;
                                button.Foreground = new SolidColorBrush(Colors.White);
                            }
                        }
                        else
                        {
                            this.ViewModel.WeeksToShowRoutes.Remove(weekIndex);
                            button.Style = this.DefaultButtonStyle;
                            button.Foreground = new SolidColorBrush(Colors.Black);
                        }

                        ManifestMapView.BaseMapView.ClearOverlayCaches();

                        this.ViewModel.UpdatePlottedRoutesForDaysAndWeeks(new List<DayOfWeek>(), new List<int>() {weekIndex});
                    }
                }
            }
        }

        /// <summary>
        /// Called when [selected days and weeks to show routes updated].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="SelectedDaysAndWeeksToShowRoutesUpdatedEventArgs"/> instance containing the event data.</param>
        private void OnSelectedDaysAndWeeksToShowRoutesUpdated(object sender, SelectedDaysAndWeeksToShowRoutesUpdatedEventArgs e)
        {
            // Restyles the buttons for the days and weeks the view model reports as changed, then
            // asks it to recompute plotted routes for exactly those. Days with no registered
            // button are skipped, and so are week indices at or beyond the number of stored week
            // buttons.
            foreach(var updatedDayToShow in e.UpdatedDaysToShow)
            {
                if(this._dayOfWeekButtons.ContainsKey(updatedDayToShow))
                {
                    var button = this._dayOfWeekButtons[updatedDayToShow];
                    this.UpdateDayButtonStyle(button);
                }
            }

            foreach(var weekIndex in e.UpdatedWeeksToShow)
            {
                if(weekIndex < this._weekButtons.Count)
                {
                    var weekButton = this._weekButtons[weekIndex];

                    // Week styling follows the same rules as the week button click: per-week color
                    // with a 0.8 brightness text cutoff, or the default week brush.
                    if(this.ViewModel.WeeksToShowRoutes.Contains(weekIndex))
                    {
                        weekButton.Style = TryFindResource("ButtonStyle") as Style;
                        weekButton.BorderThickness = new Thickness(2);

                        if(this._mapRouteSettings.ColorRoutesBy == ColorRoutesBy.Week || this._mapRouteSettings.ColorStopsBy == ColorStopsBy.Week)
                        {
                            Color weekColor = this._mapRouteSettings.GetWeekColor(weekIndex);

                            weekButton.Background = new SolidColorBrush(weekColor.ToMediaColor());
                            weekButton.Foreground = weekColor.GetBrightness() >= .8 ? new SolidColorBrush(Colors.Black) : new SolidColorBrush(Colors.White);
                        }
                        else
                        {
                            weekButton.Background = this.ViewModel.DefaultWeekColorBrush;
                            weekButton.Foreground = new SolidColorBrush(Colors.White);
                        }
                    }
                    else
                    {
                        weekButton.Style = this.DefaultButtonStyle;
                        weekButton.Foreground = new SolidColorBrush(Colors.Black);
                    }
                }
            }

            this.ViewModel.UpdatePlottedRoutesForDaysAndWeeks(e.UpdatedDaysToShow, e.UpdatedWeeksToShow);
        }

        /// <summary>
        /// Called when [map view type updated].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="eventArgs">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnMapViewTypeUpdated(object sender, EventArgs eventArgs)
        {
            // Sets up the map for the chosen display type. Overlay caches are cleared first, and
            // the title is updated afterward whatever the type.
            using (new ApplicationWaitService())
            {
                ManifestMapView.BaseMapView.ClearOverlayCaches();

                // Territory display enables the map controls and shows only the territory layer of
                // the three display layers. Unassigned orders follow ShowTerritoryUnassigneds and
                // unrouted orders are shown. The map is refreshed at the end.
                if (ViewModel.MapViewType == TerritoryMapViewType.Territory)
                {
                    ManifestMapView.ViewModel.CellSetSelectorEnabled = true;
                    ManifestMapView.BaseMapView.ViewModel.SearchEnabled = true;
                    ManifestMapView.BaseMapView.ViewModel.SatelliteImageryEnabled = true;
                    ManifestMapView.BaseMapView.ViewModel.MapOpacitySliderEnabled = true;
                    ManifestMapView.BaseMapView.ViewModel.RestrictedStreetsEnabled = this.ViewModel.MapRouteSettings.ShowRestrictedAreasPaths;

                    // A black background marks what the overview display set. The saved opacity
                    // and brush are put back only in that case.
                    if (ManifestMapView.BaseMapView.Background.ToSolidColorBrush().Color == Colors.Black)
                    {
                        ManifestMapView.BaseMapView.ViewModel.BackgroundLayerOpacity = this.ViewModel.MapBackgroundOpacity;
                        ManifestMapView.BaseMapView.Background = this._mapBackground;
                    }

                    if (RouteLayer.Visible)
                    {
                        RouteLayer.Visible = false;
                    }

                    if (TerritoryOverviewLayer.Visible)
                    {
                        TerritoryOverviewLayer.Visible = false;
                    }

                    if (!TerritoryLayer.Visible)
                    {
                        TerritoryLayer.Visible = true;
                    }

                    if(this.ViewModel.ShowUnassigneds != ViewModel.MapRouteSettings.ShowTerritoryUnassigneds)
                    {
                        ViewModel.ShowUnassigneds = ViewModel.MapRouteSettings.ShowTerritoryUnassigneds;
                    }

                    UnroutedRecurringOrderLayer.Visible = true;

                    ManifestMapView.BaseMapView.Refresh();
                }
                else if (ViewModel.MapViewType == TerritoryMapViewType.StrategicPlanning)
                {
                    ManifestMapView.ViewModel.CellSetSelectorEnabled = true;
                    ManifestMapView.BaseMapView.ViewModel.SearchEnabled = true;
                    ManifestMapView.BaseMapView.ViewModel.SatelliteImageryEnabled = true;
                    ManifestMapView.BaseMapView.ViewModel.MapOpacitySliderEnabled = true;
                    ManifestMapView.BaseMapView.ViewModel.RestrictedStreetsEnabled = this.ViewModel.MapRouteSettings.ShowRestrictedAreasPaths;

                    if (ManifestMapView.BaseMapView.Background.ToSolidColorBrush().Color == Colors.Black)
                    {
                        ManifestMapView.BaseMapView.ViewModel.BackgroundLayerOpacity = this.ViewModel.MapBackgroundOpacity;
                        ManifestMapView.BaseMapView.Background = this._mapBackground;
                    }

                    if (TerritoryLayer.Visible)
                    {
                        TerritoryLayer.Visible = false;
                    }

                    if (TerritoryOverviewLayer.Visible)
                    {
                        TerritoryOverviewLayer.Visible = false;
                    }

                    if (!RouteLayer.Visible)
                    {
                        RouteLayer.Visible = true;
                    }

                    if(this.ViewModel.ShowUnassigneds != ViewModel.MapRouteSettings.ShowUnassignedsinStrategicPlanning)
                    {
                        ViewModel.ShowUnassigneds = ViewModel.MapRouteSettings.ShowUnassignedsinStrategicPlanning;
                    }

                    UnroutedRecurringOrderLayer.Visible = true;
                }
                else if (ViewModel.MapViewType == TerritoryMapViewType.TerritoryOverview)
                {
                    // The overview display disables search, satellite imagery, opacity slider,
                    // restricted streets and the cell set selector.
                    ManifestMapView.BaseMapView.ViewModel.RestrictedStreetsEnabled = false;
                    ManifestMapView.BaseMapView.ViewModel.SatelliteImageryEnabled = false;
                    ManifestMapView.BaseMapView.ViewModel.SearchEnabled = false;
                    ManifestMapView.BaseMapView.ViewModel.MapOpacitySliderEnabled = false;
                    ManifestMapView.ViewModel.CellSetSelectorEnabled = false;

                    // The current background opacity and brush are saved before being replaced, so
                    // a later switch back can restore them. The as-cast stores null when the
                    // background is not a SolidColorBrush.
                    ViewModel.MapBackgroundOpacity = ManifestMapView.BaseMapView.ViewModel.BackgroundLayerOpacity;
                    this._mapBackground = ManifestMapView.BaseMapView.Background as SolidColorBrush;

                    // The background layer is hidden and the map turns black, leaving only the
                    // overview layer visible among the three display layers. Unassigned and
                    // unrouted orders are hidden.
                    ManifestMapView.BaseMapView.ViewModel.BackgroundLayerOpacity = 0;
                    ManifestMapView.BaseMapView.Background = new SolidColorBrush(Colors.Black);

                    if (TerritoryLayer.Visible)
                    {
                        TerritoryLayer.Visible = false;
                    }

                    if (RouteLayer.Visible)
                    {
                        RouteLayer.Visible = false;
                    }

                    if(!TerritoryOverviewLayer.Visible)
                    {
                        TerritoryOverviewLayer.Visible = true;
                    }

                    if(ViewModel.ShowUnassigneds)
                    {
                        ViewModel.ShowUnassigneds = false;
                    }

                    UnroutedRecurringOrderLayer.Visible = false;

                    ManifestMapView.BaseMapView.Refresh();
                }

                ViewModel.UpdateMapTitle();
            }
        }

        /// <summary>
        /// Handles the Loaded event of the TerritoryMapView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void TerritoryMapViewLoaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Called when [session weeks initialized].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="eventArgs">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnSessionWeeksInitialized(object sender, EventArgs eventArgs)
        {
            // Week buttons whose list position is below NbrSessionWeeks become visible and the
            // rest collapse. Example: with 3 session weeks, positions 0 to 2 (labels "1" to "3")
            // show.
            foreach (var weekButton in _weekButtons)
            {
                var weekIndex = _weekButtons.IndexOf(weekButton);
                weekButton.Visibility = weekIndex < ViewModel.NbrSessionWeeks ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Handles the MouseDown event of the DaysLabel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseButtonEventArgs"/> instance containing the event data.</param>
        private void DaysLabelOnMouseDown(object sender, MouseButtonEventArgs e)
        {
            // A double-click on the days label turns all seven days off if all are shown, and on
            // otherwise. Every registered day button is then restyled, and all seven days are
            // recomputed in one view model call.
            if(e.ClickCount == 2)
            {
                if(this.ViewModel.ShowSundayRoutes
                    && this.ViewModel.ShowMondayRoutes
                    && this.ViewModel.ShowTuesdayRoutes
                    && this.ViewModel.ShowWednesdayRoutes
                    && this.ViewModel.ShowThursdayRoutes
                    && this.ViewModel.ShowFridayRoutes
                    && this.ViewModel.ShowSaturdayRoutes)
                {
                    this.ViewModel.ShowSundayRoutes = false;
                    this.ViewModel.ShowMondayRoutes = false;
                    this.ViewModel.ShowTuesdayRoutes = false;
                    this.ViewModel.ShowWednesdayRoutes = false;
                    this.ViewModel.ShowThursdayRoutes = false;
                    this.ViewModel.ShowFridayRoutes = false;
                    this.ViewModel.ShowSaturdayRoutes = false;
                }
                else
                {
                    this.ViewModel.ShowSundayRoutes = true;
                    this.ViewModel.ShowMondayRoutes = true;
                    this.ViewModel.ShowTuesdayRoutes = true;
                    this.ViewModel.ShowWednesdayRoutes = true;
                    this.ViewModel.ShowThursdayRoutes = true;
                    this.ViewModel.ShowFridayRoutes = true;
                    this.ViewModel.ShowSaturdayRoutes = true;
                }

                this._dayOfWeekButtons.Values.ToList().ForEach((Button b) => this.UpdateDayButtonStyle(b));

                List<DayOfWeek> daysToUpdate = new List<DayOfWeek>() {DayOfWeek.Sunday,
                                                                      DayOfWeek.Monday,
                                                                      DayOfWeek.Tuesday,
                                                                      DayOfWeek.Wednesday,
                                                                      DayOfWeek.Thursday,
                                                                      DayOfWeek.Friday,
                                                                      DayOfWeek.Saturday};

                this.ViewModel.UpdatePlottedRoutesForDaysAndWeeks(daysToUpdate, new List<int>());
            }
        }

        /// <summary>
        /// Handles the MouseDown event of the _weeksLabel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseButtonEventArgs"/> instance containing the event data.</param>
        private void WeeksLabelOnMouseDown(object sender, MouseButtonEventArgs e)
        {
            // A double-click on the weeks label acts only on visible week buttons. If any visible
            // week is off, those weeks are switched on and recomputed, and the method returns.
            // Only when every visible week is already on are they all switched off. Example: weeks
            // 1 and 2 on out of 3 visible turns on just index 2.
            if(e.ClickCount == 2)
            {
                // if any of the weeks aren't selected, then select all weeks
                var weekIndicesToUpdate = new List<int>();

                this._weekButtons.ForEach((Button wb) =>
                {
                    if(wb.Visibility == Visibility.Visible)
                    {
                        var weekIndex = -1;
                        if (int.TryParse(wb.Content.ToString(), out weekIndex))
                        {
                            weekIndex--;
                            if(weekIndex < 0)
                            {
                                // This return leaves only the lambda for the current button; the
                                // remaining buttons are still checked.
                                return;
                            }

                            if (! this.ViewModel.WeeksToShowRoutes.Contains(weekIndex))
                            {
                                weekIndicesToUpdate.Add(weekIndex);

                                this.ViewModel.WeeksToShowRoutes.Add(weekIndex);

                                wb.Style = TryFindResource("ButtonStyle") as Style;
                                wb.BorderThickness = new Thickness(2);

                                if (this._mapRouteSettings.ColorRoutesBy == ColorRoutesBy.Week || this._mapRouteSettings.ColorStopsBy == ColorStopsBy.Week)
                                {
                                    Color weekColor = this._mapRouteSettings.GetWeekColor(weekIndex);

                                    wb.Background = new SolidColorBrush(weekColor.ToMediaColor());
                                    wb.Foreground = weekColor.GetBrightness() >= .8 ? new SolidColorBrush(Colors.Black) : new SolidColorBrush(Colors.White);
                                }
                                else
                                {
                                    wb.Background = this.ViewModel.DefaultWeekColorBrush;
                                    wb.Foreground = new SolidColorBrush(Colors.White);
                                }
                            }
                        }
                    }
                });

                if (weekIndicesToUpdate.Any())
                {
                    this.ViewModel.UpdatePlottedRoutesForDaysAndWeeks(new List<DayOfWeek>(), weekIndicesToUpdate);
                    return;
                }
                
                // if all the weeks are selected, then deselect all weeks
                this._weekButtons.ForEach((Button wb) =>
                {
                    if(wb.Visibility == Visibility.Visible)
                    {
                        var weekIndex = -1;
                        if(int.TryParse(wb.Content.ToString(), out weekIndex))
                        {
                            weekIndex--;
                            if(weekIndex < 0)
                            {
                                return;
                            }

                            if(this.ViewModel.WeeksToShowRoutes.Contains(weekIndex))
                            {
                                wb.Style = this.DefaultButtonStyle;
                                wb.Foreground = new SolidColorBrush(Colors.Black);

                                this.ViewModel.WeeksToShowRoutes.RemoveWhere(i => i == weekIndex);

                                weekIndicesToUpdate.Add(weekIndex);
                            }
                        }
                    }
                });

                this.ViewModel.UpdatePlottedRoutesForDaysAndWeeks(new List<DayOfWeek>(), weekIndicesToUpdate);
            }
        }

        /// <summary>
        /// Shows the speed job edit dialog.
        /// </summary>
        /// <param name="recurringOrder"></param>
        private void OpenSpeedEditor(RecurringOrder recurringOrder)
        {
            // Resolves the speed editor view and fills its view model with a one-item list holding
            // the given order. The view is added to its region on the UI thread only when it is a
            // dialog view and ViewExistsInRegion returns null for it.
            var view = this._container.Resolve<IExplorerDetailView<SimpleRecurringOrder>>();
            (view.ViewModel as IRecurringOrderSpeedEditorViewModel).Populate(new List<RecurringOrder> { recurringOrder });
            var regionView = view as IDialogView;
            if (regionView is IDialogView && RegionTool.ViewExistsInRegion(regionView) == null)
            {
                ThreadHelper.RunOnUI(DispatcherPriority.Normal, () => RegionTool.AddView(regionView));
            }
        }
        #endregion

        #region [ IDragDropEventParticipant Implementation ]

        /// <summary>
        /// The drag-and-drop members below all pass straight through to the embedded
        /// ManifestMapView with the same arguments.
        /// </summary>
        public bool CanDrag(Point dragPoint)
        {
            return ManifestMapView.CanDrag(dragPoint);
        }

        public bool CanDrop(Point dropPoint, DropObject dropObject)
        {
            return ManifestMapView.CanDrop(dropPoint, dropObject);
        }

        public DropObject GetDragItem(Point dragPoint)
        {
            return ManifestMapView.GetDragItem(dragPoint);
        }

        public void HandleDrop(Point dropPoint, DropObject dropObject)
        {
            ManifestMapView.HandleDrop(dropPoint, dropObject);
        }

        public void DragExit()
        {
            ManifestMapView.DragExit();
        }

        public void DragHover(Point dropPoint, DropObject dropObject)
        {
            ManifestMapView.DragHover(dropPoint, dropObject);
        }

        #endregion
    }
}
