using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Foundation;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Mapping.Enums;
using Fenrario.Apex.Client.WPF.Mapping.Extensions;
using Fenrario.Apex.Client.WPF.Mapping.Interfaces;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Apex.Client.WPF.Mapping.Overlays;
using Fenrario.Apex.Client.WPF.Mapping.SearchTree;
using Fenrario.Apex.Client.WPF.Mapping.Styles;
using Fenrario.Base.Spatial;
using Fenrario.Base.SystemExtensions;
using ThinkGeo.MapSuite.Core;
using Point = System.Windows.Point;

namespace Fenrario.Apex.Client.WPF.Mapping.Layers
{
    /// <summary>
    /// A layer that can contain a list of MapItems which can be added to the interactive MapTracker.
    /// </summary>
    public class MapItemLayer : MapLayer
    {
        #region Class Members
        private bool _isInteractive;
        private readonly IMapItemOverlay _defaultOverlay;
        private readonly IMapItemOverlay _selectionOverlay;
        private readonly MapItemInteractiveOverlay _interactiveOverlay;
        private readonly Dictionary<Type, List<ZoomRangeItemStyle>> _itemStylesByItemType;

        private RTree _searchTree;
        private ObservableCollectionEx<MapItem> _items = new ObservableCollectionEx<MapItem>();
        private readonly ICustomLogger _logger;

        #region Dependency Properties
        public static readonly DependencyProperty DefaultStyleProperty =
            DependencyProperty.Register("DefaultStyle",
            typeof(MapItemStyle), typeof(MapItemLayer),
            new UIPropertyMetadata(null, DefaultStyleChangedCallback));

        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource",
            typeof(INotifyCollectionChanged), typeof(MapItemLayer),
            new UIPropertyMetadata(null, ItemsSourceChangedCallback));

        public static readonly DependencyProperty ItemProperty =
            DependencyProperty.Register("Item",
            typeof(MapItem), typeof(MapItemLayer),
            new UIPropertyMetadata(null, ItemChangedCallback));
        #endregion
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the MapItemLayer class with default values.
        /// </summary>
        public MapItemLayer(bool isInteractive = false)
        {
            _isInteractive = isInteractive;
            _itemStylesByItemType = new Dictionary<Type, List<ZoomRangeItemStyle>>();

            // Interactive layers put all three overlays in Overlays. Static layers create no
            // interactive overlay, so it stays null and is only touched behind _isInteractive
            // checks or on an Interactive refresh.
            if (_isInteractive)
            {
                _defaultOverlay = new MapItemInteractiveOverlay(MapItemState.Default);
                _selectionOverlay = new MapItemInteractiveOverlay(MapItemState.Selected);
                _interactiveOverlay = new MapItemInteractiveOverlay(MapItemState.Interactive);

                _selectionOverlay.LockOpacity = true;

                Overlays.Add(_defaultOverlay);
                Overlays.Add(_selectionOverlay);
                Overlays.Add(_interactiveOverlay);
            }
            else
            {
                _defaultOverlay = new MapItemStaticOverlay(MapItemState.Default);
                DefaultOverlays.Add((MapItemStaticOverlay)_defaultOverlay);

                _selectionOverlay = new MapItemStaticOverlay(MapItemState.Selected);
                SelectionOverlays.Add((MapItemStaticOverlay)_selectionOverlay);
            }


            // Until an ItemsSource is bound, changes to Items are what feed the overlays and the
            // search tree.
            _items.CollectionChanged += OnItemsCollectionChanged;
            _logger = ServiceLocator.Current.GetInstance<ICustomLogger>();
            _logger.SetLoggerName(GetType());

            // Add a default hit test margin
            HitTestMargin = new Thickness(8);
        }
        #endregion Constructor

        #region Public Functions
        /// <summary>
        /// Clears the list of item styles.
        /// </summary>
        public void ClearStyles()
        {
            _itemStylesByItemType.Clear();
        }

        /// <summary>
        /// Adds a map item style for a given map item type that will be applied when that type is rendered.
        /// </summary>
        /// <typeparam name="T">The MapItem type that the style applies to.</typeparam>
        /// <param name="itemStyle">The style to apply to the items.</param>
        /// <param name="minimumZoomLevel">[Optional] The minimum zoom level for which the style will be applied.</param>
        /// <param name="maximumZoomLevel">[Optional] The maximum zoom level for which the style will be applied.</param>
        public void AddStyle<T>(MapItemStyle itemStyle, int minimumZoomLevel = 1, int maximumZoomLevel = 20) where T : MapItem
        {
            // Styles build up per type without checking for duplicates, so adding the same style
            // twice makes it match twice.
            var itemStyles = _itemStylesByItemType.GetOrAdd(typeof (T), _ => new List<ZoomRangeItemStyle>());
            itemStyles.Add(new ZoomRangeItemStyle
            {
                Style = itemStyle,
                MinimumZoomLevel = minimumZoomLevel,
                MaximumZoomLevel = maximumZoomLevel
            });
        }

