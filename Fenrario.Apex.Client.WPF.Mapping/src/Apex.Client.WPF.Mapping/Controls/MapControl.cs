/*
 * Hosts a map inside a WPF ContentControl and lays it out with an info label and a collapsible
 * map-tool panel. Layers arrive through BackgroundLayers and ForegroundLayers and are sorted into
 * private lists; UpdateOverlays then rebuilds the map's overlay stack from those layers. Mouse and
 * key input passes through preview handlers that offer each event to the active MapTool first,
 * then handle clicks, rollover, selection and item dragging, using the item lists for hit testing.
 * SelectedItems is the selection state, and its change notifications set IsSelected on the
 * matching map items. ToBitmap renders the visible overlays into an offscreen image for export.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Configuration;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Fenrario.Apex.Client.Common.Foundation;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Mapping.Collections;
using Fenrario.Apex.Client.WPF.Mapping.Enums;
using Fenrario.Apex.Client.WPF.Mapping.Events;
using Fenrario.Apex.Client.WPF.Mapping.Extensions;
using Fenrario.Apex.Client.WPF.Mapping.Interfaces;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Apex.Client.WPF.Mapping.MapTools;
using Fenrario.Apex.Client.WPF.Mapping.Overlays;
using Fenrario.Apex.Client.WPF.Mapping.Resources;
using Fenrario.Apex.Client.WPF.Mapping.Tools;
using Fenrario.Base.Spatial;
using Fenrario.Base.SystemExtensions;
using ThinkGeo.MapSuite.Core;
using ThinkGeo.MapSuite.WpfDesktopEdition;
using Point = System.Windows.Point;

namespace Fenrario.Apex.Client.WPF.Mapping.Controls
{
    public class MapControl : ContentControl, IDisposable
    {
        /// <summary>
        /// The wrapped map that every extent, overlay, coordinate conversion and redraw goes
        /// through; the constructor creates it before SetContent places it in the grid.
        /// </summary>
        private readonly WpfMapEx _map;

        /// <summary>
        /// Sizes the image to the map's current on-screen width and height, truncated to whole
        /// pixels, and fits no particular extent.
        /// </summary>
        public BitmapSource ToBitmap()
        {
            return ToBitmap((int)_map.ActualWidth, (int)_map.ActualHeight);
        }

        /// <summary>
        /// Renders offscreen at 96 DPI. It starts from the current extent snapped to a zoom level.
        /// If extentToFit lies inside that extent, it zooms in one level at a time while the area
        /// still fits. It then paints a land-coloured base and draws each visible layer, edit and
        /// WMS overlay in overlay order. Overlays of other types are not drawn.
        /// </summary>
        public BitmapSource ToBitmap(int width, int height, RectangleShape extentToFit = null)
        {
            var target = new RenderTargetBitmap(width, height, 96, 96, PixelFormats.Pbgra32);

            var canvas = new DrawingVisualGeoCanvas();

            var currentExtent = _map.CurrentExtent;
            // Shrinks the working extent inward before snapping, so the exported view starts a
            // little tighter than what is on screen.
            currentExtent.ScaleDown(20);
            // Snapping makes the extent match one of the map's zoom levels for the requested image
            // size, so the scale read back on the next line falls on a level boundary.
            var currentExtentSnappedToZoomLevels = ExtentHelper.SnapToZoomLevel(currentExtent, GeographyUnit.Meter, width, height, _map.ZoomLevelSet);
            // This scale controls the zoom loop below and is also passed to the WMS layers built
            // for the export.
            var currentScale = ExtentHelper.GetScale(currentExtentSnappedToZoomLevels, width, GeographyUnit.Meter);

            // Determine the minimum zoom level needed to fit the Extent to Fit
            if (extentToFit != null && currentExtentSnappedToZoomLevels.Contains(extentToFit))
            {
                // Worked example: if the snapped extent is at level 12 and extentToFit still fits
                // at levels 13 and 14 but not at 15, the loop adopts 13, then 14, then stops after
                // testing 15. At level 20 the increment is skipped, so the same scale is tested
                // again and the loop condition ends it.
                RectangleShape zoomedExtent;
                do
                {
                    var newZoomLevel = ZoomLevelHelper.ZoomLevelFromScale(currentScale);

                    // Don't allow this zoom level to exceed the highest zoom level
                    if (newZoomLevel < 20)
                    {
                        ++newZoomLevel;
                    }

                    // The zoomed extent is computed around the snapped extent at the next level's
                    // scale, for the target image size.
                    var zoomedScale = ZoomLevelHelper.ScaleFromZoomLevel(newZoomLevel);
                    zoomedExtent = ExtentHelper.ZoomToScale(zoomedScale, currentExtentSnappedToZoomLevels, GeographyUnit.Meter, width, height);

                    // The new extent and scale are kept only while the area still fits. The first
                    // level that fails leaves the previous level in place and also ends the loop.
                    if (zoomedExtent.Contains(extentToFit))
                    {
                        currentExtentSnappedToZoomLevels = zoomedExtent;
                        currentScale = zoomedScale;
                    }
                }
                while (zoomedExtent.Contains(extentToFit) && ZoomLevelHelper.ZoomLevelFromScale(currentScale) < 20);
            }

            // Everything drawn from here on is clipped and projected to the chosen extent in the
            // map's unit.
            canvas.BeginDrawing(target, currentExtentSnappedToZoomLevels, _map.MapUnit);

            // Copies the ARGB components of the base land area style's fill colour into a new
            // brush.
            var mainLandBrush = new GeoSolidBrush(new GeoColor(WorldMapKitAreaStyles.BaseLand().FillSolidBrush.Color.AlphaComponent, WorldMapKitAreaStyles.BaseLand().FillSolidBrush.Color.RedComponent, WorldMapKitAreaStyles.BaseLand().FillSolidBrush.Color.GreenComponent, WorldMapKitAreaStyles.BaseLand().FillSolidBrush.Color.BlueComponent));

            // The land fill is drawn first so that every layer drawn afterwards paints over it.
            canvas.DrawArea(currentExtentSnappedToZoomLevels, mainLandBrush, DrawingLevel.LevelOne);

            // One candidate collection is handed to every layer's Draw call, so all layers in this
            // render share it.
            var candidates = new Collection<SimpleCandidate>();
            foreach (var overlay in _map.Overlays)
            {
                if (overlay is LayerOverlay && overlay.IsVisible)
                {
                    var layerOverlay = (LayerOverlay) overlay;
                    foreach (var layer in layerOverlay.Layers)
                    {
                        // Each layer is opened just for this draw and closed right after.
                        layer.Open();
                        layer.Draw(canvas, candidates);
                        layer.Close();
                    }
                }
                else if (overlay is EditInteractiveOverlay && overlay.IsVisible)
                {
                    var editOverlay = (EditInteractiveOverlay) overlay;
                    var layer = editOverlay.EditShapesLayer;
                    
                    layer.Open();
                    layer.Draw(canvas, candidates);
                    layer.Close();
                }
                else if (overlay is WmsLayerOverlay && overlay.IsVisible)
                {
                    var wmsLayerOverlay = (WmsLayerOverlay) overlay;
                    // WMS overlays are not drawn directly; a fresh tiled layer is built for them
                    // at the export scale.
                    var layer = GetTiledWmsLayer(wmsLayerOverlay, currentScale);

                    layer.Open();
                    layer.Draw(canvas, candidates);
                    layer.Close();
                }
            }

            // The canvas has to finish drawing before the returned bitmap holds the rendered
            // content.
            canvas.EndDrawing();
            return target;
        }

        /// <summary>
        /// Builds a tiled WMS layer from the overlay's server URIs, its LAYERS and STYLES
        /// parameters and its tile cache. The export scale is added as a SCALE parameter, and the
        /// layer uses the shared zoom level set.
        /// </summary>
        private TiledWmsLayer GetTiledWmsLayer(WmsLayerOverlay overlay, double scale)
        {
            var wmsLayer = new TiledWmsLayer(overlay.ServerUris)
            {
                ZoomLevelSet = ZoomLevelHelper.ZoomLevelSet,
                ActiveLayerNames = {overlay.Parameters["LAYERS"]},
                ActiveStyleNames = {overlay.Parameters["STYLES"]},
                Parameters = {{"SCALE", scale.ToString()}},
                TileCache = overlay.TileCache
            };
            // Routes this layer's tile requests through the same PreviewMapRequest path that
            // on-screen tiles use.
            wmsLayer.SendingWebRequest += OnSendingTileRequest;

            return wmsLayer;
        }

        /// <summary>
        /// Takes the tile's extent, zoom level and cache id and raises PreviewMapRequest. Senders
        /// that are not UriTile report zoom level 0, an empty rectangle and an empty cache id.
        /// </summary>
        private void OnSendingTileRequest(object sender, SendingWebRequestEventArgs eventArgs)
        {
            var zoomLevel = 0;
            var tileExtent = new RectangleShape();
            var cacheId = string.Empty;

            if (sender is UriTile)
            {
                var tile = sender as UriTile;
                tileExtent = tile.TargetExtent;
                // The tile's zoom index starts at 0, while zoom levels elsewhere in this control
                // start at 1 (FitViewport reads level 1 from element 0), hence the +1.
                zoomLevel = tile.ZoomLevelIndex + 1;
                if (tile.TileCache != null)
                {
                    cacheId = tile.TileCache.CacheId;
                }
            }

            UpdateMapRequest(eventArgs.WebRequest, tileExtent, zoomLevel, cacheId);
        }

        #region DragDrop Support
        /// <summary>
        /// Bubbling routed events, so handlers on parent elements also receive drag notifications.
        /// </summary>
        public static readonly RoutedEvent ItemsDraggingEvent = EventManager.RegisterRoutedEvent("ItemsDragging", RoutingStrategy.Bubble, typeof(ItemsDraggingEventHandler), typeof(MapControl));
        public static readonly RoutedEvent ItemsDragEndedEvent = EventManager.RegisterRoutedEvent("ItemsDragEnded", RoutingStrategy.Bubble, typeof(ItemsDragEndedEventHandler), typeof(MapControl));

        /// <summary>
        /// Items taking part in the current press or drag. EndDrag and a release that never became
        /// a drag both clear it.
        /// </summary>
        private readonly List<MapItem> _dragMapItems = new List<MapItem>();
        /// <summary>
        /// Pixel threshold on either axis. Movement beyond it turns a press into a drag, and the
        /// same threshold cancels a pending map click.
        /// </summary>
        private const int _minimumDragDistance = 4;
        /// <summary>
        /// Set on a press over a draggable item and cleared once the threshold is crossed or the
        /// button is released, so a non-null value means a drag is pending.
        /// </summary>
        private Point? _dragScreenPoint;
        /// <summary>
        /// True from the first move past the threshold until EndDrag runs on release.
        /// </summary>
        private bool _isDragging;
        /// <summary>
        /// Pan setting saved at press time, restored on release because drag panning is switched
        /// off for the duration of a drag.
        /// </summary>
        private bool _panningState;

        /// <summary>
        /// Called once from the constructor. These handlers are attached after the constructor's
        /// own mouse handlers.
        /// </summary>
        private void InitializeDragDrop()
        {
            // DragDrop events
            PreviewMouseLeftButtonDown += DragDropPreviewMouseLeftButtonDownHandler;
            PreviewMouseLeftButtonUp += DragDropPreviewMouseLeftButtonUpHandler;
            PreviewMouseMove += DragDropPreviewMouseMoveHandler;
        }

        /// <summary>
        /// Gets or sets a value indicating whether drag drop is currently enabled.
        /// </summary>
        /// <value>
        /// <c>true</c> if drag drop is currently enabled; otherwise, <c>false</c>.
        /// </value>
        public bool DragDropEnabled { get; set; }

        /// <summary>
        /// Occurs when one or more map items are being dragged.
        /// </summary>
        public event ItemsDraggingEventHandler ItemsDragging
        {
            add { AddHandler(ItemsDraggingEvent, value); }
            remove { RemoveHandler(ItemsDraggingEvent, value); }
        }

        /// <summary>
        /// Occurs when one or more map items were being dragged but have stopped being dragged.
        /// </summary>
        public event ItemsDragEndedEventHandler ItemsDragEnded
        {
            add { AddHandler(ItemsDragEndedEvent, value); }
            remove { RemoveHandler(ItemsDragEndedEvent, value); }
        }

        /// <summary>
        /// A press with Shift held is ignored here. Otherwise the topmost item under the pointer
        /// becomes the pending drag item if it allows dragging. Drag panning is switched off so
        /// that moving the mouse drags the item instead of panning the map.
        /// </summary>
        private void DragDropPreviewMouseLeftButtonDownHandler(object sender, MouseButtonEventArgs eventArgs)
        {
            if (DragDropEnabled)
            {
                if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
                {
                    return;
                }

                // This position is relative to the inner map, while the move handler measures
                // relative to the control.
                var screenPoint = eventArgs.GetPosition(_map);
                var mapItem = GetTopmostMapItem(screenPoint);

                if (mapItem != null && mapItem.CanDrag)
                {
                    _dragScreenPoint = screenPoint;
                    _dragMapItems.Add(mapItem);
                    _panningState = AllowDragPanning;
                    AllowDragPanning = false;
                }
            }
        }

        /// <summary>
        /// When a drag is active, a release inside the control ends it with the released
        /// coordinate. A release outside ends it as canceled with a default coordinate. A press
        /// that never crossed the threshold is simply forgotten. Both paths restore the saved pan
        /// mode.
        /// </summary>
        private void DragDropPreviewMouseLeftButtonUpHandler(object sender, MouseButtonEventArgs eventArgs)
        {
            if (DragDropEnabled && _isDragging)
            {
                var screenPoint = eventArgs.GetPosition(this);
                // Decides between a normal drop and a canceled drag.
                var isPointOnMap = screenPoint.IsPointOnElement(this);

                Coordinate coordinate;
                if (isPointOnMap)
                {
                    coordinate = CoordinateFromScreenPoint(screenPoint);
                }
                else
                {
                    coordinate = new Coordinate();
                }

                EndDrag(coordinate, !isPointOnMap);
                AllowDragPanning = _panningState;
            }
            else if (DragDropEnabled && _dragScreenPoint != null)
            {
                _dragScreenPoint = null;
                _dragMapItems.Clear();
                AllowDragPanning = _panningState;
            }
        }

        /// <summary>
        /// While a drag is pending, movement of more than 4 pixels on either axis starts it. For
        /// example, from (100,100), a move to (103,105) starts the drag because 5 &gt; 4. Once
        /// dragging, every move raises ItemsDragging with the world coordinate under the pointer.
        /// </summary>
        private void DragDropPreviewMouseMoveHandler(object sender, MouseEventArgs eventArgs)
        {
            if (DragDropEnabled)
            {
                var screenPoint = eventArgs.GetPosition(this);

                if (_dragScreenPoint != null)
                {
                    var xDiff = Math.Abs(screenPoint.X - _dragScreenPoint.Value.X);
                    var yDiff = Math.Abs(screenPoint.Y - _dragScreenPoint.Value.Y);
                    if (xDiff > _minimumDragDistance || yDiff > _minimumDragDistance)
                    {
                        // Clearing the pending point makes the threshold test run only once per
                        // drag.
                        _dragScreenPoint = null;
                        _isDragging = true;
                    }
                }

                if (_isDragging)
                {
                    var coordinate = CoordinateFromScreenPoint(screenPoint);
                    var eventArgsItemsDragging = new MapItemDragEventArgs(_dragMapItems, coordinate, false);
                    eventArgsItemsDragging.RoutedEvent = ItemsDraggingEvent;
                    RaiseEvent(eventArgsItemsDragging);
                }
            }
        }

        /// <summary>
        /// Copies the item list before clearing the field, so handlers of ItemsDragEnded receive
        /// the items while the control's own drag state is already reset.
        /// </summary>
        private void EndDrag(Coordinate coordinate, bool canceled)
        {
            var draggedItems = new List<MapItem>(_dragMapItems);
            _dragMapItems.Clear();
            _isDragging = false;

            var eventArgsDragEnded = new MapItemDragEventArgs(draggedItems, coordinate, canceled);
            eventArgsDragEnded.RoutedEvent = ItemsDragEndedEvent;
            RaiseEvent(eventArgsDragEnded);
        }

        #endregion

        #region Selection Support

        /// <summary>
        /// Holds either source objects or MapItems (used directly when an item has no source
        /// object). Assigning a new collection attaches the change handler that applies IsSelected
        /// to map items.
        /// </summary>
        public static DependencyProperty SelectedItemsProperty = DependencyProperty.Register("SelectedItems",
                                                                                             typeof(ObservableCollectionEx<object>),
                                                                                             typeof(MapControl), new PropertyMetadata(OnSelectedItemsPropertyChanged));

        public ObservableCollectionEx<object> SelectedItems
        {
            get { return (ObservableCollectionEx<object>)GetValue(SelectedItemsProperty); }
            set { SetValue(SelectedItemsProperty, value); }
        }

        private MapSelectionMode _selectionMode;

        /// <summary>
        /// Turns the lasso layer on only for MultiWithLasso. The lasso layer must already exist,
        /// which is why InitializeSelection creates it before the first assignment.
        /// </summary>
        public MapSelectionMode SelectionMode
        {
            get { return _selectionMode; }
            set
            {
                _selectionMode = value;
                _lassoSelectionLayer.IsEnabled = _selectionMode == MapSelectionMode.MultiWithLasso;
            }
        }

        /// <summary>
        /// Created in InitializeSelection and added to _drawLayers, so it takes part in the same
        /// draw-layer handling as foreground draw layers.
        /// </summary>
        private LassoSelectionLayer _lassoSelectionLayer;

        public List<Type> LassoSelectionTypes
        {
            get { return _lassoSelectionLayer.SelectionTypes; }
        }

        public bool LassoInProgress
        {
            get { return _lassoSelectionLayer.DrawingEnabled; }
        }

        /// <summary>
        /// Selection mode in effect before the first MapTool was set. Setting MapTool back to null
        /// restores it.
        /// </summary>
        private MapSelectionMode _originalSelectionMode;

        /// <summary>
        /// Runs from the constructor after ForegroundLayers has been assigned. That assignment
        /// clears _drawLayers, and running it later would drop the lasso layer added here.
        /// </summary>
        private void InitializeSelection()
        {
            SelectedItems = new ObservableCollectionEx<object>();

            PreviewMouseDown += SelectionPreviewMouseDownHandler;

            _lassoSelectionLayer = new LassoSelectionLayer {ParentControl = this, DataContext = DataContext};
            _drawLayers.Add(_lassoSelectionLayer);
            SelectionMode = MapSelectionMode.Single;
        }

        /// <summary>
        /// Click selection. Shift, mode None, or a right button press in MultiDefault leave the
        /// selection alone. Clicking an unselected selectable item either replaces the selection or
        /// adds to it. Ctrl-clicking a selected item in a multi mode removes it. A plain click on
        /// an already selected item changes nothing.
        /// </summary>
        private void SelectionPreviewMouseDownHandler(object sender, MouseButtonEventArgs eventArgs)
        {
            if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
            {
                return;
            }

            if (SelectionMode == MapSelectionMode.None)
            {
                return;
            }

            // Read from the shared mouse state, because this handler runs for every button.
            var isRightMouseButtonDown = Mouse.RightButton == MouseButtonState.Pressed;
            if (SelectionMode == MapSelectionMode.MultiDefault && isRightMouseButtonDown)
            {
                return;
            }

            var screenPoint = eventArgs.GetPosition(this);

            // The topmost visible item under the pointer, checking the most recently added item
            // layers first.
            var mapItem = GetTopmostMapItem(screenPoint);
            if (mapItem != null && mapItem.CanSelect)
            {
                // Determine if CTRL is currently down
                var isCtrlDown = Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl);

                // Determine whether to do multiselect
                var doMultiselect = (((SelectionMode == MapSelectionMode.Multi) ||
                                      (SelectionMode == MapSelectionMode.MultiWithLasso)) && isCtrlDown && !isRightMouseButtonDown) ||
                                     (SelectionMode == MapSelectionMode.MultiDefault);

                // Multiselect is true in MultiDefault on any click, and in Multi or MultiWithLasso
                // only with Ctrl held and the right button up.
                if (mapItem.IsSelected)
                {
                    if (doMultiselect)
                    {
                        // In this scenario, the user is ctrl-clicking already selected shape so deselect it
                        if (mapItem.SourceObject != null)
                        {
                            // Removes whichever form of the item was stored on add: its source
                            // object if it has one, otherwise the item itself.
                            SelectedItems.Remove(mapItem.SourceObject);
                        }
                        else
                        {
                            SelectedItems.Remove(mapItem);
                        }

                        return;
                    }
                }
                else
                {
                    // Determine which items to remove from selection and which to keep
                    if (!doMultiselect)
                    {
                        // For now just deselect all shapes and then select the item that was clicked
                        SelectedItems.Clear();
                        // Tells the lasso layer whether its next selection should replace the list
                        // or add to it, matching this click's behaviour.
                        _lassoSelectionLayer.ClearList = true;
                    }
                    else
                    {
                        _lassoSelectionLayer.ClearList = false;
                    }

                    if (mapItem.SourceObject != null)
                    {
                        SelectedItems.Add(mapItem.SourceObject);
                    }
                    else
                    {
                        SelectedItems.Add(mapItem);
                    }

                    return;
                }
            }
        }

        /// <summary>
        /// Attaches the change handler to each newly assigned collection; nothing is detached from
        /// the previous one here.
        /// </summary>
        private static void OnSelectedItemsPropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs eventArgs)
        {
            var control = o as MapControl;
            if (control != null && control.SelectedItems != null)
            {
                control.SelectedItems.CollectionChanged += control.OnSelectedItemsCollectionChanged;
            }
        }

        /// <summary>
        /// Applies collection changes to map items. Removed entries are deselected, and added
        /// entries are selected in every visible mappable layer that has items for them. A Reset
        /// (for example from Clear) deselects every item in every item layer, whether visible or
        /// not.
        /// </summary>
        private void OnSelectedItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs eventArgs)
        {
            if (eventArgs.OldItems != null)
            {
                foreach (var item in eventArgs.OldItems)
                {
                    if (item is MapItem)
                    {
                        ((MapItem) item).IsSelected = false;
                    }
                    else
                    {
                        // Source objects are matched across all visible mappable item layers, so
                        // one object can map to several items.
                        var mapItems = GetMapItemsFromMappables(new[] { item }).ToList();
                        if (mapItems != null && mapItems.Any())
                        {
                            mapItems.ForEach(mapItem => mapItem.IsSelected = false);
                        }
                    }
                }
            }
            if (eventArgs.NewItems != null)
            {
                foreach (var item in eventArgs.NewItems)
                {
                    if (item is MapItem)
                    {
                        ((MapItem) item).IsSelected = true;
                    }
                    else
                    {
                        foreach (var itemLayer in _itemLayers.Where(il => il is MappableItemLayer && il.Visible))
                        {
                            var mapItems = ((MappableItemLayer) itemLayer).GetMapItemsFromMappable(item);
                            if (mapItems != null && mapItems.Any())
                            {
                                mapItems.ForEach(mapItem => mapItem.IsSelected = true);
                            }
                        }
                    }
                }
            }

            switch (eventArgs.Action)
            {
                case NotifyCollectionChangedAction.Add:
                case NotifyCollectionChangedAction.Remove:
                case NotifyCollectionChangedAction.Move:
                case NotifyCollectionChangedAction.Replace:
                    break;
                // Reset carries no old items, so every item is deselected directly.
                case NotifyCollectionChangedAction.Reset:
                    foreach (var itemLayer in _itemLayers)
                    {
                        foreach (var mapItem in itemLayer.GetAllMapItems())
                        {
                            mapItem.IsSelected = false;
                        }
                    }
                    // Items are re-selected here only when the sender itself enumerates as
                    // MapItem.
                    if (sender is IEnumerable<MapItem>)
                    {
                        foreach (var mapItem in sender as IEnumerable<MapItem>)
                        {
                            mapItem.IsSelected = true;
                        }
                    }
                    break;
                default:
                    // Any unrecognised action value throws.
                    throw new ArgumentOutOfRangeException();
            }
        }

        #endregion

        /// <summary>
        /// Background layers that want scale changes; OnCurrentScaleChanged forwards each new scale
        /// to them.
        /// </summary>
        private readonly List<IMapScalable> _scalableLayers = new List<IMapScalable>();
        /// <summary>
        /// Item layers in hit-test order. New layers are inserted at the front, so the most
        /// recently added layer is searched first.
        /// </summary>
        private readonly List<MapItemLayer> _itemLayers = new List<MapItemLayer>();
        /// <summary>
        /// Edit layers; EnableEditLayer keeps at most one of them editing.
        /// </summary>
        private readonly List<EditLayer> _editLayers = new List<EditLayer>();
        /// <summary>
        /// Draw layers, including the lasso layer; EnableDrawLayer turns off every other draw layer
        /// that is drawing.
        /// </summary>
        private readonly List<DrawLayer> _drawLayers = new List<DrawLayer>();

        /// <summary>
        /// Static, so every MapControl instance shares it and each construction overwrites it. The
        /// nested map's DrawCore reads it.
        /// </summary>
        private static bool _enablePerfMonitorLogging;
        private static PerformanceCounter _bpsCounter;

        /// <summary>
        /// SetContent runs first so the map and tool container exist before anything touches them.
        /// The layer collections are assigned next, which hooks their property callbacks. Selection
        /// and drag handlers are attached last.
        /// </summary>
        public MapControl()
        {
            _map = new WpfMapEx();

            SetContent();
            // Assigning these runs their property callbacks, which hook CollectionChanged and, for
            // the foreground, clear the layer lists.
            BackgroundLayers = new MapLayerCollection();
            ForegroundLayers = new MapLayerCollection();

            // Opaque map background colour with RGB 233, 232, 214.
            var mapBackground = new Color();
            mapBackground.A = 255;
            mapBackground.R = 233;
            mapBackground.G = 232;
            mapBackground.B = 214;
            _map.Background = new SolidColorBrush(mapBackground);

            // Disable copyright info
            _map.MapTools.Logo.IsEnabled = false;

            // Initialize map settings
            _map.MapUnit = GeographyUnit.Meter;
            // Uses the shared zoom level set, so zoom numbers here agree with ZoomLevelHelper.
            _map.ZoomLevelSet = ZoomLevelHelper.ZoomLevelSet;
            // Keeps the scale fixed when the control is resized, so a resize reveals more or less
            // area instead of zooming.
            _map.MapResizeMode = MapResizeMode.PreserveScale;

            _map.MapTools.PanZoomBar.Visibility = Visibility.Visible;
            // Lets the globe button return to the extent saved by the first FitViewport call.
            _map.MapTools.PanZoomBar.GlobeButtonClick += GlobeButtonClickHandler;
            
            // Suppress LOH garbage collections which have been disabled but were still causing map tiles to not render.
            // https://msdn.microsoft.com/en-us/library/system.gcsettings.largeobjectheapcompactionmode(v=vs.110).aspx
            _map.GCCollectionMode = GCCollectionMode.Optimized;

            // Add map adornments
            var logoAdornmentLayer = new LogoAdornmentLayer(ImageExtensions.ToGeoImage(ProjectResources.HereLogo, ImageFormat.Png));
            // The logo is added hidden; nothing in this class makes it visible.
            logoAdornmentLayer.Location = AdornmentLocation.LowerLeft;
            logoAdornmentLayer.IsVisible = false;
            _map.AdornmentOverlay.Layers.Add(logoAdornmentLayer);

            // Double right click to zoom out
            _map.ExtentOverlay.DoubleRightClickMode = MapDoubleRightClickMode.ZoomOut;

            // Mouse coordinate map tool
            var mouseCoordinateMapTool = _map.MapTools.MouseCoordinate;
            mouseCoordinateMapTool.IsEnabled = true;
            // Custom formatting hands coordinate text to OnFormatMouseCoordinates.
            mouseCoordinateMapTool.MouseCoordinateType = MouseCoordinateType.Custom;
            mouseCoordinateMapTool.CustomFormatted += OnFormatMouseCoordinates;

            // Scale changes update zoom level and scalable layers at once. Extent changes are
            // debounced through the viewport timer.
            _map.CurrentScaleChanged += OnCurrentScaleChanged;
            _map.CurrentExtentChanged += OnCurrentExtentChanged;

            // Debounce timer for CurrentViewport, restarted on every extent change.
            _viewportChangeTimer = new DispatcherTimer(DispatcherPriority.Normal);
            _viewportChangeTimer.Tick += ViewportChangeTimer_Tick;
            _viewportChangeTimer.Interval = TimeSpan.FromMilliseconds(_viewportChangeTimerIntervalInMilliseconds);

            DataContextChanged += DataContextChangedHandler;
            PreviewMouseMove += PreviewMouseMoveHandler;
            MouseLeave += MouseLeaveHandler;
            PreviewMouseLeftButtonDown += PreviewMouseLeftButtonDownHandler;
            PreviewMouseLeftButtonUp += PreviewMouseLeftButtonUpHandler;
            PreviewMouseDoubleClick += PreviewMouseDoubleClickHandler;
            PreviewMouseRightButtonDown += PreviewMouseRightButtonDownHandler;
            PreviewKeyDown += PreviewKeyDownHandler;
            MouseRightButtonUp += MouseRightButtonUpHandler;

            InitializeSelection();
            InitializeDragDrop();

            // A missing setting converts to false. A value that is not a boolean string makes
            // Convert throw.
            _enablePerfMonitorLogging = Convert.ToBoolean(ConfigurationManager.AppSettings["EnablePerfMonitorLogging"]);
            if (_enablePerfMonitorLogging)
            {
                // Only created when the setting is enabled; the draw code reads it under the same
                // flag.
                _bpsCounter = new PerformanceCounter(".NET CLR Memory", "Allocated Bytes/sec", Process.GetCurrentProcess().ProcessName, readOnly: true);
            }
        }

        #region Layers

        /// <summary>
        /// Bubbling routed event raised for a left press and release within the drag threshold that
        /// the active map tool did not handle.
        /// </summary>
        public static readonly RoutedEvent MapClickedEvent = EventManager.RegisterRoutedEvent("MapClicked", RoutingStrategy.Bubble, typeof(MapClickedEventHandler), typeof(MapControl));

        /// <summary>
        /// Its change callback registers the layers and hooks Add notifications.
        /// </summary>
        public static DependencyProperty BackgroundLayersProperty = DependencyProperty.Register("BackgroundLayers",
                                                                                                typeof(MapLayerCollection),
                                                                                                typeof(MapControl), new PropertyMetadata(null, OnBackgroundLayersPropertyChanged));

        public MapLayerCollection BackgroundLayers
        {
            get { return (MapLayerCollection)GetValue(BackgroundLayersProperty); }
            set { SetValue(BackgroundLayersProperty, value); }
        }

        public static DependencyProperty ForegroundLayersProperty = DependencyProperty.Register("ForegroundLayers",
                                                                                                typeof(MapLayerCollection),
                                                                                                typeof(MapControl), new PropertyMetadata(null, OnForegroundLayersPropertyChanged));

        public MapLayerCollection ForegroundLayers
        {
            get { return (MapLayerCollection)GetValue(ForegroundLayersProperty); }
            set { SetValue(ForegroundLayersProperty, value); }
        }

        /// <summary>
        /// The default is one shared Viewport value. The control overwrites it after each extent
        /// change settles.
        /// </summary>
        public static DependencyProperty CurrentViewportProperty = DependencyProperty.Register("CurrentViewport",
                                                                                                typeof(Viewport),
                                                                                                typeof(MapControl), new PropertyMetadata(new Viewport(0, 0, 0, 0)));

        public Viewport CurrentViewport
        {
            get { return (Viewport)GetValue(CurrentViewportProperty); }
            set { SetValue(CurrentViewportProperty, value); }
        }

        /// <summary>
        /// Recomputed from the map scale on every scale change; writing it does not move the map.
        /// </summary>
        public int CurrentZoomLevel { get; set; }

        /// <summary>
        /// Setting a non-null message makes the info label visible.
        /// </summary>
        public static DependencyProperty InfoMessageProperty = DependencyProperty.Register("InfoMessage", typeof(string), typeof(MapControl), new PropertyMetadata(null, OnMapInfoLabelPropertyChanged));

        public string InfoMessage
        {
            get { return (string)GetValue(InfoMessageProperty); }
            set { SetValue(InfoMessageProperty, value); }
        }

        public static DependencyProperty MapInfoLabelVisibilityProperty = DependencyProperty.Register("MapInfoLabelVisibility", typeof(Visibility), typeof(MapControl));

        public Visibility MapInfoLabelVisibility
        {
            get { return (Visibility)GetValue(MapInfoLabelVisibilityProperty); }
            set { SetValue(MapInfoLabelVisibilityProperty, value); }
        }

        /// <summary>
        /// Default Hidden. Its change callback copies the new value into MapInfoLabelVisibility, so
        /// this property shows and hides the label and its close button together.
        /// </summary>
        public static DependencyProperty MapInfoLabelCloseButtonVisibilityProperty = DependencyProperty.Register("MapInfoLabelCloseButtonVisibility", typeof(Visibility), typeof(MapControl), new PropertyMetadata(Visibility.Hidden, OnMapInfoLabelCloseButtonVisibilityPropertyChanged));

        public Visibility MapInfoLabelCloseButtonVisibility
        {
            get { return (Visibility)GetValue(MapInfoLabelCloseButtonVisibilityProperty); }
            set { SetValue(MapInfoLabelCloseButtonVisibilityProperty, value); }
        }

        /// <summary>
        /// Each non-null value adds another legend layer with the text; earlier ones are not
        /// removed by this control.
        /// </summary>
        public static DependencyProperty MapVendorCopyrightAdornmentProperty = DependencyProperty.Register("MapVendorCopyrightAdornment", typeof(string), typeof(MapControl), new PropertyMetadata(null, OnMapVendorCopyrightAdornmentPropertyChanged));

        public string MapVendorCopyrightAdornment
        {
            get { return (string)GetValue(MapVendorCopyrightAdornmentProperty); }
            set { SetValue(MapVendorCopyrightAdornmentProperty, value); }
        }

        /// <summary>
        /// Rebuilt by every UpdateOverlays call, so cache clearing always targets the latest
        /// instance.
        /// </summary>
        public MapItemLayerOverlay DefaultLayerOverlay { get; set; }

        public MapItemLayerOverlay SelectionLayerOverlay { get; set; }
        #endregion

        /// <summary>
        /// Raised for each tile web request, including WMS requests made during ToBitmap, with the
        /// tile's viewport, zoom level and cache id.
        /// </summary>
        public event Action<MapRequestEventArgs> PreviewMapRequest;
        public event Action<Fenrario.Apex.Client.WPF.Mapping.Events.TileDrawnEventArgs> TileDrawn;

        /// <summary>
        /// False while detached, hidden, or laid out with zero height. Refresh and the edit and
        /// draw enabling code skip map work in that state.
        /// </summary>
        public bool IsControlLoaded 
        {
            get { return Parent != null && IsVisible && !(ActualHeight <= 0); }
        }

        /// <summary>
        /// Reports only whether Shift or Ctrl is held; it does not look at MapTool.
        /// </summary>
        public bool IsMapToolInUse
        {
            get
            {
                return Keyboard.IsKeyDown(Key.LeftShift)
                       || Keyboard.IsKeyDown(Key.RightShift)
                       || Keyboard.IsKeyDown(Key.LeftCtrl)
                       || Keyboard.IsKeyDown(Key.RightCtrl);
            }

        }
        /// <summary>
        /// Reading treats ClickPan and ClickPanAndDragPan as allowed. Writing true sets
        /// ClickPanAndDragPan and writing false sets PanButtonOnly. The early return means setting
        /// true while in ClickPan keeps ClickPan.
        /// </summary>
        public bool AllowDragPanning
        {
            get { return _map.ExtentOverlay.PanMode == MapPanMode.ClickPanAndDragPan || _map.ExtentOverlay.PanMode == MapPanMode.ClickPan; }
            set
            {
                if (AllowDragPanning == value) return;
                if (value)
                {
                    _map.ExtentOverlay.PanMode = MapPanMode.ClickPanAndDragPan;
                }
                else
                {
                    _map.ExtentOverlay.PanMode = MapPanMode.PanButtonOnly;
                }
            }
        }

        private MapTool _mapTool;
        /// <summary>
        /// Swaps the active tool. MapToolChanged fires before anything changes. The old tool's
        /// cursor, view and layers are then removed, and the new tool's selection mode, cursor and
        /// view are applied before its layers are activated. Clearing the tool restores the saved
        /// selection mode.
        /// </summary>
        public MapTool MapTool
        {
            get { return _mapTool; }
            set
            {
                if (_mapTool != value)
                {
                    if (MapToolChanged != null)
                    {
                        MapToolChanged(value);
                    }

                    if (_mapTool != null)
                    {
                        Cursor = null;
                        _mapToolContainer.Child = null;
                        _mapToolContainer.Visibility = Visibility.Collapsed;
                        _mapTool.DeactivateMapLayers();
                    }

                    if (value != null)
                    {
                        // The mode is saved only when moving from no tool to a tool, so switching
                        // between tools still restores the mode that was in effect before any
                        // tool.
                        if (_mapTool == null)
                            _originalSelectionMode = SelectionMode;
                        SelectionMode = value.SelectionMode;
                        Cursor = value.Cursor;
                        _mapToolContainer.Visibility = Visibility.Visible;
                        _mapToolContainer.Child = value.View;

                        // The tool gets its map reference before ActivateMapLayers runs.
                        value.Map = this;
                        value.ActivateMapLayers();
                    }
                    else
                    {
                        SelectionMode = _originalSelectionMode;
                    }

                    _mapTool = value;
                }
            }
        }

        private Border _mapToolContainer;

        /// <summary>
        /// Hides the inherited Background so the brush is applied to the inner map instead of the
        /// content control.
        /// </summary>
        public new Brush Background
        {
            get { return _map.Background; }
            set { _map.Background = value; }
        }

        public event MapClickedEventHandler MapClicked
        {
            add { AddHandler(MapClickedEvent, value); }
            remove { RemoveHandler(MapClickedEvent, value); }
        }

        public event Action<MapTool> MapToolChanged;
        public event EventHandler CurrentScaleChanged;

        /// <summary>
        /// Pushes the new scale to every scalable layer, recalculates CurrentZoomLevel from the
        /// map's scale, then raises CurrentScaleChanged.
        /// </summary>
        private void OnCurrentScaleChanged(object sender, CurrentScaleChangedWpfMapEventArgs eventArgs)
        {
            foreach (var scalable in _scalableLayers)
            {
                scalable.OnCurrentScaleChanged(eventArgs.CurrentScale);
            }
            CurrentZoomLevel = ZoomLevelHelper.ZoomLevelFromScale(_map.CurrentScale);
            if (CurrentScaleChanged != null)
            {
                CurrentScaleChanged(this, new EventArgs());
            }
        }

        private readonly DispatcherTimer _viewportChangeTimer;
        private const int _viewportChangeTimerIntervalInMilliseconds = 300;
        /// <summary>
        /// Restarts the 300 ms timer on every extent change. CurrentViewport is therefore written
        /// once, after the extent has stopped changing for that long.
        /// </summary>
        private void OnCurrentExtentChanged(object sender, CurrentExtentChangedWpfMapEventArgs e)
        {
            // Give the control's animation a chance to completely stop rendering before setting the viewport, which causes the map to re-center itself.
            _viewportChangeTimer.Stop();
            _viewportChangeTimer.Start();
        }

        /// <summary>
        /// Copies the current extent into a new rectangle, shrinks it, and publishes it as
        /// CurrentViewport. The timer stops so only one tick fires per burst of changes.
        /// </summary>
        private void ViewportChangeTimer_Tick(object sender, EventArgs e)
        {
            var currentExtent = new RectangleShape(_map.CurrentExtent.UpperLeftPoint, _map.CurrentExtent.LowerRightPoint);
            currentExtent.ScaleDown(5);
            CurrentViewport = currentExtent.ToViewport();

            _viewportChangeTimer.Stop();
        }

        /// <summary>
        /// Formats the pointer's world position with the coordinate type's own ToString.
        /// </summary>
        private void OnFormatMouseCoordinates(object sender, CustomFormattedMouseCoordinateMapToolEventArgs eventArgs)
        {
            var coordinate = eventArgs.WorldCoordinate.ToCoordinate();
            eventArgs.Result = coordinate.ToString();
        }

        #region Handlers

        /// <summary>
        /// Keeps every background layer, foreground layer and the lasso layer on the control's
        /// current DataContext.
        /// </summary>
        private void DataContextChangedHandler(object sender, DependencyPropertyChangedEventArgs e)
        {
            foreach (var layer in BackgroundLayers)
            {
                layer.DataContext = DataContext;
            }

            foreach (var layer in ForegroundLayers)
            {
                layer.DataContext = DataContext;
            }

            _lassoSelectionLayer.DataContext = DataContext;
        }

        /// <summary>
        /// Registers the layers already in a new collection and hooks its change event. Only Add
        /// notifications are handled afterwards, so removing background layers leaves
        /// _scalableLayers unchanged.
        /// </summary>
        private static void OnBackgroundLayersPropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            var control = o as MapControl;
            if (control != null && e.NewValue != null)
            {
                var backgroundLayers = e.NewValue as MapLayerCollection;
                if (backgroundLayers != null)
                {
                    if (backgroundLayers.Count > 0)
                    {
                        control.AddNewBackgroundLayers(backgroundLayers);
                    }
                    backgroundLayers.CollectionChanged += control.OnBackgroundLayersCollectionChanged;
                }
            }
        }

        private void OnBackgroundLayersCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                AddNewBackgroundLayers(e.NewItems.OfType<MapLayer>());
            }
        }

        /// <summary>
        /// A new foreground collection empties the item, edit and draw lists before registering its
        /// layers. This also removes the lasso layer entry from _drawLayers.
        /// </summary>
        private static void OnForegroundLayersPropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            var control = o as MapControl;
            if (control != null)
            {
                control._itemLayers.Clear();
                control._editLayers.Clear();
                control._drawLayers.Clear();

                if (e.NewValue != null)
                {
                    var foregroundLayers = e.NewValue as MapLayerCollection;
                    if (foregroundLayers != null)
                    {
                        if (foregroundLayers.Count > 0)
                        {
                            foreach (var layer in foregroundLayers)
                            {
                                layer.DataContext = control.DataContext;
                            }
                            control.AddNewForegroundLayers(foregroundLayers);
                        }
                        foregroundLayers.CollectionChanged += control.OnForegroundLayersCollectionChanged;
                    }
                }
            }
        }

        /// <summary>
        /// Add and Remove update the lists incrementally, and Reset empties them. Replace and Move
        /// are ignored.
        /// </summary>
        private void OnForegroundLayersCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                AddNewForegroundLayers(e.NewItems.OfType<MapLayer>());
                return;
            }

            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                RemoveForegroundLayers(e.OldItems.OfType<MapLayer>());
                return;
            }

            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                _itemLayers.Clear();
                _editLayers.Clear();
                _drawLayers.Clear();
            }
        }

        /// <summary>
        /// Item currently shown as rolled over. SetRolloverItemInternal also updates it.
        /// </summary>
        private MapItem _rolloverItem;

        /// <summary>
        /// Offers the move to the active tool, cancels a pending click once the pointer moves past
        /// the threshold, then updates rollover. Rollover uses the first hit in the first visible,
        /// rollover-enabled item layer. The cursor is overridden only when the rolled-over item
        /// changes.
        /// </summary>
        private void PreviewMouseMoveHandler(object sender, MouseEventArgs eventArgs)
        {
            var screenPoint = eventArgs.GetPosition(this);
            var coordinate = CoordinateFromScreenPoint(screenPoint);

            if (MapTool != null)
            {
                // The tool can mark the event handled, but the rest of this method still runs.
                eventArgs.Handled = MapTool.HandlePreviewMouseMove(coordinate);
            }

            // Disable map clicked if we move the mouse
            if (_mouseDownScreenPoint != null)
            {
                // For example, a press at (50,50) and a move to (50,56) exceeds 4 pixels
                // vertically, so no MapClicked is raised on release.
                var xDiff = Math.Abs(screenPoint.X - _mouseDownScreenPoint.Value.X);
                var yDiff = Math.Abs(screenPoint.Y - _mouseDownScreenPoint.Value.Y);
                if (xDiff > _minimumDragDistance || yDiff > _minimumDragDistance)
                {
                    _mouseDownItem = null;
                    _mouseDownScreenPoint = null;
                    _mouseDownCoordinate = null;
                }
            }

            MapItem hitMapItem = null;

            foreach (var itemLayer in _itemLayers)
            {
                if (itemLayer.Visible && itemLayer.RolloverEnabled)
                {
                    var itemsAtScreenPoint = itemLayer.GetItemsAtScreenPoint(screenPoint);

                    if (itemsAtScreenPoint.Any())
                    {
                        hitMapItem = itemsAtScreenPoint.First();
                        break;
                    }
                }
            }

            if (_rolloverItem != hitMapItem)
            {
                if (_rolloverItem != null)
                {
                    _rolloverItem.IsRolledOver = false;
                }

                _rolloverItem = hitMapItem;

                Cursor cursor = null;
                if (_rolloverItem != null)
                {
                    _rolloverItem.IsRolledOver = true;
                    cursor = _rolloverItem.RolloverCursor;
                }
                // Assigning null removes the override once the pointer leaves all items.
                eventArgs.MouseDevice.OverrideCursor = cursor; // This seems to be the only thing that'll work when the map's cursor property has been set via the map tool.
            }
        }

        /// <summary>
        /// Leaving the control drops rollover and any pending click, so a release elsewhere does
        /// not count as a click.
        /// </summary>
        private void MouseLeaveHandler(object sender, MouseEventArgs eventArgs)
        {
            if (_rolloverItem != null)
            {
                _rolloverItem.IsRolledOver = false;
                _rolloverItem = null;
            }

            if (_mouseDownScreenPoint != null)
            {
                _mouseDownItem = null;
                _mouseDownCoordinate = null;
                _mouseDownScreenPoint = null;
            }
        }

        /// <summary>
        /// Press position, item and world coordinate, captured on left press and used by the
        /// release handler to decide whether to raise MapClicked.
        /// </summary>
        private Point? _mouseDownScreenPoint;
        private MapItem _mouseDownItem;
        private Coordinate? _mouseDownCoordinate;

        /// <summary>
        /// Focuses the control so key presses reach the tool. Presses outside the inner map, such
        /// as on the tool panel, are ignored. Otherwise the press position, topmost item and world
        /// coordinate are recorded before the tool sees the press.
        /// </summary>
        private void PreviewMouseLeftButtonDownHandler(object sender, MouseButtonEventArgs eventArgs)
        {
            if (!IsFocused)
            {
                Focus();
            }

            var eventPointRelativeToMap = eventArgs.GetPosition(_map);
            if (!eventPointRelativeToMap.IsPointOnElement(_map))
            {
                return;
            }

            _mouseDownScreenPoint = eventArgs.GetPosition(this);
            _mouseDownItem = GetTopmostMapItem(_mouseDownScreenPoint.Value);
            _mouseDownCoordinate = CoordinateFromScreenPoint(_mouseDownScreenPoint.Value);
            if (MapTool != null)
            {
                eventArgs.Handled = MapTool.HandlePreviewMouseLeftButtonDown(_mouseDownCoordinate.Value);
            }
        }

        /// <summary>
        /// Focuses the control, ignores presses outside the inner map, and passes the coordinate to
        /// the active tool.
        /// </summary>
        private void PreviewMouseRightButtonDownHandler(object sender, MouseButtonEventArgs eventArgs)
        {
            // Give the map focus when it is right-clicked.
            if (!IsFocused)
            {
                Focus();
            }

            var isPointInsideMap = eventArgs.GetPosition(_map).IsPointOnElement(_map);
            if (!isPointInsideMap)
            {
                return;
            }

            var coordinate = CoordinateFromScreenPoint(eventArgs.GetPosition(this));
            if (MapTool != null)
            {
                eventArgs.Handled = MapTool.HandlePreviewMouseRightButtonDown(coordinate);
            }
        }

        /// <summary>
        /// The tool sees the release first. If the pointer stayed within 4 pixels on both axes
        /// since the press, the tool may claim the click. Otherwise MapClicked is raised with the
        /// item and coordinate from the press, not from the release. For example, a press at
        /// (100,100) and a release at (103,104) counts as a click.
        /// </summary>
        private void PreviewMouseLeftButtonUpHandler(object sender, MouseButtonEventArgs eventArgs)
        {
            var screenPoint = eventArgs.GetPosition(this);
            var coordinate = CoordinateFromScreenPoint(screenPoint);

            if (MapTool != null)
            {
                eventArgs.Handled = MapTool.HandlePreviewMouseLeftButtonUp(coordinate);
            }

            if (_mouseDownScreenPoint != null && _mouseDownCoordinate != null)
            {
                var xDiff = Math.Abs(screenPoint.X - _mouseDownScreenPoint.Value.X);
                var yDiff = Math.Abs(screenPoint.Y - _mouseDownScreenPoint.Value.Y);
                if (xDiff <= _minimumDragDistance && yDiff <= _minimumDragDistance)
                {
                    var handled = false;
                    if (MapTool != null)
                    {
                        handled = MapTool.HandleMapClicked(_mouseDownCoordinate.Value);
                    }

                    if (!handled)
                    {
                        var args = new MapClickedEventArgs(_mouseDownItem, _mouseDownCoordinate.Value, eventArgs);
                        args.RoutedEvent = MapClickedEvent;
                        RaiseEvent(args);
                    }
                }
            }

            // Only the item is cleared here; a new press replaces the stored point and coordinate.
            _mouseDownItem = null;
        }

        /// <summary>
        /// Bubbling, not preview, so it runs only if nothing below the control handled the release.
        /// </summary>
        private void MouseRightButtonUpHandler(object sender, MouseButtonEventArgs eventArgs)
        {
            var coordinate = CoordinateFromScreenPoint(eventArgs.GetPosition(this));
            if (MapTool != null)
            {
                eventArgs.Handled = MapTool.HandleMouseRightButtonUp(coordinate);
            }
        }

        private void PreviewMouseDoubleClickHandler(object sender, MouseButtonEventArgs eventArgs)
        {
            var screenPoint = eventArgs.GetPosition(this);
            var coordinate = CoordinateFromScreenPoint(screenPoint);
            if (MapTool != null)
            {
                eventArgs.Handled = MapTool.HandlePreviewMouseDoubleClick(coordinate);
            }
        }

        /// <summary>
        /// Key handling belongs entirely to the active tool; with no tool set, keys pass through.
        /// </summary>
        private void PreviewKeyDownHandler(object sender, KeyEventArgs eventArgs)
        {
            if (MapTool != null)
            {
                eventArgs.Handled = MapTool.HandlePreviewKeyDown(eventArgs);
            }
        }

        #endregion

        /// <summary>
        /// Extent from the first FitViewport call, kept separately because setting the map's max
        /// extent would block panning beyond it.
        /// </summary>
        private ThinkGeo.MapSuite.Core.RectangleShape _initialExtent;
        /// <summary>
        /// Leaves the library's default globe extent in place until FitViewport has run once.
        /// </summary>
        private void GlobeButtonClickHandler(object sender, GlobeButtonClickPanZoomBarMapToolEventArgs e)
        {
            if (_initialExtent != null)
            {
                e.NewExtent = _initialExtent;
            }
        }

        #region MapInfoLabel Properties

        /// <summary>
        /// Hiding the close button also hides the label through the visibility callback below.
        /// </summary>
        private void OnMapInfoLabelCloseButtonClick(object sender, RoutedEventArgs e)
        {
            MapInfoLabelCloseButtonVisibility = Visibility.Hidden;
        }

        /// <summary>
        /// Only non-null messages show the label; setting null leaves its visibility as it was.
        /// </summary>
        private static void OnMapInfoLabelPropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            var control = o as MapControl;
            if (control != null && e.NewValue != null)
            {
                control.MapInfoLabelVisibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Changes fire only when the value differs, so setting Hidden while it is already Hidden
        /// leaves the label visible.
        /// </summary>
        private static void OnMapInfoLabelCloseButtonVisibilityPropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            var control = o as MapControl;
            if (control != null)
            {
                control.MapInfoLabelVisibility = (Visibility)e.NewValue;
            }
        }

        #endregion

        private static void OnMapVendorCopyrightAdornmentPropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            var control = o as MapControl;
            if (control != null && e.NewValue != null)
            {
                control.AddMapVendorCopyrightAdornment((string)e.NewValue);
            }
        }

        #region Map control

        /// <summary>
        /// Restores the map's previous extent from the map's own history.
        /// </summary>
        public void GoToPreviousViewport()
        {
            _map.ZoomToPreviousExtent();
        }

        /// <summary>
        /// Keeps the current scale and queues a refresh after centering.
        /// </summary>
        public void CenterOnPoint(Coordinate point)
        {
            _map.CenterAt(point.ToPointShape());
            Refresh();
        }

        /// <summary>
        /// The scale is set first so the centering happens at the requested zoom level.
        /// </summary>
        public void CenterOnPoint(Coordinate point, int zoomLevel)
        {
            _map.CurrentScale = ZoomLevelHelper.ScaleFromZoomLevel(zoomLevel);
            CenterOnPoint(point);
        }

        /// <summary>
        /// Fits the map to a viewport, optionally enlarged or shrunk by bufferPercentage, then
        /// clamps the resulting scale between two zoom levels. Zoom levels are numbered from 1, so
        /// the default range 1–20 reads elements 0 and 19 of the zoom level list.
        /// </summary>
        public void FitViewport(Viewport viewportToFit, int minZoomLevel = 1, int maxZoomLevel = 20, int bufferPercentage = 0)
        {
            var sortedZoomLevels = _map.ZoomLevelSet.GetZoomLevels();
            // Lower zoom numbers have larger scale values, so minZl holds the largest scale
            // allowed and maxZl the smallest.
            var minZl = sortedZoomLevels[minZoomLevel - 1];
            var maxZl = sortedZoomLevels[maxZoomLevel - 1];

            // Get a MapSuite rectangle shape based upon the input viewport
            var shapeToFit = viewportToFit.ToRectangleShape();

            // Add a percentage buffer around the shape to ensure the point doesn't fall at the very edge of the map
            if (bufferPercentage > 0)
            {
                // A positive buffer enlarges the fitted area so the content sits inside the edges;
                // a negative one shrinks it.
                shapeToFit.ScaleUp(bufferPercentage);
            }
            else if (bufferPercentage < 0)
            {
                shapeToFit.ScaleDown(Math.Abs(bufferPercentage));
            }

            _map.CurrentExtent = shapeToFit;

            /* Save the initial extent for later use when the user clicks the "Go to initial extent" button.
             * Setting the _map's MaxExtent property was not used because the control won't let the user
             * go to any extent outside the _map's MaxExtent property.
             */
            if (_initialExtent == null)
            {
                // Only the first fit is remembered for the globe button.
                _initialExtent = shapeToFit;
            }

            // If the resulting viewport is higher or lower than the min/max zoom level, set it to those settings
            if (_map.CurrentScale < maxZl.Scale)
            {
                // Fitting a very small area, such as a single point, gives a scale below the
                // level-20 scale, so the view is zoomed out to level 20. An area too large for the
                // min level is zoomed in to that level instead.
                _map.CurrentScale = maxZl.Scale;
            }
            else if (_map.CurrentScale > minZl.Scale)
            {
                _map.CurrentScale = minZl.Scale;
            }

            Refresh();
        }

        /// <summary>
        /// Converts a point from control space into the inner map's space, then into world
        /// coordinates using the current extent and the map's actual pixel size.
        /// </summary>
        public Coordinate CoordinateFromScreenPoint(Point screenPoint)
        {
            var screenPointRelativeToMap = screenPoint.GetRelativePoint(this, _map);
            var pixelCoordinate = new ScreenPointF((float)screenPointRelativeToMap.X, (float)screenPointRelativeToMap.Y);
            var worldCoordinate = ExtentHelper.ToWorldCoordinate(_map.CurrentExtent, pixelCoordinate, (float)_map.ActualWidth, (float)_map.ActualHeight);

            return worldCoordinate.ToCoordinate();
        }

        /// <summary>
        /// Inverse of CoordinateFromScreenPoint: world to map pixels, then to control space.
        /// </summary>
        public Point ScreenPointFromCoordinate(Coordinate coordinate)
        {
            var targetPoint = coordinate.ToPointShape();

            var screenCoordinate = ExtentHelper.ToScreenCoordinate(_map.CurrentExtent, targetPoint, (float)_map.ActualWidth, (float)_map.ActualHeight);

            return new Point(screenCoordinate.X, screenCoordinate.Y).GetRelativePoint(_map, this);
        }

        /// <summary>
        /// Visible layers only, in _itemLayers order (the most recently added layer first).
        /// </summary>
        public List<MapItem> GetAllMapItems()
        {
            var mapItems = new List<MapItem>();
            foreach (var itemLayer in _itemLayers)
            {
                if (itemLayer.Visible)
                {
                    mapItems.AddRange(itemLayer.GetAllMapItems());
                }
            }
            return mapItems;
        }

        /// <summary>
        /// Returns the first hit from the first visible item layer that has one, or null. The most
        /// recently added layer wins.
        /// </summary>
        public MapItem GetTopmostMapItem(Point screenPoint)
        {
            foreach (var itemLayer in _itemLayers)
            {
                if (itemLayer.Visible)
                {
                    var itemsAtScreenPoint = itemLayer.GetItemsAtScreenPoint(screenPoint);
                    if (itemsAtScreenPoint.Count > 0)
                    {
                        return itemsAtScreenPoint[0];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Null when nothing is hit or the hit item has no source object.
        /// </summary>
        public object GetTopmostMappable(Point screenPoint)
        {
            var mapItem = GetTopmostMapItem(screenPoint);
            if (mapItem != null)
            {
                return mapItem.SourceObject;
            }
            return null;
        }

        /// <summary>
        /// Collects hits from all visible layers rather than stopping at the first.
        /// </summary>
        public List<MapItem> GetItemsAtScreenPoint(Point screenPoint)
        {
            var mapItems = new List<MapItem>();
            foreach (var itemLayer in _itemLayers)
            {
                if (itemLayer.Visible)
                {
                    mapItems.AddRange(itemLayer.GetItemsAtScreenPoint(screenPoint));
                }
            }
            return mapItems;
        }

        /// <summary>
        /// Drops items without a source object and removes duplicate source objects.
        /// </summary>
        public List<object> GetMappablesAtScreenPoint(Point screenPoint)
        {
            return GetItemsAtScreenPoint(screenPoint).Select(i => i.SourceObject).Where(i => i != null).Distinct().ToList();
        }

        public List<MapItem> GetItemsInArea(Polygon area)
        {
            var mapItems = new List<MapItem>();
            foreach (var itemLayer in _itemLayers)
            {
                if (itemLayer.Visible)
                {
                    mapItems.AddRange(itemLayer.FindItems(area));
                }
            }
            return mapItems;
        }

        /// <summary>
        /// Unlike GetMappablesAtScreenPoint there is no Distinct here, so a source object drawn by
        /// several items can appear more than once.
        /// </summary>
        public List<object> GetMappablesInArea(Polygon area)
        {
            return GetItemsInArea(area).Select(i => i.SourceObject).Where(i => i != null).ToList();
        }

        /// <summary>
        /// Returns the items from the first visible mappable layer that has any, or null rather
        /// than an empty list when none do.
        /// </summary>
        public List<MapItem> GetMapItemsFromMappable(object mappable)
        {
            foreach (var itemLayer in _itemLayers.Where(il => il is MappableItemLayer && il.Visible))
            {
                var mapItems = ((MappableItemLayer)itemLayer).GetMapItemsFromMappable(mappable);
                if (mapItems != null && mapItems.Any())
                {
                    return mapItems;
                }
            }
            return null;
        }

        /// <summary>
        /// Gathers items from every visible mappable layer for every object and returns an empty
        /// list, not null, when none match.
        /// </summary>
        public IEnumerable<MapItem> GetMapItemsFromMappables(IEnumerable<object> mappables)
        {
            var mapItems = new List<MapItem>();
            foreach (var itemLayer in _itemLayers.Where(il => il is MappableItemLayer && il.Visible))
            {
                foreach (var mappable in mappables)
                {
                    var moreMapItems = ((MappableItemLayer)itemLayer).GetMapItemsFromMappable(mappable);
                    if (moreMapItems != null)
                    {
                        mapItems.AddRange(moreMapItems);
                    }
                }
            }
            return mapItems;
        }

        /// <summary>
        /// Rebuilds the map's overlay list. It gathers background overlays, then one new default
        /// and one new selection overlay holding the foreground layers' default and selection
        /// overlays, then the foreground overlays. It removes edit and draw overlays, sorts by
        /// RenderPriority, numbers map item overlays, and replaces the map's overlays.
        /// </summary>
        public void UpdateOverlays()
        {
            var overlays = new List<IOverlay>();
            overlays.AddRange(BackgroundLayers.SelectMany(bl => bl.Overlays));

            #region Default
            DefaultLayerOverlay = new MapItemLayerOverlay(MapItemState.Default) {ParentControl = this};
            ForegroundLayers.SelectMany(fl => fl.DefaultOverlays).ForEach(doverlay => DefaultLayerOverlay.Layers.Add(doverlay));
            // Empty combined overlays are left out of the map but still replace the
            // DefaultLayerOverlay and SelectionLayerOverlay properties.
            if (DefaultLayerOverlay.Layers.Any())
            {
                overlays.Add(DefaultLayerOverlay);
            }
            #endregion

            #region Selection
            SelectionLayerOverlay = new MapItemLayerOverlay(MapItemState.Selected) {ParentControl = this};
            ForegroundLayers.SelectMany(fl => fl.SelectionOverlays).ForEach(sl => SelectionLayerOverlay.Layers.Add(sl));
            if (SelectionLayerOverlay.Layers.Any())
            {
                overlays.Add(SelectionLayerOverlay);
            }
            #endregion

            #region Foreground
            overlays.AddRange(ForegroundLayers.SelectMany(fl => fl.Overlays));
            #endregion

            // Edit and draw overlays are attached separately as the map's edit and track overlays
            // by the enable methods. OrderBy is stable, so equal priorities keep the order in
            // which they were gathered.
            overlays = overlays
                .Where(o => !(o is EditOverlay) && !(o is DrawOverlay))
                .OrderBy(o => o.RenderPriority).ToList();

            _map.Overlays.Clear();
            var mapItemOrder = 0;
            foreach (var overlay in overlays)
            {
                var mapItemOverlay = overlay as MapItemInteractiveOverlay;
                if (mapItemOverlay != null)
                {
                    // DrawOrder counts only map item overlays, in sorted order, starting from 0.
                    mapItemOverlay.DrawOrder = mapItemOrder++;
                }

                _map.Overlays.Add(overlay as Overlay);
            }
        }

        /// <summary>
        /// Set while a refresh is queued, so repeated Refresh calls collapse into one.
        /// </summary>
        private bool _refreshWaiting = false;
        /// <summary>
        /// Queues a refresh of the map for the UI to process at a later time.
        /// NOTE: Call DispatcherUtility.Instance.Invoke to go to the UI thread if not coming from the UI thread
        ///       Refresh demands to be called on the same thread that the control was created on
        /// </summary>
        public void Refresh()
        {
            // Calls made while the control is not loaded are dropped, not deferred.
            if (!IsControlLoaded || _refreshWaiting) return;

            _refreshWaiting = true;
            ThreadHelper.RunOnUI(DispatcherPriority.Send, delegate
            {
                // The flag is cleared before the map redraws, so a Refresh requested during the
                // redraw queues another one.
                _refreshWaiting = false;

                _map.Refresh();
            });
        }

        /// <summary>
        /// Clears the selection overlay's tile cache while holding its CacheLock, so the clear does
        /// not interleave with other code that takes the same lock.
        /// </summary>
        public void ClearSelectionOverlayCache()
        {
            if (SelectionLayerOverlay != null && SelectionLayerOverlay.TileCache != null)
            {
                // Notice: thread synchronize have to be managed by user directly
                lock (SelectionLayerOverlay.CacheLock)
                {
                    SelectionLayerOverlay.TileCache.ClearCache();
                }
            }
        }

        /// <summary>
        /// Same as ClearSelectionOverlayCache, for the default overlay.
        /// </summary>
        public void ClearDefaultOverlayCache()
        {
            if (DefaultLayerOverlay != null && DefaultLayerOverlay.TileCache != null)
            {
                // Notice: thread synchronize have to be managed by user directly
                lock (DefaultLayerOverlay.CacheLock)
                {
                    DefaultLayerOverlay.TileCache.ClearCache();
                }
            }
        }
        #endregion

        #region Event Publishers

        /// <summary>
        /// Converts the tile extent to a viewport and raises PreviewMapRequest;
        /// OnSendingTileRequest calls it for tiles requested during export.
        /// </summary>
        internal void UpdateMapRequest(WebRequest mapRequest, RectangleShape tileExtent, int zoomLevel, string cacheId)
        {
            var viewport = tileExtent.ToViewport();

            if (PreviewMapRequest != null)
            {
                PreviewMapRequest(new MapRequestEventArgs(mapRequest, viewport, zoomLevel, cacheId));
            }
        }

        /// <summary>
        /// Converts the tile extent to a viewport and raises TileDrawn with the level and cache id.
        /// </summary>
        internal void UpdateTileDrawn(RectangleShape tileExtent, int zoomLevel, string cacheId)
        {
            var viewport = tileExtent.ToViewport();

            if (TileDrawn != null)
            {
                TileDrawn(new Fenrario.Apex.Client.WPF.Mapping.Events.TileDrawnEventArgs(viewport, zoomLevel, cacheId));
            }
        }

        // This is used to prevent rendering issues related to the rollover item caching its background
        internal void SetRolloverItemInternal(MapItem item, bool isRolledOver)
        {
            // Only tracks which item is rolled over; it un-rolls the previous item but does not
            // set IsRolledOver on the item passed in. A false call clears the field only when it
            // names the current item.
            if (isRolledOver)
            {
                if (_rolloverItem != item)
                {
                    if (_rolloverItem != null)
                    {
                        _rolloverItem.IsRolledOver = false;
                    }

                    _rolloverItem = item;
                }
            }
            else
            {
                if (_rolloverItem == item)
                {
                    _rolloverItem = null;
                }
            }
        }
        #endregion

        /// <summary>
        /// Turns off every other editing layer, then makes this layer's first overlay the map's
        /// edit overlay.
        /// </summary>
        internal void EnableEditLayer(EditLayer editLayer)
        {
            foreach (var otherEditLayer in _editLayers.Where(l => l != editLayer && l.EditingEnabled))
            {
                otherEditLayer.EditingEnabled = false;
            }
            // The layer's first overlay is expected to be an edit interactive overlay.
            _map.EditOverlay = editLayer.Overlays[0] as EditInteractiveOverlay;

            if (IsControlLoaded)
            {
                // A zero-distance pan makes the map redraw without moving the view.
                _map.Pan(0, 0);
            }
        }

        /// <summary>
        /// Clears the edit overlay only if it still belongs to this layer, and replaces it with an
        /// empty one rather than null.
        /// </summary>
        internal void DisableEditLayer(EditLayer editLayer)
        {
            if (_map.EditOverlay == editLayer.Overlays[0])
            {
                _map.EditOverlay = new EditInteractiveOverlay();
            }
        }

        /// <summary>
        /// Initializes the layer's track overlay with the map's current size, extent, scale and
        /// limits, installs it, redraws if loaded, then turns off other drawing layers.
        /// </summary>
        internal void EnableDrawLayer(DrawLayer drawLayer)
        {
            var trackOverlay = drawLayer.Overlays[0] as TrackInteractiveOverlay;
            if (trackOverlay != null)
            {
                trackOverlay.Initialize(new MapArguments
                {
                    ActualHeight = _map.ActualHeight,
                    ActualWidth = _map.ActualWidth,
                    CurrentExtent = _map.CurrentExtent,
                    CurrentResolution = _map.CurrentResolution,
                    CurrentScale = _map.CurrentScale,
                    MapUnit = _map.MapUnit,
                    MaxExtent = _map.MaxExtent,
                    MaximumScale = _map.MaximumScale,
                    MinimumScale = _map.MinimumScale
                });
                _map.TrackOverlay = trackOverlay;
            }

            if (IsControlLoaded)
            {
                _map.Pan(0, 0);
            }

            // The new track overlay is installed first. DisableDrawLayer only swaps out the
            // overlay of the layer it is given, so a later call for another layer leaves this one
            // in place.
            foreach (var otherDrawLayer in _drawLayers.Where(l => l != drawLayer && l.DrawingEnabled))
            {
                otherDrawLayer.DrawingEnabled = false;
            }
        }

        /// <summary>
        /// Replaces the track overlay with an empty one only if it still belongs to this layer.
        /// </summary>
        internal void DisableDrawLayer(DrawLayer drawLayer)
        {
            if (_map.TrackOverlay == drawLayer.Overlays[0])
            {
                _map.TrackOverlay = new TrackInteractiveOverlay();
            }
        }

        /// <summary>
        /// Internal read access to the map's extent for layers and tools in this assembly.
        /// </summary>
        internal RectangleShape CurrentExtent
        {
            get { return _map.CurrentExtent; }
        }

        internal AdornmentOverlay AdornmentOverlay
        {
            get { return _map.AdornmentOverlay; }
        }

        #region Helpers

        /// <summary>
        /// Claims unowned layers, passes on the DataContext, and records layers that react to scale
        /// changes.
        /// </summary>
        private void AddNewBackgroundLayers(IEnumerable<MapLayer> newBackgroundLayers)
        {
            foreach (var layer in newBackgroundLayers)
            {
                // A layer that already has a parent control keeps it.
                if (layer.ParentControl == null)
                    layer.ParentControl = this;
                layer.DataContext = DataContext;

                if (layer is IMapScalable)
                    _scalableLayers.Add((IMapScalable)layer);
            }
        }

        /// <summary>
        /// Sorts each layer into the item, edit or draw list. A composite layer contributes its
        /// direct children, one level deep only. Item layers go to the front of _itemLayers, which
        /// makes later layers topmost for hit testing.
        /// </summary>
        private void AddNewForegroundLayers(IEnumerable<MapLayer> newForegroundLayers)
        {
            foreach (var layer in newForegroundLayers)
            {
                if (layer.ParentControl == null)
                    layer.ParentControl = this;
                layer.DataContext = DataContext;
                
                if (layer is MapItemLayer)
                    _itemLayers.Insert(0, layer as MapItemLayer);
                else if (layer is EditLayer)
                    _editLayers.Add(layer as EditLayer);
                else if (layer is DrawLayer)
                    _drawLayers.Add(layer as DrawLayer);
                else if (layer is CompositeLayer)
                {
                    foreach (var childLayer in (layer as CompositeLayer).ChildLayers)
                    {
                        if (childLayer is MapItemLayer)
                            _itemLayers.Insert(0, childLayer as MapItemLayer);
                        else if (childLayer is EditLayer)
                            _editLayers.Add(childLayer as EditLayer);
                        else if (childLayer is DrawLayer)
                            _drawLayers.Add(childLayer as DrawLayer);
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors AddNewForegroundLayers, including the one-level composite children. It does not
        /// clear ParentControl or DataContext.
        /// </summary>
        private void RemoveForegroundLayers(IEnumerable<MapLayer> oldForegroundLayers)
        {
            foreach (var layer in oldForegroundLayers)
            {
                if (layer is MapItemLayer)
                    _itemLayers.Remove(layer as MapItemLayer);
                else if (layer is EditLayer)
                    _editLayers.Remove(layer as EditLayer);
                else if (layer is DrawLayer)
                    _drawLayers.Remove(layer as DrawLayer);
                else if (layer is CompositeLayer)
                {
                    foreach (var childLayer in (layer as CompositeLayer).ChildLayers)
                    {
                        if (childLayer is MapItemLayer)
                            _itemLayers.Remove(childLayer as MapItemLayer);
                        else if (childLayer is EditLayer)
                            _editLayers.Remove(childLayer as EditLayer);
                        else if (childLayer is DrawLayer)
                            _drawLayers.Remove(childLayer as DrawLayer);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the content grid. Row 0 holds the map with the info label panel overlaid at the
        /// bottom left, and row 1 holds the tool container. The third auto row is left empty.
        /// </summary>
        private void SetContent()
        {
            BorderBrush = Brushes.DimGray;
            // Stays collapsed until a MapTool supplies a view.
            _mapToolContainer = new Border
                                    {
                                        VerticalAlignment = VerticalAlignment.Stretch,
                                        HorizontalAlignment = HorizontalAlignment.Stretch,
                                        BorderBrush = Brushes.DimGray,
                                        BorderThickness = new Thickness(0, 0.4, 0, 0),
                                        Visibility = Visibility.Collapsed,
                                        Background = new LinearGradientBrush(Colors.LightGray, Colors.DarkGray, 90)
                                    };

            var grid = new Grid();

            grid.RowDefinitions.Add(new RowDefinition());
            grid.RowDefinitions.Add(new RowDefinition {Height = GridLength.Auto});
            grid.RowDefinitions.Add(new RowDefinition {Height = GridLength.Auto});

            #region Label

            var mapInfolabel = new Label
                                   {
                                       Margin = new Thickness(0),
                                       Padding = new Thickness(4, 4, 4, 4),
                                       Background = new SolidColorBrush(Colors.LightGray),
                                       Foreground = new SolidColorBrush(Colors.Blue),
                                       VerticalAlignment = VerticalAlignment.Bottom,
                                       HorizontalAlignment = HorizontalAlignment.Left,
                                       FontSize = 14
                                   };
            var mapInfolabelContentBinding = new Binding("InfoMessage") {Source = this};
            mapInfolabel.SetBinding(ContentProperty, mapInfolabelContentBinding);
            var mapInfolabelVisibilityBinding = new Binding("MapInfoLabelVisibility") {Source = this};
            mapInfolabel.SetBinding(VisibilityProperty, mapInfolabelVisibilityBinding);
            // Starts visible, but with no message set the label shows no text.
            MapInfoLabelVisibility = Visibility.Visible;

            #endregion

            #region CloseButton

            var closeButton = new Button
                                  {
                                      Margin = new Thickness(0),
                                      Padding = new Thickness(2, -1, 3, 1),
                                      BorderThickness = new Thickness(2, 1, 2, 2),
                                      BorderBrush = new SolidColorBrush(Colors.LightGray),
                                      Background = new SolidColorBrush(Colors.LightGray),
                                      Style = (System.Windows.Style) FindResource(ToolBar.ButtonStyleKey),
                                      Foreground = new SolidColorBrush(Colors.Black),
                                      VerticalAlignment = VerticalAlignment.Stretch,
                                      HorizontalAlignment = HorizontalAlignment.Left,
                                      FontSize = 18,
                                      Content = "x"
                                  };
            var closeButtonVisibilityBinding = new Binding("MapInfoLabelCloseButtonVisibility") {Source = this};
            closeButton.SetBinding(VisibilityProperty, closeButtonVisibilityBinding);
            // Matches the property default, so this assignment does not trigger the visibility
            // callback.
            MapInfoLabelCloseButtonVisibility = Visibility.Hidden;
            closeButton.Click += OnMapInfoLabelCloseButtonClick;

            #endregion

            var infoLabelPanel = new StackPanel
                                     {
                                         Orientation = Orientation.Horizontal,
                                         VerticalAlignment = VerticalAlignment.Bottom,
                                         HorizontalAlignment = HorizontalAlignment.Left
                                     };
            infoLabelPanel.Children.Add(mapInfolabel);
            infoLabelPanel.Children.Add(closeButton);

            // The map and the label panel share row 0, and the panel is added second so it draws
            // on top of the map.
            Grid.SetRow(_map, 0);
            grid.Children.Add(_map);

            Grid.SetRow(infoLabelPanel, 0);
            grid.Children.Add(infoLabelPanel);

            Grid.SetRow(_mapToolContainer, 1);
            grid.Children.Add(_mapToolContainer);

            Content = grid;
        }

        /// <summary>
        /// Adds a transparent legend at the lower right whose footer shows the text in bold 9 pt
        /// Arial, nudged up by 8 pixels.
        /// </summary>
        private void AddMapVendorCopyrightAdornment(string copyrightAdornmentText)
        {
            var legendLayer = new LegendAdornmentLayer();
            legendLayer.Location = AdornmentLocation.LowerRight;
            legendLayer.Width = 140;
            legendLayer.YOffsetInPixel = -8;
            legendLayer.IsVisible = true;
            legendLayer.BackgroundMask = AreaStyles.CreateSimpleAreaStyle(GeoColor.StandardColors.Transparent);

            var legendItem = new LegendItem();
            legendItem.TextStyle = new TextStyle(copyrightAdornmentText, new GeoFont("Arial", 9, DrawingFontStyles.Bold), new GeoSolidBrush(GeoColor.SimpleColors.Black));
            legendItem.TextRightPadding = 0;
            legendItem.Width = 140;
            legendItem.BackgroundMask = AreaStyles.CreateSimpleAreaStyle(GeoColor.StandardColors.Transparent);
            legendItem.BackgroundMask.OutlinePen = new GeoPen(GeoColor.StandardColors.Transparent);
            legendLayer.BackgroundMask.OutlinePen = new GeoPen(GeoColor.StandardColors.Transparent);

            legendLayer.Footer = legendItem;

            _map.AdornmentOverlay.Layers.Add(legendLayer);
        }

        /// <summary>
        /// Does nothing unless the inner map is loaded. When it is, the map is disposed first and
        /// then each of its overlays.
        /// </summary>
        public void Dispose()
        {
            if (_map.IsLoaded)
            {
                _map.Dispose();
                foreach (var overlay in _map.Overlays)
                {
                    overlay.Dispose();
                }
            }
        }

        #endregion

        /// <summary>
        /// Map subclass that wraps each draw so rendering errors are logged instead of escaping,
        /// and adds optional performance data.
        /// </summary>
        public class WpfMapEx : WpfMap
        {
            private readonly ICustomLogger _logger;

            public WpfMapEx()
            {
                _logger = new CustomLogger();
                _logger.SetLoggerName("MapControl");
            }

            /// <summary>
            /// Runs the base draw inside an optional performance logger, then logs the allocation
            /// rate when monitoring is on. An out-of-memory failure forces a collection and blocks
            /// the drawing thread for a second before logging. Any other exception is only logged.
            /// </summary>
            protected override void DrawCore(RectangleShape targetExtent, OverlayRefreshType overlayRefreshType)
            {
                try
                {
                    // The logger is null when performance logging is off, and a null using
                    // resource is allowed.
                    using (var perf = PerformanceLogger.IsPerformanceLoggingEnabled ? new PerformanceLogger(new StackTrace().GetFrame(0), this, targetExtent, overlayRefreshType, 80) : null)
                    {
                        base.DrawCore(targetExtent, overlayRefreshType);

                        if (perf != null)
                        {
                            UpdateAdditionalPerformanceLogData(perf, overlayRefreshType);
                        }
                    }

                    if (_enablePerfMonitorLogging)
                    {
                        // Converts bytes per second to megabytes; for example, 52,428,800 becomes
                        // 50.
                        _logger.LogInfo($"Allocated MBytes/Sec: {_bpsCounter.NextValue() / (1024 * 1024)}");
                    }
                }
                catch (OutOfMemoryException myEx)
                {
                    GC.Collect(); // Try to free up memory by performing garbage collection, which we rarely enable in this app.
                    Thread.Sleep(1000);

                    _logger.LogError("Memory exception during rendering: " + myEx, false);
                }
                catch (Exception ex)
                {
                    _logger.LogError("Exception during rendering: " + ex, false);
                }
            }

            /// <summary>
            /// Sums line and label rendering ticks over all MapItems tagged on in-memory feature
            /// layers inside map item overlays, writes them as seconds, then zeroes the counters.
            /// For example, 12,345,678 ticks is 1.2345678 s and is logged as 1.2346.
            /// </summary>
            private void UpdateAdditionalPerformanceLogData(PerformanceLogger log, OverlayRefreshType overlayRefreshType)
            {
                // First go through the map building a list of all the map items in the map
                var mapItemLayers = Overlays.Where(o => o is MapItemLayerOverlay)
                    .SelectMany(o => (o as MapItemLayerOverlay).Layers)
                    .ToList();
                var allMapItems = new List<MapItem>();
                mapItemLayers.ForEach(l =>
                {
                    var inMemoryFeatureLayer = l as InMemoryFeatureLayer;
                    if (inMemoryFeatureLayer != null)
                    {
                        allMapItems.AddRange(inMemoryFeatureLayer.InternalFeatures
                            .Select(f => f.Tag)
                            .Where(tag => tag is MapItem)
                            .Cast<MapItem>());
                    }
                });

                // Now sum up the rendering ticks
                var allLineTicks = allMapItems.Sum(mi => mi.LineRenderingTicks);
                var allLabelTicks = allMapItems.Sum(mi => mi.LabelRenderingTicks);

                log.AdditionalData = $"{overlayRefreshType.ToString()}: Lines {Math.Round(new TimeSpan(allLineTicks).TotalSeconds, 4)}, Labels {Math.Round(new TimeSpan(allLabelTicks).TotalSeconds, 4)}";

                // Reset the rendering tick values for the next pass
                allMapItems.ForEach(mi =>
                {
                    // Resetting means each logged pass covers only its own rendering. This happens
                    // only when performance logging is enabled.
                    mi.LineRenderingTicks = 0;
                    mi.LabelRenderingTicks = 0;
                });
            }
        }

        /// <summary>
        /// Handler type for ItemsDragEnded; the arguments carry the items, the drop coordinate and
        /// whether the drag was canceled.
        /// </summary>
        public delegate void ItemsDragEndedEventHandler(object sender, MapItemDragEventArgs eventArgs);

        /// <summary>
        /// Handler type for ItemsDragging, raised on every pointer move during a drag.
        /// </summary>
        public delegate void ItemsDraggingEventHandler(object sender, MapItemDragEventArgs eventArgs);

        /// <summary>
        /// Handler type for MapClicked, carrying the pressed item, the press coordinate and the
        /// original mouse arguments.
        /// </summary>
        public delegate void MapClickedEventHandler(object sender, MapClickedEventArgs eventArgs);
    }
}
