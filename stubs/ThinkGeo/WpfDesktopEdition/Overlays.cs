// Stand-in for ThinkGeo Map Suite WPF Desktop Edition (ThinkGeo.MapSuite.WpfDesktopEdition): the overlays of the map.
// Written from the client's calls. Overlays keep their layers, tiles and settings and draw nothing.
using System;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using ThinkGeo.MapSuite.Core;

namespace ThinkGeo.MapSuite.WpfDesktopEdition
{
    public enum OverlayRefreshType
    {
        Redraw,
        Pan
    }

    /// <summary>The state of the map an overlay is drawn for.</summary>
    public class MapArguments
    {
        public double ActualHeight { get; set; }

        public double ActualWidth { get; set; }

        public RectangleShape CurrentExtent { get; set; }

        public double CurrentResolution { get; set; }

        public double CurrentScale { get; set; }

        public GeographyUnit MapUnit { get; set; }

        public RectangleShape MaxExtent { get; set; }

        public double MaximumScale { get; set; }

        public double MinimumScale { get; set; }
    }

    public abstract class Overlay : IDisposable
    {
        private Canvas _overlayCanvas;

        public string Name { get; set; }

        public bool IsVisible { get; set; } = true;

        public DrawingExceptionMode DrawingExceptionMode { get; set; }

        /// <summary>The WPF canvas the overlay shows on.</summary>
        public Canvas OverlayCanvas
        {
            get { return _overlayCanvas ?? (_overlayCanvas = new Canvas()); }
        }

        public bool IsOverlayInitialized { get; private set; }

        internal MapArguments MapArguments { get; private set; }

        public void Initialize(MapArguments mapArguments)
        {
            MapArguments = mapArguments;
            IsOverlayInitialized = true;
        }

        public void Draw(RectangleShape targetExtent)
        {
            Draw(targetExtent, OverlayRefreshType.Redraw);
        }

        internal void Draw(RectangleShape targetExtent, OverlayRefreshType refreshType)
        {
            DrawCore(targetExtent, refreshType);
        }

        public void Refresh()
        {
            RefreshCore();
        }

        public virtual void Dispose()
        {
        }

        /// <summary>Draws the overlay for the extent; this stand-in draws nothing.</summary>
        protected virtual void DrawCore(RectangleShape targetExtent, OverlayRefreshType refreshType)
        {
        }

        protected virtual void RefreshCore()
        {
        }
    }

    /// <summary>An overlay drawn as tiles.</summary>
    public abstract class TileOverlay : Overlay
    {
        protected TileOverlay()
        {
            TileWidth = 256;
            TileHeight = 256;
        }

        public BitmapTileCache TileCache { get; set; }

        public TileImageFormat ImageFormat { get; set; }

        public int TileWidth { get; set; }

        public int TileHeight { get; set; }

        public int TileBuffer { get; set; }

        /// <summary>Raised before a tile of the overlay is drawn; this stand-in draws none.</summary>
        public event EventHandler<DrawingTileTileOverlayEventArgs> DrawingTile;
    }

    public class DrawingTileTileOverlayEventArgs : EventArgs
    {
        public DrawingTileTileOverlayEventArgs(object drawingTile)
        {
            DrawingTile = drawingTile;
        }

        /// <summary>The tile about to be drawn, such as a <see cref="UriTile"/>.</summary>
        public object DrawingTile { get; private set; }
    }

    /// <summary>An overlay of layers.</summary>
    public class LayerOverlay : TileOverlay
    {
        public LayerOverlay()
        {
            Layers = new Collection<Layer>();
        }

        public Collection<Layer> Layers { get; private set; }
    }

    /// <summary>The overlay of the adornment layers, drawn over all others.</summary>
    public class AdornmentOverlay : Overlay
    {
        public AdornmentOverlay()
        {
            Layers = new Collection<AdornmentLayer>();
        }

        public Collection<AdornmentLayer> Layers { get; private set; }
    }

    /// <summary>A tile of a map image fetched from a URI.</summary>
    public class UriTile
    {
        public RectangleShape TargetExtent { get; set; }

        public int ZoomLevelIndex { get; set; }

        public BitmapTileCache TileCache { get; set; }

        /// <summary>Raised before the tile is requested; this stand-in requests none.</summary>
        public event EventHandler<SendingWebRequestEventArgs> SendingWebRequest;

        /// <summary>Raised when the tile has been drawn; this stand-in draws none.</summary>
        public event EventHandler<DrawnTileEventArgs> Drawn;
    }

    public class DrawnTileEventArgs : EventArgs
    {
    }
}