        /// <summary>
        /// Adds a map item style that will be applied to the base class for map items.
        /// </summary>
        /// <param name="itemStyle">The style to apply to the items.</param>
        /// <param name="minimumZoomLevel">[Optional] The minimum zoom level for which the style will be applied.</param>
        /// <param name="maximumZoomLevel">[Optional] The maximum zoom level for which the style will be applied.</param>
        public void AddStyle(MapItemStyle itemStyle, int minimumZoomLevel = 1, int maximumZoomLevel = 20)
        {
            AddStyle<MapItem>(itemStyle, minimumZoomLevel, maximumZoomLevel);
        }

        /// <summary>
        /// Determines the MapItems that a single point on the map falls within.
        /// The result are sorted by their draw order.
        /// </summary>
        /// <param name="screenPoint">The point to hit test.</param>
        /// <returns>A collection of MapItems that intersect the point.</returns>
        public List<MapItem> GetItemsAtScreenPoint(Point screenPoint)
        {
            var searchRegion = GetHitTestViewport(screenPoint);
            var hitTestItems = FindItems(searchRegion).ToList();

            if (hitTestItems.Count > 1)
            {
                // More than 1 item was found, so check for the one with the highest draw order
                hitTestItems.Sort((a, b) => b.GetDrawOrder() - a.GetDrawOrder());
            }

            return hitTestItems;
        }

        /// <summary>
        /// Determines the MapItems that a viewport intersects with.
        /// </summary>
        /// <param name="searchBounds">The viewport to hit test.</param>
        /// <returns>A collection of MapItems that intersect the viewport.</returns>
        public IEnumerable<MapItem> FindItems(Viewport searchBounds)
        {
            // An empty result is returned while hit testing is off.
            return _searchTree != null ? _searchTree.FindItems(searchBounds).Select(item => item as MapItem) : new MapItem[] { };
        }

        /// <summary>
        /// Determine all items within the designated area
        /// </summary>
        /// <param name="area">The area to find items</param>
        /// <returns>All items within the area</returns>
        public IEnumerable<MapItem> FindItems(Polygon area)
        {
            return _searchTree != null ? _searchTree.FindItems(area).Select(item => item as MapItem) : new MapItem[] { };
        }

        /// <summary>
        /// Determine the closest item to the search bounds
        /// </summary>
        /// <param name="searchBounds">The bounds to search for items.</param>
        /// <returns>The closest item or null</returns>
        public MapItem FindClosestItem(Viewport searchBounds)
        {
            return _searchTree != null ? _searchTree.FindClosestItem(searchBounds) as MapItem : null;
        }

        /// <summary>
        /// Gets all the MapItems in this layer.
        /// </summary>
        /// <returns>An enumerator for all the items in the layer.</returns>
        public IEnumerable<MapItem> GetAllMapItems()
        {
            // ItemsSource is returned only when it enumerates MapItems. Otherwise Items is
            // returned, even when a source of another type is bound.
            if (ItemsSource is IEnumerable<MapItem>)
                return ItemsSource as IEnumerable<MapItem>;

            return Items;
        }

        /// <summary>
        /// Clears the cached styles and redraws the overlay.
        /// Used to refresh the overlay after the styles for MapItems have changed.
        /// </summary>
        public void ClearCachedOverlaysAndStyles()
        {
            foreach (var mapItem in GetAllMapItems())
            {
                // The caches are cleared before the redraw calls below, so the redraw does not
                // reuse styles computed before the change.
                mapItem.DefaultCachedStyles = null;
                mapItem.SelectedCachedStyles = null;
            }

            _defaultOverlay.Redraw();
            _selectionOverlay.Redraw();
        }
        #endregion Public Functions

        #region Public Properties

