/*
 * Converts between WPF canvas pixels and map positions using the canvas's current world extent and
 * its width and height. The PointShape variants work in projected map units. The Coordinate
 * variants also pass through SpatialExtensions, so they take and return degrees.
 */
using System.Windows;
using ThinkGeo.MapSuite.Core;
using Fenrario.Base.Spatial;


namespace Fenrario.Apex.Client.WPF.Mapping.Extensions
{
    internal static class GeoCanvasExtensions
    {
        public static Coordinate CoordinateFromCanvasPoint(this GeoCanvas canvas, Point canvasPoint)
        {
            // Pixel values are narrowed to float here, which loses precision for very large
            // offsets; a point at the canvas centre maps to the centre of the current extent.
            ScreenPointF screenPoint = new ScreenPointF((float) canvasPoint.X, (float) canvasPoint.Y);
            WorldExtent worldExtent = canvas.CurrentWorldExtent;
            return ExtentHelper.ToWorldCoordinate(worldExtent, screenPoint, canvas.Width, canvas.Height).ToCoordinate();
        }
        
        public static PointShape GeoPointFromCanvasPoint(this GeoCanvas canvas, Point canvasPoint)
        {
            ScreenPointF screenPoint = new ScreenPointF((float) canvasPoint.X, (float) canvasPoint.Y);
            WorldExtent worldExtent = canvas.CurrentWorldExtent;
            return ExtentHelper.ToWorldCoordinate(worldExtent, screenPoint, canvas.Width, canvas.Height);
        }

        public static Point CanvasPointFromCoordinate(this GeoCanvas canvas, Coordinate coordinate)
        {
            // The coordinate is first projected from degrees to map units, the same units
            // CanvasPointFromGeoPoint takes.
            PointShape pointShape = coordinate.ToPointShape();
            WorldExtent worldExtent = canvas.CurrentWorldExtent;
            ScreenPointF screenPointF = ExtentHelper.ToScreenCoordinate(worldExtent, pointShape, canvas.Width, canvas.Height);

            return new Point(screenPointF.X, screenPointF.Y);
        }

        public static Point CanvasPointFromGeoPoint(this GeoCanvas canvas, PointShape pointShape)
        {
            WorldExtent worldExtent = canvas.CurrentWorldExtent;
            ScreenPointF screenPointF = ExtentHelper.ToScreenCoordinate(worldExtent, pointShape, canvas.Width, canvas.Height);

            return new Point(screenPointF.X, screenPointF.Y);
        }
     }
}
