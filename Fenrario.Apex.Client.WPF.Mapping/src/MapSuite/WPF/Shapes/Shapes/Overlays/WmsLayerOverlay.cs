using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net;

using ThinkGeo.MapSuite.WpfDesktopEdition;

using Fenrario.Apex.Client.WPF.Mapping.Enums;
using Fenrario.Apex.Client.WPF.Mapping.Interfaces;
using Fenrario.Apex.Client.WPF.Mapping.Layers;

namespace Fenrario.Apex.Client.WPF.Mapping.Overlays
{
    /// <summary>
    /// Overlay of the map tiles a <see cref="WmsLayer"/> requests from a Web Map Service server.
    /// </summary>
    public class WmsLayerOverlay : TileOverlay, IOverlay
    {
        /// <summary>
        /// Initializes an instance of this class.
        /// </summary>
        public WmsLayerOverlay()
        {
            // Both collections are created here and their setters are private, so callers fill
            // them in place and never see null.
            Parameters = new Dictionary<string, string>();
            ServerUris = new Collection<Uri>();
        }

        #region Public Properties

        /// <summary>
        /// The parameters of the tile requests, by name (LAYERS, STYLES, FORMAT ...).
        /// </summary>
        public Dictionary<string, string> Parameters { get; private set; }

        /// <summary>
        /// The servers the tiles are requested from.
        /// </summary>
        public Collection<Uri> ServerUris { get; private set; }

        /// <summary>
        /// The proxy the tiles are requested through, if any.
        /// </summary>
        public WebProxy WebProxy { get; set; }

        /// <summary>
        /// How long a tile request may take.
        /// </summary>
        public int TimeoutInSeconds { get; set; }

        /// <summary>
        /// Parent layer of this overlay.
        /// </summary>
        public MapLayer ParentLayer { get; set; }

        /// <summary>
        /// Rendering priority of this overlay, depicting what layer this overlay will be displayed on compared to other overlays.
        /// </summary>
        public OverlayRenderPriority RenderPriority { get; set; }

        /// <summary>
        /// There is no stored value; reads and writes go straight to the overlay canvas. A set made
        /// while LockOpacity is true leaves the canvas opacity unchanged.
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
            // Exposes the tile overlay's own Refresh under the name Redraw.
            Refresh();
        }

        #endregion
    }
}
