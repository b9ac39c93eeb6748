/*
 * Hosts the map control inside a WPF view and connects it to the client's services: layers,
 * toolbar bars, commands, tooltips, context menus, tile request headers and drag and drop. The
 * constructor resolves services from the Unity container, wires MapControl events and two
 * event-aggregator subscriptions, and seeds the control with the fixed bottommost and topmost
 * layers; SetLayers rebuilds that stack whenever MapLayers changes. Screen points arrive in this
 * view's coordinates and are converted to MapControl coordinates before every hit test. Hover,
 * right-click and drag handling share those hit-test helpers, the hover timer and the tooltip
 * popup, and Close unhooks the subscriptions and disposes the layers and the control.
 */
#region Using Statements
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.Common.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Controls;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Logging;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.ViewModels;
using Fenrario.Apex.Client.WPF.Mapping.Controls;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Apex.Client.WPF.Mapping.MapTools;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Extensions;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Mapping.Enums;
using Fenrario.Base.Spatial;
using System.Windows;
using System.Windows.Input;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Resources;
using Fenrario.Apex.Client.WPF.Mapping.Events;
using DevExpress.Docs;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Win32;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Data;
using System.Windows.Threading;

using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Views.Resources;
using Coordinate = Fenrario.Base.Spatial.Coordinate;
using Viewport = Fenrario.Base.Spatial.Viewport;
#endregion
namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Views
{
    #region Partial Class Definition
    /// <summary>
    /// Interaction logic for MapView.xaml
    /// </summary>
    public partial class MapView : BaseView, IDragDropView
    {
        #region Dependency Properties
        /// <summary>
        /// Bindable set of layers for the map; every change runs OnMapLayersChanged, which rebuilds
        /// the control's foreground layer stack through SetLayers, keeping the fixed bottommost and
        /// topmost layers around the supplied ones.
        /// </summary>
        public static DependencyProperty MapLayersProperty = DependencyProperty.Register("MapLayers", typeof(ItemCollection), typeof(MapView), new PropertyMetadata(null, OnMapLayersChanged));

        /// <summary>
        /// Text shown by the map control; the constructor binds MapControl.InfoMessageProperty to
        /// this property, so setting it here updates the control.
        /// </summary>
        public static DependencyProperty InfoMessageProperty = DependencyProperty.Register(
            "InfoMessage", typeof(string), typeof(MapView));

        /// <summary>
        /// Visibility flags for toolbar elements; this one and the ones below default to true
        /// through their metadata.
        /// </summary>
        public static DependencyProperty ShowSearchBoxProperty =
            DependencyProperty.Register("ShowSearchBox", typeof(bool), typeof(MapView),
                new PropertyMetadata(true));

        public static DependencyProperty ShowSaveMapButtonProperty =
            DependencyProperty.Register("ShowSaveMapButton", typeof(bool), typeof(MapView),
                new PropertyMetadata(true));

        public static DependencyProperty ShowPrintMapButtonProperty =
            DependencyProperty.Register("ShowPrintMapButton", typeof(bool), typeof(MapView),
                new PropertyMetadata(true));

        public static DependencyProperty ShowMapOptionsButtonProperty =
            DependencyProperty.Register("ShowMapOptionsButton", typeof(bool), typeof(MapView),
                new PropertyMetadata(true));

        /// <summary>
        /// Unlike its neighbours this flag has no metadata, so it takes the bool default of false
        /// and the edit button stays off unless a caller sets it.
        /// </summary>
        public static DependencyProperty ShowEditMapButtonProperty =
            DependencyProperty.Register("ShowEditMapButton", typeof(bool), typeof(MapView));

        public static DependencyProperty ShowMeasureMapButtonProperty =
            DependencyProperty.Register("ShowMeasureMapButton", typeof(bool), typeof(MapView),
                new PropertyMetadata(true));

        #endregion

        #region Class Variables

        /// <summary>
        /// Event arguments for FilterContextMenuEntities: handlers receive the mappables under the
        /// cursor in Items and can replace the list to change which objects get context menu
        /// entries.
        /// </summary>
        public class FilterContextMenuItems : System.EventArgs
        {
            public List<object> Items { get; set; }
        }

        /// <summary>
        /// Maximum number of per-entity sub-menus GetContextMenuItems builds when several entities
        /// sit under the cursor; with 20 entities only the first 15 get a sub-menu.
        /// </summary>
        private static readonly int _contextMenuEntityLimit = 15;
        /// <summary>
        /// Size in pixels of the box around the last hover point that a mouse or drag move may stay
        /// within without resetting the tooltip; a move of more than 4 pixels on either axis counts
        /// as a new hover.
        /// </summary>
        private static readonly int _hoverAreaWidth = 4;
        /// <summary>
        /// Delay in milliseconds before the hover timer fires and the tooltip opens, measured from
        /// the last move that left the hover box.
        /// </summary>
        private static readonly int _hoverThreshold = 400;

        private IUnityContainer _container;
        private ICustomLogger _logger;
        private MapTileLogger _tileRenderingLogger;
        private IUserMessageService _userMessageService;
        private UserSession _userSession;
        private SingleRegionContext _regionContext;
        private IContextMenuView _contextMenuView;
        /// <summary>
        /// Last position, in this view's coordinates, where a mouse hover started; compared against
        /// each MouseMove and used by the hover timer to place the tooltip.
        /// </summary>
        private Point _hoverPosition;
        /// <summary>
        /// Last point reported by DragHover while a drag is over the map; null when no drag hover
        /// is being tracked, which lets CanDrop skip the tooltip distance check.
        /// </summary>
        private Point? _dragHoverPosition;
        private DispatcherTimer _hoverTimer;
        private MapTooltipPopup _mapTooltipPopup;
        private MapInfoPopup _mapInfoPopup;
        private IEventAggregator _eventAggregator;
        private MapSelectionMode _selectionMode;
        private RoutePathService _routePathService;
        /// <summary>
        /// True between a map-changed-areas preview event and its completed event; while set, every
        /// tile request carries the RefreshData header.
        /// </summary>
        private bool _forceServerRefresh;

        #endregion

        public MapView()
        {
            // All services come from the container found through the service locator, because the
            // view is created by XAML or the region tooling with a parameterless constructor.
            _container = ServiceLocator.Current.GetInstance<IUnityContainer>();
            _userSession = _container.Resolve<UserSession>();
            _regionContext = _container.Resolve<SingleRegionContext>();
            _contextMenuView = _container.Resolve<IContextMenuView>();
            _eventAggregator = _container.Resolve<IEventAggregator>();

            _logger = _container.Resolve<ICustomLogger>();
            // Names the logger after the runtime type, so a subclass of this view logs under its
            // own name.
            _logger.SetLoggerName(this.GetType());
            _userMessageService = _container.Resolve<IUserMessageService>();

            _routePathService = _container.Resolve<RoutePathService>();
            _tileRenderingLogger = _container.Resolve<MapTileLogger>();

            // The hover timer runs on the UI dispatcher, so its tick can open the popup without
            // marshalling; it is stopped and restarted by mouse moves and stopped again on each
            // tick, leaving one tooltip per hover.
            _hoverTimer = new DispatcherTimer();
            _hoverTimer.Interval = TimeSpan.FromMilliseconds(_hoverThreshold);
            _hoverTimer.Tick += HoverTimer_TickHandler;

            _mapTooltipPopup = new MapTooltipPopup {ParentMapView = this};

            _mapInfoPopup = new MapInfoPopup(this);

            // Commands are created before InitializeComponent, so they already exist when the
            // component's elements are built and bound to them.
            InitializeCommands();
            InitializeComponent();

            // Must follow InitializeComponent: the SelectionMode setter writes through to
            // MapControl, which exists only after the component is initialized.
            SelectionMode = MapSelectionMode.RegionalManager;
            MapControl.CurrentScaleChanged += MapControl_OnCurrentScaleChanged;
            MapControl.MouseRightButtonUp += MapControl_MouseRightButtonUp;
            MapControl.MouseMove += MapControl_MouseMove;
            MapControl.MouseDown += MapControl_MouseDown;
            MapControl.MouseLeave += MapControl_MouseLeave;
            MapControl.MapClicked += MapControl_MapClicked;
            MapControl.MapToolChanged += MapControl_MapToolChanged;
            this.DataContextChanged += OnDataContextChanged;
            this.Loaded += OnLoaded;

            // Seeds the control with the fixed layers only, bottommost first and topmost last;
            // SetLayers later inserts the selected layers between the two groups.
            var layers = new List<MapLayer>();
            foreach (var layer in BottommostLayers.Items)
            {
                layers.Add((MapLayer)layer);
            }
            foreach (var layer in TopmostLayers.Items)
            {
                layers.Add((MapLayer)layer);
            }
            // The false argument is passed to the control's AddRange; UpdateOverlays is then
            // called explicitly after all layers are in.
            MapControl.ForegroundLayers.AddRange(layers, false);
            MapControl.UpdateOverlays();

            // One-way link from this view's InfoMessage to the control, with this view as the
            // binding source rather than the data context.
            MapControl.SetBinding(MapControl.InfoMessageProperty, new Binding { Path = new PropertyPath("InfoMessage"), Source = this });

            ShowContextMenu = true;
            ShowTooltip = true;
            // The preview and completed events toggle _forceServerRefresh; Close unsubscribes
            // both, and without that the aggregator would keep calling into a closed view.
            _eventAggregator.GetEvent<MapChangedAreasRefreshPreviewEvent>().Subscribe(MapChangeAreasPreviewEventHandler);
            _eventAggregator.GetEvent<MapChangedAreasRefreshCompletedEvent>().Subscribe(MapChangeAreasUpdatedEventHandler);
        }

        public void Refresh()
        {
            // The timer is null unless performance logging is enabled; a using block over null
            // skips disposal, so the refresh runs unlogged in that case.
            using (var timer = !PerformanceLogger.IsPerformanceLoggingEnabled ? null : new PerformanceLogger(new System.Diagnostics.StackTrace().GetFrame(0), this, MapControl))
            {
                MapControl.Refresh();
            }
        }

        /// <summary>
        /// Converts a point in this view's coordinates to MapControl's coordinates first, because
        /// the control's conversion expects points relative to itself.
        /// </summary>
        public Coordinate CoordinateFromScreenPoint(Point screenPoint)
        {
            var relativePoint = ScreenPointHelper.GetRelativePoint(screenPoint, this, MapControl);
            return MapControl.CoordinateFromScreenPoint(relativePoint);
        }

        /// <summary>
        /// Reverse of CoordinateFromScreenPoint: the control returns a point relative to itself,
        /// which is then mapped back into this view's coordinates.
        /// </summary>
        public Point ScreenPointFromCoordinate(Coordinate coordinate)
        {
            var relativePoint = MapControl.ScreenPointFromCoordinate(coordinate);
            return ScreenPointHelper.GetRelativePoint(relativePoint, MapControl, this);
        }

        /// <summary>
        /// Returns an empty list rather than querying the control when the converted point falls
        /// outside the control, for example over the toolbar; the hit-test methods below follow the
        /// same pattern and return null where the result is a single object.
        /// </summary>
        public List<object> GetMappablesAtScreenPoint(Point screenPoint)
        {
            var relativePoint = ScreenPointHelper.GetRelativePoint(screenPoint, this, MapControl);
            if (!ScreenPointHelper.IsPointOnElement(relativePoint, MapControl))
                return new List<object>();

            return MapControl.GetMappablesAtScreenPoint(relativePoint);
        }

        public List<MapItem> GetItemsAtScreenPoint(Point screenPoint)
        {
            var relativePoint = ScreenPointHelper.GetRelativePoint(screenPoint, this, MapControl);
            if (!ScreenPointHelper.IsPointOnElement(relativePoint, MapControl))
                return new List<MapItem>();

            return MapControl.GetItemsAtScreenPoint(relativePoint);
        }

        public MapItem GetTopmostMapItem(Point screenPoint)
        {
            var relativePoint = ScreenPointHelper.GetRelativePoint(screenPoint, this, MapControl);
            if (!ScreenPointHelper.IsPointOnElement(relativePoint, MapControl))
                return null;

            return MapControl.GetTopmostMapItem(relativePoint);
        }

        public object GetTopmostMappable(Point screenPoint)
        {
            var relativePoint = ScreenPointHelper.GetRelativePoint(screenPoint, this, MapControl);
            if (!ScreenPointHelper.IsPointOnElement(relativePoint, MapControl))
                return null;

            return MapControl.GetTopmostMappable(relativePoint);
        }

        public List<MapItem> GetMapItemsFromMappable(object mappable)
        {
            return MapControl.GetMapItemsFromMappable(mappable);
        }

        /// <summary>
        /// Switches MainBar to use its whole row before adding the new bar to the bar manager.
        /// </summary>
        public void AddBar(DevExpress.Xpf.Bars.Bar bar)
        {
            MainBar.UseWholeRow = DevExpress.Utils.DefaultBoolean.True;
            MapViewBarManager.Bars.Add(bar);
        }

        /// <summary>
        /// Adds the item to MainBar and to the first bar of the bar manager, each only if it does
        /// not already hold a BarItemLink for this same item; a negative index appends, otherwise
        /// the link is inserted at that index in each bar.
        /// </summary>
        public void AddBarItem(DevExpress.Xpf.Bars.BarItem barItem, int indexToInsertAt = -1)
        {
            var exists = false;

            foreach (var holder in MainBar.ItemLinks)
            {
                // If the holder is a BarItemLink, then the item as a whole exists already
                var test = holder as DevExpress.Xpf.Bars.BarItemLink;

                // Reassigned on every pass, so after the loop exists is true only when a matching
                // link was found and the loop broke on it.
                exists = test != null && test.Item == barItem;
                if (exists)
                    break;
            }

            if (exists == false)
            {
                if (indexToInsertAt >= 0)
                    MainBar.ItemLinks.Insert(indexToInsertAt, barItem);
                else
                    MainBar.ItemLinks.Add(barItem);
            }

            // The same check is run again for the first bar, since exists from the MainBar pass
            // does not carry over: it is recalculated for every link here.
            foreach (var holder in MapViewBarManager.Bars[0].ItemLinks)
            {
                // If the holder is a BarItemLink, then the item as a whole exists already
                var test = holder as DevExpress.Xpf.Bars.BarItemLink;

                exists = test != null && test.Item == barItem;
                if (exists)
                    break;
            }

            if (exists == false)
            {
                if (indexToInsertAt >= 0)
                    MapViewBarManager.Bars[0].ItemLinks.Insert(indexToInsertAt, barItem);
                else
                    MapViewBarManager.Bars[0].ItemLinks.Add(barItem);
            }
        }

        public void RemoveBar(DevExpress.Xpf.Bars.Bar bar)
        {
            MapViewBarManager.Bars.Remove(bar);
        }

        /// <summary>
        /// Matches links by BarItemName across every bar; button and static links found in a bar
        /// are removed from MainBar, then any BarItemLink with that name is removed from the bar
        /// being visited.
        /// </summary>
        public void RemoveBarItem(string itemName)
        {
            DevExpress.Xpf.Bars.BarItemLinkBase barLink = null;
            foreach (var bar in MapViewBarManager.Bars)
            {
                foreach (var holder in bar.ItemLinks)
                {
                    var btn = holder as DevExpress.Xpf.Bars.BarButtonItemLink;
                    if (btn != null && btn.BarItemName == itemName)
                        barLink = btn;

                    var staticItem = holder as DevExpress.Xpf.Bars.BarStaticItemLink;
                    if (staticItem != null && staticItem.BarItemName == itemName)
                        barLink = staticItem;
                }

                if (barLink != null)
                    MainBar.ItemLinks.Remove(barLink);

                // Looks the bar up again by index and searches its links by name for BarItemLink
                // instances, which covers link types the two casts above do not.
                var barListIndex = MapViewBarManager.Bars.IndexOf(bar);
                var mapLink = MapViewBarManager.Bars[barListIndex].ItemLinks.Find(li => li is DevExpress.Xpf.Bars.BarItemLink && ((DevExpress.Xpf.Bars.BarItemLink)li).BarItemName == itemName);

                if (mapLink != null)
                    MapViewBarManager.Bars[barListIndex].ItemLinks.Remove(mapLink);
            }
        }

        public string GetBarLayout()
        {
            return MapViewBarManager.GetLayoutXML();
        }

        /// <summary>
        /// Item name checking is turned off on the bar manager type during the restore and back on
        /// afterwards, so the restore and reconcile run with CheckBarItemNames false.
        /// </summary>
        public void RestoreBarLayout(string xml)
        {
            DevExpress.Xpf.Bars.BarManager.CheckBarItemNames = false;
            MapViewBarManager.RestoreLayoutFromXmlAndReconcile(xml);
            DevExpress.Xpf.Bars.BarManager.CheckBarItemNames = true;
        }

        public void RemovePurchasableButtonsFromBars()
        {
            // Remove purchasable feature buttons from the bars
            MapViewBarManager.RemovePurchasableFeatureButtons();
        }

        /// <summary>
        /// Foreground layers that implement IDisposable are disposed before the control itself,
        /// then events are unhooked and the control disposed before the base view closes.
        /// </summary>
        public override void Close()
        {
            if (this.MapControl.ForegroundLayers != null)
            {
                foreach (MapLayer layer in this.MapControl.ForegroundLayers)
                {
                    if (layer is IDisposable)
                        (layer as IDisposable).Dispose();
                }
            }
            this.MapControl.PreviewMapRequest -= MapControl_PreviewMapRequest;
            this.MapControl.TileDrawn -= MapControl_TileDrawn;
            this.MapControl.SizeChanged -=MapControl_SizeChanged;
            // Removes the aggregator subscriptions made in the constructor, so map-changed-area
            // events stop reaching this view after it closes.
            _eventAggregator.GetEvent<MapChangedAreasRefreshPreviewEvent>().Unsubscribe(MapChangeAreasPreviewEventHandler);
            _eventAggregator.GetEvent<MapChangedAreasRefreshCompletedEvent>().Unsubscribe(MapChangeAreasUpdatedEventHandler);
            MapControl.Dispose();
            base.Close();
        }

        /// <summary>
        /// Rebuilds the foreground stack in a fixed order: bottommost layers, then the supplied
        /// layers in their given order, then the topmost layers; UpdateOverlays runs once after all
        /// additions.
        /// </summary>
        public void SetLayers(IEnumerable<MapLayer> layers)
        {
            MapControl.ForegroundLayers.Clear();

            //Add the necessary bottom most layers to the control. These can't be removed.
            foreach (var layer in BottommostLayers.Items)
            {
                MapControl.ForegroundLayers.Add((MapLayer) layer);
                SetParentControlForLayer((MapLayer) layer);
            }

            //Add the selected map layers.
            foreach (var layer in layers)
            {
                MapControl.ForegroundLayers.Add(layer);
                SetParentControlForLayer(layer);
            }

            //Add the top most layers
            foreach (var layer in TopmostLayers.Items)
            {
                MapControl.ForegroundLayers.Add((MapLayer) layer);
                SetParentControlForLayer((MapLayer) layer);
            }

            MapControl.UpdateOverlays();
        }

        /// <summary>
        /// Attaches the layer to this view's MapControl only when it has no parent yet, so a layer
        /// already attached elsewhere keeps its existing parent.
        /// </summary>
        public void SetParentControlForLayer(MapLayer layer)
        {
            if (layer.ParentControl == null)
            {
                layer.ParentControl = MapControl;
            }
        }

        /// <summary>
        /// Clears both the default and the selection overlay caches of the control.
        /// </summary>
        public void ClearOverlayCaches()
        {
            MapControl.ClearDefaultOverlayCache();
            MapControl.ClearSelectionOverlayCache();
        }

        #region Properties

        /// <summary>
        /// Typed view of the data context; returns null when the data context is not a
        /// MapViewModel, and setting it replaces the data context, which in turn runs
        /// OnDataContextChanged.
        /// </summary>
        public MapViewModel ViewModel
        {
            get { return this.DataContext as MapViewModel; }
            set { this.DataContext = value; }
        }

        public bool ShowContextMenu { get; set; }
        public bool ShowTooltip { get; set; }

        public bool ShowDisplayPOIButton
        {
            // Read-only and taken straight from the user's permissions, so it cannot be switched
            // per view.
            get { return UserPermissions.HasDisplayPOI; }
        }

        /// <summary>
        /// Stored on the tooltip popup rather than in a field of this view; CanDrag and CanDrop
        /// both return false when it is off.
        /// </summary>
        public bool AllowDragDrop
        {
            get
            {
                return _mapTooltipPopup.AllowDragDrop;
            }
            set
            {
                _mapTooltipPopup.AllowDragDrop = value;
            }
        }

        /// <summary>
        /// Kept in a field and copied to MapControl, so the control and the right-click logic here
        /// always see the same mode.
        /// </summary>
        public MapSelectionMode SelectionMode
        {
            get { return _selectionMode; }
            set
            {
                _selectionMode = value;
                MapControl.SelectionMode = value;
            }
        }

        /// <summary>
        /// Raised while context menus are built, passing the targets and the list being filled;
        /// subscribers can add entries, including for entity types that have no registered actions
        /// service.
        /// </summary>
        public event Action<ContextMenuOpeningPayload> MapContextMenuOpening;

        public event Action<MapTool> MapToolChanged;

        public MapTool MapTool
        {
            get { return MapControl.MapTool; }
            set { MapControl.MapTool = value; }
        }

        public List<Type> LassoSelectionTypes
        {
            get { return MapControl.LassoSelectionTypes; }
        }

        public Visibility MapInfoLabelCloseButtonVisibility
        {
            get { return MapControl.MapInfoLabelCloseButtonVisibility; }
            set { MapControl.MapInfoLabelCloseButtonVisibility = value; }
        }

        /// <summary>
        /// Hides the inherited Background and redirects it to MapControl, so setting Background on
        /// this view colours the map control instead of the view.
        /// </summary>
        public new Brush Background
        {
            get { return MapControl.Background; }
            set { MapControl.Background = value; }
        }

        public event EventHandler<FilterContextMenuItems> FilterContextMenuEntities;

        /// <summary>
        /// Passed as the Key of the context menu payload for each entity, with Guid.Empty when
        /// unset.
        /// </summary>
        public Guid? ManifestKey { get; set; }

        /// <summary>
        /// Handlers are attached as routed event handlers on this view for MapControl's
        /// MapClickedEvent, so they run when that event reaches this view.
        /// </summary>
        public event MapControl.MapClickedEventHandler MapClicked
        {
            add { AddHandler(MapControl.MapClickedEvent, value); }
            remove { RemoveHandler(MapControl.MapClickedEvent, value); }
        }

        public ItemCollection MapLayers
        {
            get { return (ItemCollection)GetValue(MapLayersProperty); }
            set { SetValue(MapLayersProperty, value); }
        }

        public string InfoMessage
        {
            get { return (string)GetValue(InfoMessageProperty); }
            set { SetValue(InfoMessageProperty, value); }
        }

        public bool ShowSearchBox
        {
            get { return (bool)GetValue(ShowSearchBoxProperty); }
            set { SetValue(ShowSearchBoxProperty, value); }
        }

        public bool ShowSaveMapButton
        {
            get { return (bool)GetValue(ShowSaveMapButtonProperty); }
            set { SetValue(ShowSaveMapButtonProperty, value); }
        }

        public bool ShowPrintMapButton
        {
            get { return (bool)GetValue(ShowPrintMapButtonProperty); }
            set { SetValue(ShowPrintMapButtonProperty, value); }
        }

        public bool ShowMapOptionsButton
        {
            get { return (bool)GetValue(ShowMapOptionsButtonProperty); }
            set { SetValue(ShowMapOptionsButtonProperty, value); }
        }

        public bool ShowEditMapButton
        {
            get { return (bool)GetValue(ShowEditMapButtonProperty); }
            set { SetValue(ShowEditMapButtonProperty, value); }
        }

        public bool ShowMeasureMapButton
        {
            get { return (bool)GetValue(ShowMeasureMapButtonProperty); }
            set { SetValue(ShowMeasureMapButtonProperty, value); }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Attaches the fit and refresh requests of the new view model when the data context is a
        /// MapViewModel; other data context values attach nothing.
        /// </summary>
        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (this.DataContext is MapViewModel)
            {
                var viewModel = (MapViewModel)this.DataContext;
                viewModel.RequestFit += ViewModel_RequestFit;
                viewModel.RequestRefresh += Refresh;
            }
        }

        /// <summary>
        /// This is triggered when the view model changes and a request to fit the data into view is sent
        /// </summary>
        /// <param name="e"></param>
        private void ViewModel_RequestFit(MapViewModel.RequestFitEventArgs e)
        {
            // only fit if the control is loaded
            if (!MapControl.IsControlLoaded)
                return;

            // Sorts the requested items by kind, merges them all into one viewport, then centres,
            // expands or fits according to the fit mode.
            using (var timer = PerformanceLogger.IsPerformanceLoggingEnabled ? new PerformanceLogger(new System.Diagnostics.StackTrace().GetFrame(0), this) : null)
            {
                var shapeList = new List<ISpatial>();
                var mapItemList = new List<MapItem>();
                var unknownObjectsList = new List<object>();
                Viewport? coordViewport = null;

                // Break apart the fit object into known types
                if (e.Items != null)
                {
                    foreach (var item in e.Items)
                    {
                        if (item is ISpatial)
                            shapeList.Add(item as ISpatial);
                        else if (item is MapItem)
                            mapItemList.Add(item as MapItem);
                        else if (item is Fenrario.Apex.Client.Common.Core.Models.Coordinate)
                        {

                            // Viewport is a value type, so the extent is copied out, grown with
                            // AddPoint and written back; calling AddPoint on the nullable's Value
                            // directly would change only a temporary copy. Example: points (1,1)
                            // then (3,5) give an extent spanning both.
                            if (!coordViewport.HasValue)
                                coordViewport = new Viewport((item as Fenrario.Apex.Client.Common.Core.Models.Coordinate).ToSpatial());
                            else
                            {
                                var extent = coordViewport.Value;
                                extent.AddPoint((item as Fenrario.Apex.Client.Common.Core.Models.Coordinate).ToSpatial());
                                coordViewport = extent;
                            }
                        }
                        else
                            unknownObjectsList.Add(item);
                    }
                }
                else
                {
                    // With no items given, the fit covers every map item currently on the control.
                    mapItemList.AddRange(MapControl.GetAllMapItems());
                }

                // Objects of other kinds are looked up as mappables and replaced by the map items
                // that draw them.
                mapItemList.AddRange(MapControl.GetMapItemsFromMappables(unknownObjectsList));

                // Nothing to fit leaves the current view unchanged.
                if (!mapItemList.Any() && !shapeList.Any() && !coordViewport.HasValue)
                    return;

                mapItemList.AddRange(MapControl.GetMapItemsFromMappables(unknownObjectsList));

                if (timer != null)
                    timer.AdditionalData = string.Format("Request Fit Viewport {0}, Spatial Objects {1}, Map Items {2}",
                        coordViewport, shapeList.Count, mapItemList.Count);

                // Get a viewport that represents every item requested, we'll want to fit all the way around the whole collection
                var viewport = new Viewport();
                // The combined viewport is grown with the coordinate extent, the shape of every
                // map item and every spatial object, so the result surrounds all of them.
                if (coordViewport.HasValue)
                    viewport.AddBoundableObject(coordViewport.Value);

                foreach (var shape in mapItemList)
                    viewport.AddBoundableObject(shape.Shape);

                foreach (var shape in shapeList)
                    viewport.AddBoundableObject(shape);

                // Perform actions based on fit mode
                if (e.FitMode == MapViewModel.FitMode.CenterOn)
                {
                    // Centre mode moves the map to the centre of the combined extent and returns
                    // before any fit, so no zoom change is made here.
                    MapControl.CenterOnPoint(viewport.Center());
                    return;
                }

                // If in expand to fit, expand the viewport to encompass the old viewport as well
                if (e.FitMode == MapViewModel.FitMode.ExpandToFit)
                {
                    // Expand mode does nothing when the current view already surrounds the items;
                    // otherwise the current view is merged in so the new view keeps everything
                    // visible now.
                    if (ViewModel.CurrentViewport.Surrounds(viewport))
                        return;

                    viewport.AddBoundableObject(ViewModel.CurrentViewport);
                }

                // Perform the fit(s)
                if (e.AddBuffer)
                {
                    // With AddBuffer the last argument to FitViewport is 5 instead of 0; the other
                    // two arguments are the same in both calls.
                    MapControl.FitViewport(viewport, 4, 18, 5);
                    return;
                }

                MapControl.FitViewport(viewport, 4, 18, 0);
            }
        }

        // Handle the last request for refresh, issued in the event the map is not loaded prior to the fit request
        private void HandleLastRequestFit()
        {
            // Replays the fit stored on the view model once the control is loaded, then clears it
            // so the stored request runs only once; called on load and on size changes.
            if (ViewModel.LastRequestFitArgs != null && MapControl.IsControlLoaded)
            {
                ViewModel_RequestFit(ViewModel.LastRequestFitArgs);
                ViewModel.LastRequestFitArgs = null;
            }
        }

        // Will trigger on the initial load, but become no-op thereafter
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            HandleLastRequestFit();
        }

        private void MapControl_MouseMove(object sender, MouseEventArgs e)
        {
            // Hover tracking is skipped while tooltips are off or a lasso selection is being
            // drawn.
            if (!ShowTooltip || MapControl.LassoInProgress)
                return;

            var relativePosition = e.GetPosition(this);
            var item = this.GetTopmostMappable(relativePosition);
            // Published on every mouse move over a DomainEntity, regardless of whether the move
            // leaves the hover box.
            if (item != null && item is DomainEntity)
                _eventAggregator.GetEvent<MouseOverMapEntityEvent>().Publish(item as DomainEntity);

            var xDistance = Math.Abs(_hoverPosition.X - relativePosition.X);
            var yDistance = Math.Abs(_hoverPosition.Y - relativePosition.Y);
            // Example: hover point (100,100); a move to (103,102) stays within 4 pixels and the
            // pending timer keeps running, while a move to (105,100) closes the tooltip, restarts
            // the 400 ms timer and makes (105,100) the new hover point.
            if (xDistance > _hoverAreaWidth || yDistance > _hoverAreaWidth)
            {
                _mapTooltipPopup.Close();
                _hoverTimer.Stop();
                _hoverTimer.Start();
                _hoverPosition = relativePosition;
            }
        }

        private void MapControl_MouseLeave(object sender, MouseEventArgs e)
        {
            _hoverTimer.Stop();
            _mapTooltipPopup.Close();
        }

        private void MapControl_MouseDown(object sender, MouseButtonEventArgs e)
        {
            _hoverTimer.Stop();
            _mapTooltipPopup.Close();
        }

        private void HoverTimer_TickHandler(object sender, EventArgs e)
        {
            // Stopped first so the timer fires once per hover; a hidden view opens no tooltip.
            _hoverTimer.Stop();
            if (!this.IsVisible)
                return;

            DisplayTooltipPopup(_hoverPosition);
        }

        private void MapControl_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!ShowContextMenu)
                return;

            var mappablesAtPoint = GetMappablesAtScreenPoint(e.GetPosition(this));
            var contextMenuItems = new List<IContextMenuItem>();

            // Three cases for hits: unrestricted mode offers menus for every object, after
            // optional filtering; a multi-selection that contains the topmost hit offers only
            // actions for the whole selection; otherwise each hit object gets its own entries.
            if (mappablesAtPoint.Count > 0)
            {
                // In map selection mode, do not filter the generic context menu for the map features
                if (SelectionMode == MapSelectionMode.Unrestricted)
                {
                    var filterObjects = mappablesAtPoint;

                    // Subscribers may replace Items on the arguments, and the replaced list is
                    // what gets menu entries.
                    if (FilterContextMenuEntities != null)
                    {
                        var filterEventArgs = new FilterContextMenuItems { Items = mappablesAtPoint };
                        FilterContextMenuEntities(this, filterEventArgs);
                        filterObjects = filterEventArgs.Items;
                    }

                    contextMenuItems.AddRange(GetContextMenuItems(filterObjects));
                }
                // If there are multiple objects selected, don't show anything but the action menu items for those selected
                else if (ViewModel.SelectedItems.Count > 1 &&
                    ViewModel.SelectedItems.Contains(mappablesAtPoint[0]))
                {
                    contextMenuItems.AddRange(GetContextMenuItemsForSelection(mappablesAtPoint[0]));
                }
                else
                {
                    contextMenuItems.AddRange(GetContextMenuItems(mappablesAtPoint));
                }
            }
            else if (ViewModel.ShowContextMenuForBaseLayers)
            {
                // Empty spots give base-layer entries only when the view model enables them, using
                // the map coordinate under the cursor as the target.
                var point = ScreenPointHelper.GetRelativePoint(e.GetPosition(this), this, MapControl);
                var coordinate = MapControl.CoordinateFromScreenPoint(point);
                contextMenuItems.AddRange(GetContextMenuItemsForBaseLayers(coordinate));
            }

            // The shared context menu view opens only when at least one entry was produced.
            if (contextMenuItems.Count > 0)
            {
                _contextMenuView.ViewModel.ContextMenuItems = contextMenuItems;
                _contextMenuView.Show();
            }
        }

        /// <summary>
        /// Open up the arc information if the user holds ALT and clicks on the map. Legacy support.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MapControl_MapClicked(object sender, MapClickedEventArgs e)
        {
            // Only Alt-clicks are handled; the nearest visible arc's range, street, city, state
            // and zip code fill the two lines of the info popup, and the click is marked handled.
            // With no arc found nothing happens and the click is left unhandled.
            if (Keyboard.IsKeyDown(Key.LeftAlt) || Keyboard.IsKeyDown(Key.RightAlt))
            {
                var arc = ViewModel.FindClosestVisualArc(e.Coordinate);
                if (arc == null)
                    return;

                var mapInfoPopupText = string.Format(Views.Resources.MapView.ArcInfoLineOneCaption, arc.Range,
                                            arc.Street) + Environment.NewLine;
                mapInfoPopupText += string.Format(Views.Resources.MapView.ArcInfoLineTwoCaption, arc.City, arc.State,
                                                  arc.ZipCode);
                _mapInfoPopup.PopupInfo = mapInfoPopupText;
                _mapInfoPopup.IsOpen = true;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Every tile request carries the session and business unit keys taken from the resolved
        /// session and region context.
        /// </summary>
        private void MapControl_PreviewMapRequest(MapRequestEventArgs e)
        {
            // Add request headers needed for generating tiles
            e.Request.Headers["SessionGuid"] = _userSession.Guid.ToString();
            e.Request.Headers["BusinessUnitEntityKey"] = _regionContext.BusinessUnit.EntityKey.ToString();

            // While a map-changed-areas refresh is in progress, tiles are requested with
            // RefreshData set.
            if (this._forceServerRefresh)
                e.Request.Headers["RefreshData"] = "true";

            _tileRenderingLogger.LogTileRequested(e.Viewport, e.ZoomLevel, e.CacheId);
        }

        private void MapControl_TileDrawn(TileDrawnEventArgs e)
        {
            _tileRenderingLogger.LogTileDrawn(e.Viewport, e.ZoomLevel, e.CacheId);
        }

        /// <summary>
        /// Passes the control's tool change on to subscribers of this view's MapToolChanged event.
        /// </summary>
        private void MapControl_MapToolChanged(MapTool e)
        {
            if (this.MapToolChanged != null)
                this.MapToolChanged(e);
        }

        /// <summary>
        /// Replaces the view model's search results with the new set and fits the map around them.
        /// </summary>
        private void ShowSearchResultsHandler(object sender, ShowSearchResultsEventArgs e)
        {
            ViewModel.SearchResults.Clear();
            ViewModel.SearchResults.AddRange(e.SearchResults, false);
            ViewModel.Fit(e.SearchResults);
        }

        private void ClearSearchResultsHandler(object sender, EventArgs e)
        {
            ViewModel.SearchResults.Clear();
        }

        private void NavigationRequestHandler(object sender, NavigateMapRequestEventArgs e)
        {
            // A Fit request fits the location; any other navigation type centres on it.
            if (e.Type == NavigateMapRequestEventArgs.NavigationType.Fit)
                ViewModel.Fit(e.Location.ToSpatial());
            else
                ViewModel.CenterOn(e.Location.ToSpatial());
        }

        private void MapControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            HandleLastRequestFit();
        }

        /// <summary>
        /// Keeps the view model's zoom level in step with the control whenever its scale changes.
        /// </summary>
        private void MapControl_OnCurrentScaleChanged(object sender, EventArgs eventArgs)
        {
            ViewModel.CurrentZoomLevel = MapControl.CurrentZoomLevel;
        }

        #endregion

        #region Dependency Functions

        /// <summary>
        /// Static property-changed callback: copies the new collection into a list of MapLayer,
        /// each item must be a MapLayer or the cast throws, then rebuilds the control's layers
        /// through SetLayers.
        /// </summary>
        private static void OnMapLayersChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            if (o is MapView mapView)
            {
                using (PerformanceLogger.IsPerformanceLoggingEnabled ? new PerformanceLogger(new System.Diagnostics.StackTrace().GetFrame(0), mapView, null, mapView.MapLayers) : null)
                {
                    var layers = new List<MapLayer>();
                    foreach (var layer in mapView.MapLayers)
                    {
                        layers.Add((MapLayer)layer);
                    }

                    mapView.SetLayers(layers);
                }
            }
        }

        #endregion

        #region Command Functions

        #region GoToPreviousViewport

        public ICommand GoToPreviousViewport { get; private set; }

        private void GoToPreviousViewportExecute()
        {
            this.MapControl.GoToPreviousViewport();
        }

        #endregion

        #region PrintMapCommand

        public ICommand PrintMapCommand { get; private set; }

        /// <summary>
        /// Executes the print map command.
        /// </summary>
        private void PrintMapExecute()
        {
            // The print view is given this view's live MapControl and the view model's title, then
            // added to a region.
            var printView = _container.Resolve<PrintMapView>();
            printView.ViewModel.TitleText = ViewModel.TitleInfo.Title;
            printView.MapControl = MapControl;

            RegionTool.AddView(printView);
        }

        #endregion

        #region Save Map Command

        public ICommand SaveMapCommand { get; private set; }

        private void SaveMapExecute()
        {
            // The dialog result is a nullable bool; a null result counts as cancelled and nothing
            // is written.
            var saveDialog = new SaveFileDialog { Filter = ProjectResources.SaveMapFilter };
            if (!saveDialog.ShowDialog().GetValueOrDefault())
                return;

            // FileMode.Create overwrites an existing file; the map is rendered to a bitmap and
            // written as a single-frame PNG.
            using (var fs = new FileStream(saveDialog.FileName, FileMode.Create))
            {
                var bitmapImage = MapControl.ToBitmap();
                var encoder = new PngBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(bitmapImage));
                encoder.Save(fs);
            }
        }

        #endregion

        #region AddEditMap Command

        public ICommand EditMapCommand { get; private set; }

        /// <summary>
        /// Users without the polygon edit permission get a message instead of the edit view.
        /// </summary>
        private void EditMapExecute()
        {
            // First permissions
            if (UserPermissions.Current.HasPermission(Permission.AddEditMapPolygons))
            {
                // Unset the map tool, as it causes complications if it is active while ending edit mode.
                MapTool = null;

                // The edit view is added to a region before it receives the current viewport.
                var editMapView = _container.Resolve<IMapEditView>();

                RegionTool.AddView(editMapView);
                editMapView.SetViewport(ViewModel.CurrentViewport);

                return;
            }
            _userMessageService.ShowMessage(Views.Resources.MapView.EditMapPermissionRequiredTitle,
                                Views.Resources.MapView.EditMapPermissionRequiredMessage);
        }

        #endregion

        #region TapeMeasure Command

        public ICommand TapeMeasureCommand { get; private set; }

        /// <summary>
        /// Acts as a toggle: a running tape measure is switched off, otherwise a new one starts
        /// using the distance unit from the resolved measurement options.
        /// </summary>
        private void TapeMeasureExecute()
        {
            if (MapTool is TapeMeasureTool)
            {
                MapTool = null;
                return;
            }

            var measurementOptions = GetMeasurementOptions();
            MapTool = new TapeMeasureTool(measurementOptions.DistanceUnit);
        }

        #endregion

        private void InitializeCommands()
        {
            GoToPreviousViewport = new DelegateCommandEx(GoToPreviousViewportExecute, _logger);
            PrintMapCommand = new DelegateCommandEx(PrintMapExecute, _logger, false);
            SaveMapCommand = new DelegateCommandEx(SaveMapExecute, _logger);
            EditMapCommand = new DelegateCommandEx(EditMapExecute, _logger);
            TapeMeasureCommand = new DelegateCommandEx(TapeMeasureExecute, _logger);
        }

        #endregion

        /// <summary>
        /// Get the appropriate measurement units based off of the user's preferences
        /// </summary>
        /// <returns></returns>
        private MeasurementOptions GetMeasurementOptions()
        {
            var overallMeasurementOptions = SingleRegionContext.CurrentMeasurementOptions;
            var container = ServiceLocator.Current.GetInstance<UserSession>();
            var userSettings = container.User.Settings;
            // An explicit cast, so a current context that is not a RegionContext throws here; a
            // null context leaves businessUnit null through the null-conditional access.
            var regionContext = (RegionContext)SingleRegionContext.Current;
            var businessUnit = regionContext?.BusinessUnit;

            if (userSettings.MeasurementOptions != null)
                overallMeasurementOptions = userSettings.MeasurementOptions;
            else if (businessUnit?.MeasurementOptions != null)
                overallMeasurementOptions = businessUnit.MeasurementOptions;

            return overallMeasurementOptions;
        }

        /// <summary>
        /// Shows the tooltip only when between 1 and 100 mappables are under the point; 0 or more
        /// than 100 closes it.
        /// </summary>
        private void DisplayTooltipPopup(Point screenPoint)
        {
            if (!ShowTooltip)
                return;

            var mappables = GetMappablesAtScreenPoint(screenPoint).OfType<IMappable>();
            var mappablesCount = mappables.Count();
            if (mappablesCount > 0 && mappablesCount <= 100)
            {
                _mapTooltipPopup.Items = mappables;
                _mapTooltipPopup.Open();
            }
            else
            {
                _mapTooltipPopup.Close();
            }
        }

        /// <summary>
        /// Closes the popup and stops the timer, so no pending tick reopens it.
        /// </summary>
        protected void CloseTooltipPopup()
        {
            _mapTooltipPopup.Close();
            _hoverTimer.Stop();
        }

        /// <summary>
        /// Builds entries for a multi-selection: only when the topmost hit is a DomainEntity and
        /// every selected item has exactly its runtime type; otherwise returns an empty list.
        /// </summary>
        private List<IContextMenuItem> GetContextMenuItemsForSelection(object topmostItem)
        {
            var contextMenuItems = new List<IContextMenuItem>();

            if (!(topmostItem is DomainEntity))
                return contextMenuItems;

            if (ViewModel.SelectedItems.Any(s => s.GetType() != topmostItem.GetType()))
                return contextMenuItems;

            // The generic method is found by name through reflection and closed over the topmost
            // item's runtime type, so renaming GetEntityContextMenuItems breaks this lookup
            // without a compile error.
            var actions = GenericsHelper.InvokeGenericMethod(this.GetType(),
                    "GetEntityContextMenuItems", this, topmostItem.GetType(), new object[] { ViewModel.SelectedItems, topmostItem }) as List<IContextMenuItem>;

            if (actions != null)
                contextMenuItems.AddRange(actions);

            // Subscribers get the whole selection and the same list, so entries they add appear in
            // the menu returned here.
            if (this.MapContextMenuOpening != null)
                this.MapContextMenuOpening(new ContextMenuOpeningPayload(ViewModel.SelectedItems, contextMenuItems));

            return contextMenuItems;
        }

        /// <summary>
        /// No built-in entries exist for empty map spots; only subscribers to MapContextMenuOpening
        /// can fill this list, using the clicked coordinate as the target.
        /// </summary>
        private List<IContextMenuItem> GetContextMenuItemsForBaseLayers(Coordinate coordinate)
        {
            var contextMenuItems = new List<IContextMenuItem>();
            if (this.MapContextMenuOpening != null)
                this.MapContextMenuOpening(new ContextMenuOpeningPayload(new List<object> { coordinate }, contextMenuItems));
            return contextMenuItems;
        }

        /// <summary>
        /// Builds actions per DomainEntity among the hits; other objects are ignored. With one
        /// entity its actions go straight into the menu, with more each entity's actions are packed
        /// into a sub-menu named by its short string, up to the entity limit.
        /// </summary>
        private List<IContextMenuItem> GetContextMenuItems(List<object> items)
        {
            var contextMenuItems = new List<IContextMenuItem>();
            var entities = items.OfType<DomainEntity>();

            foreach (var item in entities)
            {
                var actions = new List<IContextMenuItem>();

                var item1 = item;
                var work = new List<DomainEntity> { item1 };
                // Calls GetEntityContextMenuItems through reflection with this entity's runtime
                // type, passing a one-item list and the entity as focus.
                var invoked = GenericsHelper.InvokeGenericMethod(this.GetType(),
                    "GetEntityContextMenuItems", this, item1.GetType(), work, item1) as List<IContextMenuItem>;

                if (invoked != null)
                    actions.AddRange(invoked);

                // Allow context menu event to be intercepted for un-registered types or for sub-menu items
                if (this.MapContextMenuOpening != null)
                    this.MapContextMenuOpening(new ContextMenuOpeningPayload(new List<object> { item }, actions)
                                                   {
                                                       // IsSubMenu tells subscribers that their entries
                                                       // will be packed into a per-entity sub-menu.
                                                       IsSubMenu = entities.Count() > 1,
                                                       Key = ManifestKey ?? Guid.Empty
                                                   });

                // Pack context menu entries into sub-menus if there are more
                // than one item in the list
                if (entities.Count() > 1)
                {
                    var ctx = new ContextMenuItem("EntitySubMenu", item.ToShortString(), actions);
                    contextMenuItems.Add(ctx);

                    // If we hit the limit of how long the list should be, break
                    if (contextMenuItems.Count == _contextMenuEntityLimit)
                        break;
                }
                else
                {
                    contextMenuItems.AddRange(actions);
                }
            }

            return contextMenuItems;
        }

        /// <summary>
        /// Get the entity action items for the supplied object
        /// </summary>
        private List<IContextMenuItem> GetEntityContextMenuItems<T>(System.Collections.IList entities, T focusedEntity)
            where T : DomainEntity
        {
            // Every item must be castable to T; the selection path checks this beforehand by
            // requiring all selected items to share the runtime type.
            var entitiesAsEntityList = entities.Cast<T>().ToList();

            try
            {
                // A type with no registered actions service fails resolution and yields an empty
                // list, leaving only entries added by MapContextMenuOpening subscribers.
                return _container.Resolve<IEntityActionsService<T>>().GetContextMenuItems(entitiesAsEntityList, focusedEntity);
            }
            catch (ResolutionFailedException)
            {
                return new List<IContextMenuItem>();
            }
        }

        /// <summary>
        /// Chooses where a drop on a route lands: a stop found near the point gets a Before
        /// position, otherwise the last serviceable stop gets After; when no stop accepts the drop,
        /// the route itself becomes the target with no position.
        /// </summary>
        private bool CanDropForRoute(Point dropPoint, DropObject dropObject, DomainEntity route)
        {
            // An 8 by 8 pixel box centred on the drop point is converted to map coordinates and
            // used to search for a nearby stop; example: a drop at (50,50) searches between
            // (46,46) and (54,54).
            var relativeNorthWestPoint = new Point(dropPoint.X - 4, dropPoint.Y - 4);
            var relativeSouthEastPoint = new Point(dropPoint.X + 4, dropPoint.Y + 4);
            var dropPointViewport = new Viewport();
            dropPointViewport.AddBoundableObject(CoordinateFromScreenPoint(relativeNorthWestPoint));
            dropPointViewport.AddBoundableObject(CoordinateFromScreenPoint(relativeSouthEastPoint));
            DomainEntity entity = null;

            if (route is Route)
            {
                entity = _routePathService.GetNextStop(route as Route, dropPointViewport);

                if (entity != null)
                {
                    dropObject.DropPosition = DropPosition.Before;
                }
                else if ((route as Route).ServiceableStops.Any())
                {
                    entity = (route as Route).ServiceableStops.Last();
                    dropObject.DropPosition = DropPosition.After;
                }
            }
            else if (route is RouteTemplate)
            {
                entity = _routePathService.GetNextStopTemplate(route as RouteTemplate, dropPointViewport);
                if (entity != null)
                {
                    dropObject.DropPosition = DropPosition.Before;
                }
                else if ((route as RouteTemplate).ServiceableStopTemplates.Any())
                {
                    entity = (route as RouteTemplate).ServiceableStopTemplates.Last();
                    dropObject.DropPosition = DropPosition.After;
                }
            }

            dropObject.ObjectDroppedOn = entity;

            if (entity != null && EntityActionsHelper.DropAllowedByEntityType(entity.GetType(), dropObject))
            {
                return true;
            }

            // The stop position is reset before falling back to the route, so the route check
            // never sees a Before or After left over from a rejected stop.
            dropObject.DropPosition = DropPosition.None;
            dropObject.ObjectDroppedOn = route;
            return EntityActionsHelper.DropAllowedByEntityType(route.GetType(), dropObject);
        }

        /// <summary>
        /// Drops on a recurring order are redirected to its first territory; an order without
        /// territories, or an object that is not a RecurringOrder, refuses the drop.
        /// </summary>
        private bool CanDropForRecurringOrder(Point dropPoint, DropObject dropObject, DomainEntity recurringOrder)
        {
            var nRecurringOrder = recurringOrder as RecurringOrder;
            if (nRecurringOrder != null)
            {
                if (nRecurringOrder.Territories != null && nRecurringOrder.Territories.Any())
                {
                    var entity = nRecurringOrder.Territories[0];
                    dropObject.ObjectDroppedOn = entity;
                    return EntityActionsHelper.DropAllowedByEntityType(entity.GetType(), dropObject);
                }
                return false;
            }
            return false;
        }

        private void MapChangeAreasPreviewEventHandler(object o)
        {
            // Set by the preview event and cleared by the completed event, bracketing the period
            // in which tile requests ask for fresh data.
            this._forceServerRefresh = true;
        }

        private void MapChangeAreasUpdatedEventHandler(object o)
        {
            this._forceServerRefresh = false;
        }

        #region IDragDropView members

        /// <summary>
        /// Check if the drag should be allowed, and cancel it if so
        /// </summary>
        /// <param name="dragPoint"></param>
        /// <returns></returns>
        public bool CanDrag(Point dragPoint)
        {
            // No drag starts while a map tool is in use or drag and drop is turned off.
            if (this.MapControl.IsMapToolInUse)
            {
                return false;
            }

            if (!AllowDragDrop)
                return false;

            var mapItemsAtPoint = GetTopmostMapItem(dragPoint);
            var canDrag = mapItemsAtPoint != null && mapItemsAtPoint.CanDrag && mapItemsAtPoint.SourceObject != null;
            // Panning is switched off when an item can be dragged, so the press starts an item
            // drag, and switched back on otherwise.
            MapControl.AllowDragPanning = !canDrag;
            return canDrag;
        }

        /// <summary>
        /// Check if we can drop the object onto the map
        /// </summary>
        /// <param name="dropPoint"></param>
        /// <param name="dropObject"></param>
        /// <returns></returns>
        public bool CanDrop(Point dropPoint, DropObject dropObject)
        {
            // Runs repeatedly during a drag; besides answering, it fills ObjectDroppedOn and
            // DropPosition on the drop object, which HandleDrop relies on later.
            if (!AllowDragDrop)
                return false;

            // Close the popup if it is open, but it shouldn't be for drops
            if (_dragHoverPosition.HasValue)
            {
                // Closes the drag tooltip once the pointer moves more than 4 pixels from the last
                // DragHover point, and stops tracking until the next DragHover.
                var xDistance = Math.Abs(_dragHoverPosition.Value.X - dropPoint.X);
                var yDistance = Math.Abs(_dragHoverPosition.Value.Y - dropPoint.Y);

                if (xDistance > _hoverAreaWidth || yDistance > _hoverAreaWidth)
                {
                    CloseTooltipPopup();
                    _dragHoverPosition = null;
                }
            }

            var mapItemsAtPoint = GetTopmostMapItem(dropPoint);
            // Only map items that accept drops and have a source object can be targets.
            if (mapItemsAtPoint == null || mapItemsAtPoint.CanDropOn == false || mapItemsAtPoint.SourceObject == null)
                return false;

            // Check routes first, as they are treated differently
            if (mapItemsAtPoint.SourceObject is Route || mapItemsAtPoint.SourceObject is RouteTemplate)
            {
                //Check if can drop for route
                return CanDropForRoute(dropPoint, dropObject, mapItemsAtPoint.SourceObject as DomainEntity);
            }

            // Check the recurring order next
            if (mapItemsAtPoint.SourceObject is RecurringOrder)
            {
                //Check if can drop for recurring order
                return CanDropForRecurringOrder(dropPoint, dropObject, mapItemsAtPoint.SourceObject as DomainEntity);
            }

            dropObject.ObjectDroppedOn = mapItemsAtPoint.SourceObject;
            return EntityActionsHelper.DropAllowedByEntityType(mapItemsAtPoint.SourceObject.GetType(), dropObject);
        }

        /// <summary>
        /// Get the object being dragged, package it
        /// </summary>
        /// <param name="dragPoint"></param>
        /// <returns></returns>
        public DropObject GetDragItem(Point dragPoint)
        {
            // Builds the dragged payload: the whole selection when the pressed entity is selected,
            // otherwise just that entity; returns null when no DomainEntity is under the point.
            var sourceEntity = GetTopmostMappable(dragPoint) as DomainEntity;
            if (sourceEntity == null)
                return null;

            System.Collections.IList sourceList;
            if (ViewModel.SelectedItems.Contains(sourceEntity))
            {
                // Mixed selections are narrowed to their shared interface, so both kinds travel
                // together; example: stops plus unassigned order groups become a list of
                // IOrderContainer.
                if (ViewModel.SelectedItems.Any(i => i is Stop) && ViewModel.SelectedItems.Any(i => i is UnassignedOrderGroup))
                {
                    sourceList = ViewModel.SelectedItems.OfType<IOrderContainer>().ToList();
                }
                else if (ViewModel.SelectedItems.Any(i => i is Stop) && ViewModel.SelectedItems.Any(i => i is RecurringOrder))
                {
                    sourceList = ViewModel.SelectedItems.OfType<IOrderContainer>().ToList();
                }
                else if (ViewModel.SelectedItems.Any(i => i is Location) && ViewModel.SelectedItems.Any(i => i is StopTemplate))
                {
                    sourceList = ViewModel.SelectedItems.OfType<IStopTemplateLocationContainer>().ToList();
                }
                else if (ViewModel.SelectedItems.Any(s => s is Stop))
                    sourceList = ViewModel.SelectedItems.OfType<Stop>().ToList();
                else
                    sourceList = EntityActionsHelper.PutEntitiesInListByEntityType(ViewModel.SelectedItems[0].GetType(), ViewModel.SelectedItems);
            }
            else
            {
                sourceList = EntityActionsHelper.PutEntityInListByEntityType(sourceEntity.GetType(), sourceEntity);
            }

            var dropObject = new DropObject()
            {
                DropData = sourceList
            };

            // The tooltip is closed as the drag starts, so it does not stay open while dragging.
            CloseTooltipPopup();

            return dropObject;
        }

        /// <summary>
        /// Execute the final drop
        /// </summary>
        /// <param name="dropPoint"></param>
        /// <param name="dropObject"></param>
        public void HandleDrop(Point dropPoint, DropObject dropObject)
        {
            // Relies on CanDrop having set ObjectDroppedOn; the drop is checked once more against
            // that target's type before it runs.
            var dropEntityType = dropObject.ObjectDroppedOn.GetType();
            if (!EntityActionsHelper.DropAllowedByEntityType(dropEntityType, dropObject))
                return;

            EntityActionsHelper.ExecuteDropByEntityType(dropEntityType, dropObject);
        }

        /// <summary>
        /// Clear the drag tracking point
        /// </summary>
        public void DragExit()
        {
            _dragHoverPosition = null;
        }

        /// <summary>
        /// Show the information about the drag
        /// </summary>
        /// <param name="hoverPoint"></param>
        /// <param name="dropObject"></param>
        public void DragHover(Point hoverPoint, DropObject dropObject)
        {
            // The tooltip follows the drag, and the recorded point lets CanDrop close it once the
            // pointer moves on.
            DisplayTooltipPopup(hoverPoint);
            _dragHoverPosition = hoverPoint;
        }

        #endregion
    }
    #endregion
}
