using System.Net;

using ThinkGeo.MapSuite.WpfDesktopEdition;

using Fenrario.Apex.Client.WPF.Mapping.Enums;
using Fenrario.Apex.Client.WPF.Mapping.Interfaces;
using Fenrario.Apex.Client.WPF.Mapping.Layers;

namespace Fenrario.Apex.Client.WPF.Mapping.Overlays
{
    /// <summary>
    /// Overlay of the satellite image tiles of a <see cref="SatelliteLayer"/>.
    /// </summary>
    public class SatelliteOverlay : TileOverlay, IOverlay
    {
        #region Public Properties

        /// <summary>
        /// The proxy the tiles are requested through, if any.
        /// </summary>
        public WebProxy Proxy { get; set; }

        /// <summary>
        /// Parent layer of this overlay.
        /// </summary>
        public MapLayer ParentLayer { get; set; }

        /// <summary>
        /// Rendering priority of this overlay, depicting what layer this overlay will be displayed on compared to other overlays.
        /// </summary>
        public OverlayRenderPriority RenderPriority { get; set; }

        /// <summary>
        /// Applies to the whole tile canvas. While LockOpacity is true, the setter leaves it
        /// unchanged.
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

        #endregion

        #region Public Methods

        /// <summary>
        /// Draws the overlay again.
        /// </summary>
        public void Redraw()
        {
            // Redraws only this overlay. Other overlays of the map are left as they are.
            Refresh();
        }

        #endregion
    }
}
