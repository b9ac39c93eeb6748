/*
 * Converts the application's degree-based spatial types to and from the map library's shapes,
 * which are held in the Google map projection. Every conversion shares one Proj4 projection opened
 * in the static constructor. Degrees are its internal side and the Google projection its external
 * side, so ConvertToExternalProjection goes from degrees to map units and
 * ConvertToInternalProjection goes back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Base.Spatial;
using ThinkGeo.MapSuite.Core;


namespace Fenrario.Apex.Client.WPF.Mapping.Extensions
{
    internal static class SpatialExtensions
    {
        private static readonly Proj4Projection _degreesToMercatorProjection;

        static SpatialExtensions()
        {
            // ThinkGeo does not support changing the projection parameters for the OpenedProjection (MercatorProjection in this case).
            // So the code always uses the InverseProjection (degrees to google-mercator && google-mercator to degrees conversions).
            _degreesToMercatorProjection = new Proj4Projection(Proj4Projection.GetEpsgParametersString(4326), Proj4Projection.GetGoogleMapParametersString());
            _degreesToMercatorProjection.MemoryMode = Proj4MemoryMode.StandardObjectList;
            _degreesToMercatorProjection.Open();
        }
        
        #region Coordinate Conversions
        
        public static Vertex ToVertex(this Coordinate coordinate)
        {
            // Longitude is passed as X and latitude as Y.
            return _degreesToMercatorProjection.ConvertToExternalProjection(coordinate.LongitudeAsDouble, coordinate.LatitudeAsDouble);
        }

        public static IEnumerable<Vertex> ToVertices(this IEnumerable<Coordinate> coordinates)
        {
            return coordinates.Select(c => c.ToVertex());
        }

        public static PointShape ToPointShape(this Coordinate coordinate)
        {
            return new PointShape(coordinate.ToVertex());
        }

        public static Coordinate ToCoordinate(this Vertex vertex)
        {
            // The returned vertex holds longitude in X and latitude in Y, passed to Coordinate in
            // that order.
            Vertex vertexCoordinate = _degreesToMercatorProjection.ConvertToInternalProjection(vertex.X, vertex.Y);
            return new Coordinate(vertexCoordinate.X, vertexCoordinate.Y);
        }
        
        public static IEnumerable<Coordinate> ToCoordinates(this IEnumerable<Vertex> vertices)
        {
            return vertices.Select(v => v.ToCoordinate());
        }
        
        public static Coordinate ToCoordinate(this PointShape pointShape)
        {
            return new Vertex(pointShape.X, pointShape.Y).ToCoordinate();
        }
        #endregion


        
        #region Viewport Conversions

        public static RectangleShape ToRectangleShape(this Viewport viewport)
        {
            return new RectangleShape(viewport.UpperLeft.ToPointShape(), viewport.LowerRight.ToPointShape());
        }

        public static Viewport ToViewport(this RectangleShape rectangleShape)
        {
            return new Viewport(rectangleShape.UpperLeftPoint.ToCoordinate(),
                rectangleShape.LowerRightPoint.ToCoordinate());
        }
        #endregion


        #region LineString Conversions
        
        public static LineShape ToLineShape(this IEnumerable<Coordinate> coordinates)
        {
            // An empty sequence becomes a single invalid coordinate, and a single coordinate is
            // doubled, so the line always has at least two vertices. Count() enumerates the
            // sequence each time, so a lazy sequence is evaluated several times.
            if (coordinates.Count() == 0)
                coordinates = new List<Coordinate> {Coordinate.Invalid};

            if (coordinates.Count() == 1)
                return new LineShape(new List<Vertex> {coordinates.First().ToVertex(), coordinates.First().ToVertex()});

            // With two or more coordinates, the whole line is built in degrees and projected in
            // one call.
            return (LineShape) _degreesToMercatorProjection.ConvertToExternalProjection(new LineShape(coordinates.Select(c => new Vertex(c.LongitudeAsDouble, c.LatitudeAsDouble))));
        }

        public static IEnumerable<Coordinate> ToCoordinates(this LineShape lineShape)
        {
            return lineShape.Vertices.ToCoordinates();
        }
        
        #endregion


        #region Polygon Conversions

        public static RingShape ToRingShape(this IEnumerable<Coordinate> coordinates)
        {
            List<Coordinate> coordinateList = coordinates.ToList();

            // Appends the first coordinate until there are at least four coordinates and the ring
            // is closed: A, B, C becomes A, B, C, A, and A, B becomes A, B, A, A. An empty input
            // throws because First() finds no element.
            while (coordinateList.Count < 4 || (coordinateList.First() != coordinateList.Last()))
                coordinateList.Add(coordinateList.First());

            return new RingShape(coordinateList.ToVertices());
        }

        public static PolygonShape ToPolygonShape(this Polygon polygon)
        {
            return new PolygonShape(polygon.ToRingShape());
        }

        public static Polygon ToPolygon(this PolygonShape polygonShape)
        {
            // Only the outer ring is read, so inner rings of the shape are not carried over.
            return new Polygon(polygonShape.OuterRing.Vertices.ToCoordinates());
        }
        #endregion

        
        #region Elipse Conversions

        public static EllipseShape ToEllipseShape(this Ellipse ellipse)
        {
            RectangleShape box = ellipse.BoundingBox().ToRectangleShape();
            PointShape center = ellipse.CenterCoordinate.ToPointShape();
            // Radii are measured in map units from the projected centre to the bounding box's
            // upper-left corner. The vertical distance goes into xRadius and the horizontal one
            // into yRadius, and the constructor receives the horizontal one first.
            double xRadius = Math.Abs(center.Y - box.UpperLeftPoint.Y);
            double yRadius = Math.Abs(center.X - box.UpperLeftPoint.X);
            return new EllipseShape(center, yRadius, xRadius);
        }

        public static Ellipse ToEllipse(this EllipseShape ellipseShape)
        {
            // The reverse conversion keeps only the bounding box, converted back to degrees.
            return new Ellipse(ellipseShape.GetBoundingBox().ToViewport());
        }
       
        #endregion
    }
}