        /// <summary>
        /// Gets or sets whether the selection overlay will render on top of the default overlay
        /// or underneath the default overlay.
        /// </summary>
        public bool ShowSelectionTopmost
        {
            // Only the Selection priority counts as topmost. Setting this to false switches the
            // overlay to Foreground.
            get { return _selectionOverlay.RenderPriority == OverlayRenderPriority.Selection; }
            set
            {
                if (value)
                    _selectionOverlay.RenderPriority = OverlayRenderPriority.Selection;
                else
                    _selectionOverlay.RenderPriority = OverlayRenderPriority.Foreground;
            }
        }

        /// <summary>
        /// Gets or sets whether selection is allowed for items in this layer
        /// </summary>
        public bool SelectionEnabled { get; set; }

        /// <summary>
        /// Gets or sets whether items in this layer can be dragged to new locations.
        /// </summary>
        public bool DraggingEnabled { get; set; }

        /// <summary>
        /// Gets or sets whether this layer will accept dropped items from other layers.
        /// </summary>
        public bool DropOnEnabled { get; set; }

        /// <summary>
        /// Gets or sets whether a rollover effect will be shown on items in this layer as the mouse passes
        /// over them.
        /// </summary>
        public bool RolloverEnabled { get; set; }

        /// <summary>
        /// A style that should be applied to all MapItems of this layer to style them consistently.
        /// </summary>
        public MapItemStyle DefaultStyle
        {
            get => (MapItemStyle) GetValue(DefaultStyleProperty);
            set => SetValue(DefaultStyleProperty, value);
        }

        private static void DefaultStyleChangedCallback(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            if (dependencyObject is MapItemLayer layer)
                foreach (var overlay in layer.Overlays)
                    (overlay).Redraw();
        }

        /// <summary>
        /// The ItemsSource for the layer.
        /// </summary>
        public INotifyCollectionChanged ItemsSource
        {
            get => (INotifyCollectionChanged) GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        private static void ItemsSourceChangedCallback(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            var layer = dependencyObject as MapItemLayer;

            // Unhooking the old source keeps its later changes from adding or removing items on
            // this layer.
            if (e.OldValue is INotifyCollectionChanged oldValue)
                oldValue.CollectionChanged -= layer.OnItemsCollectionChanged;

            if (e.NewValue is INotifyCollectionChanged newValue)
            {
                newValue.CollectionChanged += layer.OnItemsCollectionChanged;

                // Only a source that enumerates MapItems gets this initial Reset. The Reset drops
                // every current item and then loads the source's contents. Any other source is
                // only listened to for later changes.
                if (newValue is IEnumerable<MapItem>)
                    layer.OnItemsCollectionChanged(
                        newValue, 
                        new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));

                // Once an ItemsSource is bound, the layer stops listening to Items, so changes to
                // Items no longer reach the overlays or the search tree.
                layer._items.CollectionChanged -= layer.OnItemsCollectionChanged;
            }
        }

        /// <summary>
        /// A single item to use as the datasource
        /// </summary>
        public MapItem Item
        {
            get => (MapItem) GetValue(ItemProperty);
            set => SetValue(ItemProperty, value);
        }

        private static void ItemChangedCallback(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            if (dependencyObject is MapItemLayer layer)
            {
                // Clearing Items raises a Reset that empties the overlays and the tree. The new
                // item then comes through as an Add.
                layer.Items.Clear();

                if (layer.Item != null)
                {
                    layer.Items.Add(layer.Item);
                }
            }
        }

        /// <summary>
        /// The items of the layer.
        /// </summary>
        public ObservableCollectionEx<MapItem> Items
        {
            get => _items;
        }

        /// <summary>
        /// Gets or sets the margin that should be applied to the hit test area in screen pixels.
        /// This will increase the hit test area by the amount specified.
        /// </summary>
        public Thickness HitTestMargin { get; set; }

        /// <summary>
        /// Gets or sets whether hit testing should be performed on this layer.
        /// </summary>
        public bool AllowHitTesting
        {
            // Hit testing is on exactly when a tree exists. Enabling it keeps an existing tree. A
            // new tree starts empty, so only items added afterwards are indexed. Disabling it
            // discards the tree.
            get => _searchTree != null;
            set
            {
                if (value)
                {
                    if (_searchTree == null)
                        _searchTree = new RTree();
                }
                else
                    _searchTree = null;
            }
        }

        /// <summary>
        /// Gets or sets the drawing quality of the overlays within this layer.
        /// </summary>
        public DrawingQuality DrawingQuality
        {
            get => _defaultOverlay.DrawingQuality;
            set
            {
                // Only the default overlay's value is compared. The selection overlay follows it,
                // and the interactive overlay is left alone.
                if (_defaultOverlay.DrawingQuality != value)
                {
                    _defaultOverlay.DrawingQuality = value;
                    _selectionOverlay.DrawingQuality = value;
                }
            }
        }
        #endregion Public Properties

