// Stand-in for ThinkGeo Map Suite (ThinkGeo.MapSuite.Core): screen/world conversion, map scales and zoom levels.
// Written from the client's calls. A scale is world units per screen inch at 96 dpi; the zoom levels are those of the
// 256-pixel tiles of the spherical Mercator web map.
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace ThinkGeo.MapSuite.Core
{
    /// <summary>A point on the screen, in pixels from the upper left corner.</summary>
    public struct ScreenPointF
    {
        public ScreenPointF(float x, float y)
        {
            X = x;
            Y = y;
        }

        public float X { get; set; }

        public float Y { get; set; }
    }

    public static class ExtentHelper
    {
        private const double _dpi = 96;
        private const double _inchesPerMeter = 1 / 0.0254;

        public static PointShape ToWorldCoordinate(RectangleShape worldExtent, ScreenPointF screenPoint, float screenWidth, float screenHeight)
        {
            var x = worldExtent.MinX + screenPoint.X * worldExtent.Width / screenWidth;
            var y = worldExtent.MaxY - screenPoint.Y * worldExtent.Height / screenHeight;
            return new PointShape(x, y);
        }

        public static ScreenPointF ToScreenCoordinate(RectangleShape worldExtent, PointShape worldPoint, float screenWidth, float screenHeight)
        {
            var x = (worldPoint.X - worldExtent.MinX) * screenWidth / worldExtent.Width;
            var y = (worldExtent.MaxY - worldPoint.Y) * screenHeight / worldExtent.Height;
            return new ScreenPointF((float)x, (float)y);
        }

        public static double GetScale(RectangleShape worldExtent, float screenWidth, GeographyUnit worldUnit)
        {
            return worldExtent.Width / screenWidth * _dpi * InchesPerUnit(worldUnit);
        }

        /// <summary>The extent of the given scale about the centre of the given extent, for a screen of the given size.</summary>
        public static RectangleShape ZoomToScale(double targetScale, RectangleShape worldExtent, GeographyUnit worldUnit, float screenWidth, float screenHeight)
        {
            var resolution = targetScale / (_dpi * InchesPerUnit(worldUnit));
            return Around(worldExtent.GetCenterPoint(), resolution * screenWidth, resolution * screenHeight);
        }

        /// <summary>The extent fitted to the screen, moved to have the given centre.</summary>
        public static RectangleShape CenterAt(RectangleShape worldExtent, PointShape centerPoint, float screenWidth, float screenHeight)
        {
            var drawingExtent = GetDrawingExtent(worldExtent, screenWidth, screenHeight);
            return Around(centerPoint, drawingExtent.Width, drawingExtent.Height);
        }

        /// <summary>The extent fitted to the screen and zoomed to the zoom level whose scale is nearest.</summary>
        public static RectangleShape SnapToZoomLevel(RectangleShape worldExtent, GeographyUnit worldUnit, float screenWidth, float screenHeight, ZoomLevelSet zoomLevelSet)
        {
            var drawingExtent = GetDrawingExtent(worldExtent, screenWidth, screenHeight);
            var scale = GetScale(drawingExtent, screenWidth, worldUnit);
            var nearest = zoomLevelSet.GetZoomLevels().OrderBy(z => Math.Abs(Math.Log(z.Scale / scale))).First();
            return ZoomToScale(nearest.Scale, drawingExtent, worldUnit, screenWidth, screenHeight);
        }

        /// <summary>The smallest extent with the screen's proportions that holds the given extent, about its centre.</summary>
        internal static RectangleShape GetDrawingExtent(RectangleShape worldExtent, float screenWidth, float screenHeight)
        {
            var resolution = Math.Max(worldExtent.Width / screenWidth, worldExtent.Height / screenHeight);
            return Around(worldExtent.GetCenterPoint(), resolution * screenWidth, resolution * screenHeight);
        }

        internal static double GetResolution(double scale, GeographyUnit worldUnit)
        {
            return scale / (_dpi * InchesPerUnit(worldUnit));
        }

        private static RectangleShape Around(PointShape center, double width, double height)
        {
            return new RectangleShape(center.X - width / 2, center.Y + height / 2, center.X + width / 2, center.Y - height / 2);
        }

        private static double InchesPerUnit(GeographyUnit unit)
        {
            return _inchesPerMeter;
        }
    }

    /// <summary>The zoom level to which a zoom level's styles reach.</summary>
    public enum ApplyUntilZoomLevel
    {
        Level08 = 8,
        Level15 = 15,
        Level20 = 20
    }

    public class ZoomLevel
    {
        internal ZoomLevel(double scale)
        {
            Scale = scale;
            IsActive = true;
            CustomStyles = new Collection<Style>();
        }

        public double Scale { get; set; }

        public bool IsActive { get; set; }

        public ApplyUntilZoomLevel ApplyUntilZoomLevel { get; set; }

        public Collection<Style> CustomStyles { get; private set; }

        public AreaStyle DefaultAreaStyle { get; set; }

        public LineStyle DefaultLineStyle { get; set; }

        public PointStyle DefaultPointStyle { get; set; }

        public TextStyle DefaultTextStyle { get; set; }
    }

    /// <summary>Twenty zoom levels, each at half the scale of the one before.</summary>
    public class ZoomLevelSet
    {
        // The scale at which one 256-pixel tile shows the whole spherical Mercator world (2 pi times 6378137 m).
        private static readonly double _worldTileScale = 2 * Math.PI * 6378137 / 256 * ExtentHelper.GetScale(new RectangleShape(0, 1, 1, 0), 1, GeographyUnit.Meter);

        private readonly ZoomLevel[] _zoomLevels;

        public ZoomLevelSet()
        {
            _zoomLevels = Enumerable.Range(0, 20).Select(i => new ZoomLevel(_worldTileScale / Math.Pow(2, i))).ToArray();
        }

        public ZoomLevel ZoomLevel01 { get { return _zoomLevels[0]; } }

        public ZoomLevel ZoomLevel02 { get { return _zoomLevels[1]; } }

        public ZoomLevel ZoomLevel03 { get { return _zoomLevels[2]; } }

        public ZoomLevel ZoomLevel04 { get { return _zoomLevels[3]; } }

        public ZoomLevel ZoomLevel05 { get { return _zoomLevels[4]; } }

        public ZoomLevel ZoomLevel06 { get { return _zoomLevels[5]; } }

        public ZoomLevel ZoomLevel07 { get { return _zoomLevels[6]; } }

        public ZoomLevel ZoomLevel08 { get { return _zoomLevels[7]; } }

        public ZoomLevel ZoomLevel09 { get { return _zoomLevels[8]; } }

        public ZoomLevel ZoomLevel10 { get { return _zoomLevels[9]; } }

        public ZoomLevel ZoomLevel11 { get { return _zoomLevels[10]; } }

        public ZoomLevel ZoomLevel12 { get { return _zoomLevels[11]; } }

        public ZoomLevel ZoomLevel13 { get { return _zoomLevels[12]; } }

        public ZoomLevel ZoomLevel14 { get { return _zoomLevels[13]; } }

        public ZoomLevel ZoomLevel15 { get { return _zoomLevels[14]; } }

        public ZoomLevel ZoomLevel16 { get { return _zoomLevels[15]; } }

        public ZoomLevel ZoomLevel17 { get { return _zoomLevels[16]; } }

        public ZoomLevel ZoomLevel18 { get { return _zoomLevels[17]; } }

        public ZoomLevel ZoomLevel19 { get { return _zoomLevels[18]; } }

        public ZoomLevel ZoomLevel20 { get { return _zoomLevels[19]; } }

        /// <summary>The twenty zoom levels, from the widest to the closest.</summary>
        public Collection<ZoomLevel> GetZoomLevels()
        {
            return new Collection<ZoomLevel>(_zoomLevels.ToList());
        }
    }

    /// <summary>The zoom levels of the Google Maps tiles.</summary>
    public class GoogleMapsZoomLevelSet : ZoomLevelSet
    {
    }

    /// <summary>The zoom levels of the OpenStreetMap tiles.</summary>
    public class OpenStreetMapsZoomLevelSet : ZoomLevelSet
    {
    }

    /// <summary>The zoom levels of spherical Mercator tiles.</summary>
    public class SphericalMercatorZoomLevelSet : ZoomLevelSet
    {
    }
}
