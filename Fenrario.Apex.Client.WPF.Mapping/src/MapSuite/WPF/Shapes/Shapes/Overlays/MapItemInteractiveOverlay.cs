using System.Collections.Generic;

using ThinkGeo.MapSuite.Core;
using ThinkGeo.MapSuite.WpfDesktopEdition;

using Fenrario.Apex.Client.WPF.Mapping.Enums;
using Fenrario.Apex.Client.WPF.Mapping.Interfaces;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;

namespace Fenrario.Apex.Client.WPF.Mapping.Overlays
{
    /// <summary>
    /// Overlay of its own on the map for the map items of an interactive map item layer in one state,
    /// so that they are redrawn without the other layers.
    /// </summary>
    public class MapItemInteractiveOverlay : LayerOverlay, IMapItemOverlay
    {
        /// <summary>
        /// The only layer of this overlay. The item calls and most properties are passed through to
        /// it.
        /// </summary>
        private readonly MapItemStaticOverlay _itemLayer;

        /// <summary>
        /// Initializes an instance of this class.
        /// </summary>
        /// <param name="itemState">The state of the map items this overlay draws.</param>
        public MapItemInteractiveOverlay(MapItemState itemState)
        {
            _itemLayer = new MapItemStaticOverlay(itemState);
            Layers.Add(_itemLayer);
        }

        #region Public Properties

        /// <summary>
        /// Parent layer of this overlay.
        /// </summary>
        public MapLayer ParentLayer
        {
            get { return _itemLayer.ParentLayer; }
            set { _itemLayer.ParentLayer = value; }
        }

        /// <summary>
        /// Rendering priority of this overlay, depicting what layer this overlay will be displayed on compared to other overlays.
        /// </summary>
        public OverlayRenderPriority RenderPriority
        {
            get { return _itemLayer.RenderPriority; }
            set { _itemLayer.RenderPriority = value; }
        }

        /// <summary>
        /// Applies to this overlay's canvas, not to the inner layer's own Opacity.
        /// </summary>
        public double Opacity
        {
            get { return OverlayCanvas.Opacity; }
            set
            {
                if (!LockOpacity)
                {
                    OverlayCanvas.Opacity = value;
                }
            }
        }

        /// <summary>
        /// Whether the opacity is locked. If true, changes to the opacity are ignored.
        /// </summary>
        public bool LockOpacity { get; set; }

        public int DrawOrder
        {
            get { return _itemLayer.DrawOrder; }
            set { _itemLayer.DrawOrder = value; }
        }

        /// <summary>
        /// Exposes the inner layer's collection itself, so changes to it affect that layer.
        /// </summary>
        public ICollection<long> ShapeIdCache
        {
            get { return _itemLayer.ShapeIdCache; }
        }

        public DrawingQuality DrawingQuality
        {
            get { return _itemLayer.DrawingQuality; }
            set { _itemLayer.DrawingQuality = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The inner layer is always called with redraw false. Its Redraw would clear the map
        /// control's shared default or selection cache, whereas this overlay refreshes only itself.
        /// Redraws only when an item was actually added.
        /// </summary>
        public bool AddMapItem(MapItem mapItem, bool redraw = true)
        {
            var added = _itemLayer.AddMapItem(mapItem, false);
            if (added && redraw)
            {
                Redraw();
            }
            return added;
        }

        /// <summary>
        /// Unlike AddMapItem, this redraws even when no item was added.
        /// </summary>
        public void AddMapItems(IEnumerable<MapItem> mapItems, bool redraw = true)
        {
            _itemLayer.AddMapItems(mapItems, false);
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
            _itemLayer.RemoveMapItems(mapItems, false);
            if (redraw)
            {
                Redraw();
            }
        }

        public void ClearMapItems(bool redraw = true)
        {
            _itemLayer.ClearMapItems(false);
            if (redraw)
            {
                Redraw();
            }
        }

        public IEnumerable<MapItem> GetMapItems()
        {
            return _itemLayer.GetMapItems();
        }

        /// <summary>
        /// Draws the overlay again.
        /// </summary>
        public void Redraw()
        {
            Refresh();
        }

        #endregion
    }
}