        #region Private Functions
        private void OnItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs eventArgs)
        {
            var newItems = new List<MapItem>();
            var removedItems = new List<MapItem>();
            // Entries that are not MapItems are dropped silently, for both new and old items.
            if ((eventArgs.NewItems != null) && (eventArgs.NewItems.Count > 0))
                newItems.AddRange(eventArgs.NewItems.OfType<MapItem>());

            if ((eventArgs.OldItems != null) && (eventArgs.OldItems.Count > 0))
                removedItems.AddRange(eventArgs.OldItems.OfType<MapItem>());

            switch (eventArgs.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    AddMapItems(newItems);
                    break;

                case NotifyCollectionChangedAction.Remove:
                    RemoveMapItems(removedItems);
                    break;

                case NotifyCollectionChangedAction.Replace:
                    // A Replace that has a start index but no old items is rejected. Otherwise the
                    // old items are removed before the new ones are added, so an item that is both
                    // removed and re-added ends up present.
                    if ((eventArgs.NewStartingIndex >= 0) && (removedItems.Count == 0))
                        throw new NotSupportedException("Using Replace with a NewStartingIndex is not supported");
                    RemoveMapItems(removedItems);
                    AddMapItems(newItems);
                    break;

                case NotifyCollectionChangedAction.Reset:
                    // After the Reset clears everything, items are re-added only when the sender
                    // enumerates MapItems. Clearing Items raises this path and re-adds its
                    // contents, which are then empty.
                    RemoveAllMapItems();

                    if (sender is IEnumerable<MapItem>)
                        AddMapItems(sender as IEnumerable<MapItem>);
                    break;

                // A Move changes positions only, so the set of drawn and indexed items is the same
                // and nothing is updated.
                case NotifyCollectionChangedAction.Move:
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Update an item on the map
        /// </summary>
        /// <param name="mapItem">The item to update</param>
        /// <param name="changedState">The changed states that need to be updated.</param>
        public virtual void RefreshItem(MapItem mapItem, MapItemState changedState)
        {
            // When performance logging is off, the using statement gets null, which C# allows, and
            // nothing is disposed.
            using (PerformanceLogger.IsPerformanceLoggingEnabled ? new PerformanceLogger(new StackTrace().GetFrame(0), this, mapItem, changedState) : null)
            {
                switch (changedState)
                {
                    case MapItemState.Selected:
                        // Selected items are shown only while SelectionEnabled is true, but a
                        // deselected item is always removed.
                        if (mapItem.IsSelected && SelectionEnabled)
                        {
                            _selectionOverlay.AddMapItem(mapItem);
                        }
                        else
                        {
                            _selectionOverlay.RemoveMapItem(mapItem);
                        }
                        break;
                    // This branch uses the interactive overlay, which exists only on layers
                    // constructed as interactive.
                    case MapItemState.Interactive:
                        if (mapItem.IsInteracting)
                        {
                            // AddMapItem returns false when the item is already in the overlay. A
                            // redraw then shows the item's changed state instead.
                            if (!_interactiveOverlay.AddMapItem(mapItem, true))
                            {
                                // Special case. This item already existed in the overlay
                                _interactiveOverlay.Redraw();
                            }
                        }
                        else
                        {
                            _interactiveOverlay.RemoveMapItem(mapItem);
                        }
                        break;
                }
            }
        }
        #endregion Private Functions

        #region Internal Functions
        /// <summary>
        /// Creates a new viewport that represents the margined hit test area around
        /// the specified point.
        /// </summary>
        /// <param name="screenPoint">The point around which the hit test should occur.</param>
        /// <returns>A new Viewport with the hit test bounds.</returns>
        internal Viewport GetHitTestViewport(Point screenPoint)
        {
            // The right and bottom margins extend towards the top-left corner, and the left and
            // top margins extend towards the bottom-right corner. With the default Thickness(8),
            // screen point (100, 50) gives corners (92, 42) and (108, 58), a 16 by 16 pixel box.
            var topLeft = ParentControl.CoordinateFromScreenPoint(new Point(
                screenPoint.X - HitTestMargin.Right, 
                screenPoint.Y - HitTestMargin.Bottom));

            var bottomRight = ParentControl.CoordinateFromScreenPoint(new Point(
                screenPoint.X + HitTestMargin.Left,
                screenPoint.Y + HitTestMargin.Top));

            return new Viewport(topLeft, bottomRight);
        }

        /// <summary>
        /// Gets the latest style definition for a map item type.
        /// </summary>
        internal IEnumerable<MapItemStyle> GetItemStyleForType(Type type)
        {
            if (!_itemStylesByItemType.TryGetValueForType(type, out List<ZoomRangeItemStyle> itemStyles)) return null;

            var zoomLevel = ParentControl.CurrentZoomLevel;

            // Both zoom bounds are inclusive. With the defaults of 1 and 20, a style applies at
            // zoom levels 1 through 20. A style whose minimum is above its maximum never applies.
            // Matching styles come back in the order they were added. This returns null, not an
            // empty sequence, when the type has no entry.
            return itemStyles.Where(zoomStyle => zoomLevel >= zoomStyle.MinimumZoomLevel && zoomLevel <= zoomStyle.MaximumZoomLevel)
                .Select(zoomStyle => zoomStyle.Style);
        }
        #endregion Internal Functions

        #region Overlay Helper Functions
        private void AddMapItems(IEnumerable<MapItem> mapItems)
        {
            // Every item goes to the default overlay, whether or not it has a shape or is
            // selected.
            _defaultOverlay.AddMapItems(mapItems);

            foreach (MapItem gpsMapItem in mapItems)
            {
                gpsMapItem.ParentLayer = this;

                if (gpsMapItem.IsSelected && SelectionEnabled)
                {
                    _selectionOverlay.AddMapItem(gpsMapItem);
                }

                // Items with no shape are drawn but never indexed, so hit tests never return them.
                if ((_searchTree != null) && (gpsMapItem.Shape != null))
                {
                    // A two-point path whose endpoints are both invalid is kept out of the search
                    // tree, so it cannot be hit-tested. It is still drawn, parented and, if
                    // selected, placed in the selection overlay.
                    if (gpsMapItem.Shape is PointPath && (gpsMapItem.Shape as PointPath).NumberOfPoints == 2)
                    {
                        if (!(gpsMapItem.Shape as PointPath).FirstPoint.IsValid &&
                            !(gpsMapItem.Shape as PointPath).LastPoint.IsValid)
                        {
                            continue;
                        }
                    }

                    _searchTree.AddItem(gpsMapItem.Shape, gpsMapItem);
                }
            }
        }

        protected virtual void RemoveMapItems(IEnumerable<MapItem> mapItems)
        {
            foreach (MapItem gpsMapItem in mapItems)
            {
                gpsMapItem.ParentLayer = null;
                if (_searchTree != null)
                {
                    // A failed tree removal is logged and not rethrown, so the overlays below are
                    // still updated for every item.
                    try
                    {
                        _searchTree.RemoveItem(gpsMapItem.Shape, gpsMapItem);
                    }
                    catch (Exception exception)
                    {
                        _logger.LogError("An unexpected error was thrown when removing an spatial item", exception, false);
                    }
                }
            }

            _defaultOverlay.RemoveMapItems(mapItems);
            // Only items that are still marked selected or interacting are passed on. The flags
            // are read at removal time.
            _selectionOverlay.RemoveMapItems(mapItems.Where(item => item.IsSelected));

            if (_isInteractive)
            {
                _interactiveOverlay.RemoveMapItems(mapItems.Where(item => item.IsInteracting));
            }
        }

        protected virtual void RemoveAllMapItems()
        {
            // The tree is emptied but kept, so AllowHitTesting stays true.
            if (_searchTree != null)
                _searchTree.Clear();

            // ParentLayer has to be cleared before ClearMapItems, because after clearing there are
            // no items left to enumerate.
            foreach (MapItem item in _defaultOverlay.GetMapItems())
            {
                item.ParentLayer = null;
            }

            _defaultOverlay.ClearMapItems();
            _selectionOverlay.ClearMapItems();

            if (_isInteractive)
            {
                _interactiveOverlay.ClearMapItems();
            }
        }
        #endregion

        #region Zoom Style
        /// <summary>
        /// One style entry with an inclusive zoom range, as filtered in GetItemStyleForType.
        /// </summary>
        private class ZoomRangeItemStyle
        {
            public MapItemStyle Style { get; set; }
            public int MinimumZoomLevel { get; set; }
            public int MaximumZoomLevel { get; set; }
        }
        #endregion Zoom Style
    }
}
