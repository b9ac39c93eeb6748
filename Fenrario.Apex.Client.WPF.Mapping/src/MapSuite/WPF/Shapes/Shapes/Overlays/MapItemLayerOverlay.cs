using ThinkGeo.MapSuite.WpfDesktopEdition;

using Fenrario.Apex.Client.WPF.Mapping.Controls;
using Fenrario.Apex.Client.WPF.Mapping.Enums;
using Fenrario.Apex.Client.WPF.Mapping.Interfaces;
using Fenrario.Apex.Client.WPF.Mapping.Layers;

namespace Fenrario.Apex.Client.WPF.Mapping.Overlays
{
    /// <summary>
    /// Overlay of the map control that draws the static overlays of all its map item layers in one state.
    /// </summary>
    public class MapItemLayerOverlay : LayerOverlay, IOverlay
    {
        /// <summary>
        /// Initializes an instance of this class.
        /// </summary>
        /// <param name="itemState">The state of the map items this overlay draws.</param>
        public MapItemLayerOverlay(MapItemState itemState)
        {
            // The Default state draws in the foreground. Every other state draws at selection
            // priority.
            RenderPriority = itemState == MapItemState.Default ? OverlayRenderPriority.Foreground : OverlayRenderPriority.Selection;
            // Redraw clears the tile cache under this lock. Other code that changes the cache is
            // expected to lock the same object.
            CacheLock = new object();
        }

        #region Public Properties

        /// <summary>
        /// The map control this overlay is drawn on.
        /// </summary>
        public MapControl ParentControl { get; set; }

        /// <summary>
        /// The object to lock while the tile cache is changed.
        /// </summary>
        public object CacheLock { get; private set; }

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

        #endregion

        #region Public Methods

        /// <summary>
        /// Clears the cached tiles and refreshes the map.
        /// </summary>
        public void Redraw()
        {
            // Without a tile cache, there is nothing to clear and only the refresh happens.
            if (TileCache != null)
            {
                lock (CacheLock)
                {
                    TileCache.ClearCache();
                }
            }

            // If ParentControl is not set, the cache is still cleared but nothing is refreshed.
            if (ParentControl != null)
            {
                ParentControl.Refresh();
            }
        }

        #endregion
    }
}
