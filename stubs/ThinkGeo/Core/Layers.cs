// Stand-in for ThinkGeo Map Suite (ThinkGeo.MapSuite.Core): layers, feature sources and adornments.
// Written from the client's calls. Layers keep their features, sources, zoom levels and styles and draw nothing.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace ThinkGeo.MapSuite.Core
{
    public enum DrawingQuality
    {
        HighQuality,
        HighSpeed
    }

    public enum DrawingExceptionMode
    {
        DrawException
    }

    public abstract class Layer
    {
        public bool IsVisible { get; set; } = true;

        public DrawingQuality DrawingQuality { get; set; }

        /// <summary>How opaque the layer is drawn, from 0 (clear) to 255 (opaque).</summary>
        public float Transparency { get; set; } = 255;

        /// <summary>Readies the layer for drawing; its features are in memory, so there is nothing to open.</summary>
        public void Open()
        {
        }

        public void Close()
        {
        }

        /// <summary>Draws the layer on the canvas; this stand-in draws nothing.</summary>
        public void Draw(GeoCanvas canvas, Collection<SimpleCandidate> labelsInAllLayers)
        {
        }
    }

    /// <summary>A layer of features from a feature source, styled per zoom level.</summary>
    public abstract class FeatureLayer : Layer
    {
        protected FeatureLayer()
        {
            ZoomLevelSet = new ZoomLevelSet();
        }

        public FeatureSource FeatureSource { get; set; }

        public ZoomLevelSet ZoomLevelSet { get; set; }
    }

    /// <summary>A feature layer whose features are held in memory.</summary>
    public class InMemoryFeatureLayer : FeatureLayer
    {
        public InMemoryFeatureLayer()
        {
            InternalFeatures = new Collection<Feature>();
        }

        public Collection<Feature> InternalFeatures { get; private set; }
    }

    /// <summary>Where a feature layer's features come from.</summary>
    public abstract class FeatureSource
    {
        protected abstract Collection<Feature> GetAllFeaturesCore(IEnumerable<string> returningColumnNames);

        /// <summary>The features whose bounding boxes meet the given box; by default read from all features.</summary>
        protected virtual Collection<Feature> GetFeaturesInsideBoundingBoxCore(RectangleShape boundingBox, IEnumerable<string> returningColumnNames)
        {
            return new Collection<Feature>(GetAllFeaturesCore(returningColumnNames)
                .Where(f => f.GetBoundingBox() != null && f.GetBoundingBox().Intersects(boundingBox))
                .ToList());
        }
    }

    public enum AdornmentLocation
    {
        LowerLeft,
        LowerRight
    }

    /// <summary>A layer drawn over the map at a fixed place on the screen.</summary>
    public abstract class AdornmentLayer : Layer
    {
        public AdornmentLocation Location { get; set; }

        public float Width { get; set; }

        public float YOffsetInPixel { get; set; }

        public AreaStyle BackgroundMask { get; set; }
    }

    public class LogoAdornmentLayer : AdornmentLayer
    {
        public LogoAdornmentLayer(GeoImage image)
        {
            Image = image;
        }

        internal GeoImage Image { get; private set; }
    }

    public class LegendAdornmentLayer : AdornmentLayer
    {
        public LegendItem Footer { get; set; }
    }

    public class LegendItem
    {
        public TextStyle TextStyle { get; set; }

        public float TextRightPadding { get; set; }

        public float Width { get; set; }

        public AreaStyle BackgroundMask { get; set; }
    }

    public class SendingWebRequestEventArgs : EventArgs
    {
        internal SendingWebRequestEventArgs(System.Net.WebRequest webRequest)
        {
            WebRequest = webRequest;
        }

        public System.Net.WebRequest WebRequest { get; private set; }
    }

    /// <summary>A layer of tiles from Web Map Service servers.</summary>
    public class TiledWmsLayer : Layer
    {
        public TiledWmsLayer(IEnumerable<Uri> serverUris)
        {
            ServerUris = new Collection<Uri>(serverUris.ToList());
            ActiveLayerNames = new Collection<string>();
            ActiveStyleNames = new Collection<string>();
            Parameters = new Dictionary<string, string>();
            ZoomLevelSet = new ZoomLevelSet();
        }

        internal Collection<Uri> ServerUris { get; private set; }

        public Collection<string> ActiveLayerNames { get; private set; }

        public Collection<string> ActiveStyleNames { get; private set; }

        public Dictionary<string, string> Parameters { get; private set; }

        public ZoomLevelSet ZoomLevelSet { get; set; }

        public BitmapTileCache TileCache { get; set; }

        /// <summary>Raised before a tile is requested; this stand-in requests none.</summary>
        public event EventHandler<SendingWebRequestEventArgs> SendingWebRequest;
    }
}
