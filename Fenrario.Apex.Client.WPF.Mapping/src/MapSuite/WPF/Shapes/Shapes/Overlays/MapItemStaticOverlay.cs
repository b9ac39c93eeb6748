using System.Collections.Generic;
using System.Linq;

using ThinkGeo.MapSuite.Core;

using Fenrario.Apex.Client.WPF.Mapping.Enums;
using Fenrario.Apex.Client.WPF.Mapping.Interfaces;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Apex.Client.WPF.Mapping.StyleRenderers;

namespace Fenrario.Apex.Client.WPF.Mapping.Overlays
{
    /// <summary>
    /// Layer holding the map items of a map item layer in one state. The map control draws the static overlays
    /// of all its layers together, in its default or selection layer overlay.
    /// </summary>
    public class MapItemStaticOverlay : InMemoryFeatureLayer, IMapItemOverlay
    {
        private readonly MapItemState _itemState;
        /// <summary>
        /// Prevents the same item from being added twice. RemoveMapItems and GetMapItems find items
        /// through feature.Tag, so the feature from ToFeature must carry its MapItem as the Tag.
        /// </summary>
        private readonly HashSet<MapItem> _mapItems = new HashSet<MapItem>();
        /// <summary>
        /// Only stored here. While LockOpacity is true, the stored value stays as it is.
        /// </summary>
        private double _opacity = 1;

        /// <summary>
        /// Initializes an instance of this class.
        /// </summary>
        /// <param name="itemState">The state of the map items this overlay draws.</param>
        public MapItemStaticOverlay(MapItemState itemState)
        {
            _itemState = itemState;
            // The Default state draws in the foreground. Every other state draws at selection
            // priority.
            RenderPriority = itemState == MapItemState.Default ? OverlayRenderPriority.Foreground : OverlayRenderPriority.Selection;
            ShapeIdCache = new HashSet<long>();

            // One MapItemRenderer draws every feature of this state, and Level20 stretches it
            // across all zoom levels.
            ZoomLevelSet.ZoomLevel01.CustomStyles.Add(new MapItemRenderer(this, itemState));
            ZoomLevelSet.ZoomLevel01.ApplyUntilZoomLevel = ApplyUntilZoomLevel.Level20;
        }

        #region Public Properties

        /// <summary>
        /// Parent layer of this overlay.
        /// </summary>
        public MapLayer ParentLayer { get; set; }

        /// <summary>
        /// Rendering priority of this overlay, depicting what layer this overlay will be displayed on compared to other overlays.
        /// </summary>
        public OverlayRenderPriority RenderPriority { get; set; }

        public double Opacity
        {
            get { return _opacity; }
            set
            {
                if (!LockOpacity)
                {
                    _opacity = value;
                }
            }
        }

        /// <summary>
        /// Whether the opacity is locked. If true, changes to the opacity are ignored.
        /// </summary>
        public bool LockOpacity { get; set; }

        public int DrawOrder { get; set; }

        public ICollection<long> ShapeIdCache { get; set; }

        #endregion

        #region Public Methods

        public bool AddMapItem(MapItem mapItem, bool redraw = true)
        {
            var added = false;
            // Items already held are skipped. So are items whose ToFeature returns null, and both
            // cases return false.
            if (!_mapItems.Contains(mapItem))
            {
                var feature = mapItem.ToFeature();
                if (feature != null)
                {
                    _mapItems.Add(mapItem);
                    InternalFeatures.Add(feature);
                    added = true;
                }
            }

            if (added && redraw)
            {
                Redraw();
            }
            return added;
        }

        public void AddMapItems(IEnumerable<MapItem> mapItems, bool redraw = true)
        {
            // Items are added without redrawing each time. One redraw at the end follows, even if
            // nothing was added.
            foreach (var mapItem in mapItems)
            {
                AddMapItem(mapItem, false);
            }

            if (redraw)
            {
                Redraw();
            }
        }

        public void RemoveMapItem(MapItem mapItem, bool redraw = true)
        {
            RemoveMapItems(new[] { mapItem }, redraw);
        }

        public void RemoveMapItems(IEnumerable<MapItem> mapItems, bool redraw = true)
        {
            var removedItems = new HashSet<MapItem>();
            foreach (var mapItem in mapItems)
            {
                // Items that are not held are ignored.
                if (_mapItems.Remove(mapItem))
                {
                    removedItems.Add(mapItem);
                }
            }

            if (removedItems.Count > 0)
            {
                // ToList takes the survivors before Clear. The Where query is lazy, so running it
                // after Clear would yield nothing. The re-added features keep their order.
                var remainingFeatures = InternalFeatures.Where(feature => !removedItems.Contains(feature.Tag as MapItem)).ToList();
                InternalFeatures.Clear();
                remainingFeatures.ForEach(InternalFeatures.Add);
            }

            if (redraw)
            {
                Redraw();
            }
        }

        public void ClearMapItems(bool redraw = true)
        {
            _mapItems.Clear();
            InternalFeatures.Clear();

            if (redraw)
            {
                Redraw();
            }
        }

        public IEnumerable<MapItem> GetMapItems()
        {
            // A snapshot in feature order, with only features whose Tag is a MapItem.
            return InternalFeatures.Select(feature => feature.Tag).OfType<MapItem>().ToList();
        }

        /// <summary>
        /// Clears the cached tiles of the map control's overlay that draws this one, and refreshes the map.
        /// </summary>
        public void Redraw()
        {
            // Without a parent layer and control, Redraw does nothing.
            var parentControl = ParentLayer != null ? ParentLayer.ParentControl : null;
            if (parentControl != null)
            {
                // Selected items are drawn through the control's selection overlay, and all others
                // through its default overlay. That overlay's tile cache must be cleared, or the
                // stale tiles stay visible.
                if (_itemState == MapItemState.Selected)
                {
                    parentControl.ClearSelectionOverlayCache();
                }
                else
                {
                    parentControl.ClearDefaultOverlayCache();
                }
                parentControl.Refresh();
            }
        }

        #endregion
    }
}
