/*
 * Converts between the application's Coordinate and Viewport models and ThinkGeo shapes in the
 * map's Google Maps (spherical Mercator) projection. Latitude and longitude are stored as integer
 * millionths of a degree. One projection is opened in the static constructor and shared by every
 * conversion. PointShapeFromCoordinate scales to decimal degrees and projects into Mercator, and
 * CoordinateFromPointShape reverses both steps and rounds. The vertex, line, ring and viewport
 * helpers all build on those two methods. The class also wraps bitmaps as GeoImages and reads a
 * feature's mappable item from its Tag.
 */
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows;
using ThinkGeo.MapSuite.Core;

namespace Fenrario.Apex.Client.Common.Mapping.Tools
{
  public static class ThinkGeoConversion
  {
    /// <summary>
    /// The internal side is the map's Mercator projection and the external side is EPSG:4326
    /// latitude/longitude. ConvertToInternalProjection therefore goes from degrees to Mercator, and
    /// ConvertToExternalProjection goes back.
    /// </summary>
    public static readonly ManagedProj4Projection _degressToMercatorProjection;
    private static readonly double _millionthsToDecimalDegreesFactor;

    static ThinkGeoConversion()
    {
      _millionthsToDecimalDegreesFactor = 1000000.0;
      _degressToMercatorProjection = new ManagedProj4Projection();
      _degressToMercatorProjection.InternalProjectionParametersString = ManagedProj4Projection.GetGoogleMapParametersString();
      _degressToMercatorProjection.ExternalProjectionParametersString = ManagedProj4Projection.GetEpsgParametersString(4326);

      // The projection must be opened before any conversion, so the static constructor opens it
      // once for the process.
      _degressToMercatorProjection.Open();
    }

    /// <summary>
    /// Throws if Tag is null or is not a FeatureAttributes, so call this only on features tagged by
    /// the mapping code.
    /// </summary>
    public static IMappable MappableItemFromFeature(Feature feature)
    {
      return ((FeatureAttributes)feature.Tag).MappableItem;
    }

    /// <summary>
    /// Encodes the bitmap in the given format into an in-memory stream, which becomes the source of
    /// the GeoImage.
    /// </summary>
    public static GeoImage GeoImageFromImage(Bitmap bitmap, ImageFormat imageFormat)
    {
      var memoryStream = new MemoryStream();
      bitmap.Save(memoryStream, imageFormat);
      return new GeoImage(memoryStream);
    }

    #region Coordinate Methods

    /// <summary>
    /// Maps a pixel position in a control of the given size onto the extent, then converts the
    /// result to a Coordinate. A point at the centre of the control yields the extent's centre.
    /// </summary>
    public static Coordinate CoordinateFromSystemPoint(System.Windows.Point point, RectangleShape extent, double actualWidth, double actualHeight)
    {
      ScreenPointF screenPoint = new ScreenPointF((float)point.X, (float)point.Y);
      PointShape point2 = ExtentHelper.ToWorldCoordinate(extent, screenPoint, (float)actualWidth, (float)actualHeight);
      return CoordinateFromPointShape(point2);
    }

    public static Vertex VertexFromCoordinate(Coordinate coordinate)
    {
      return new Vertex(PointShapeFromCoordinate(coordinate));
    }

    public static IEnumerable<Vertex> VerticesFromCoordinates(IEnumerable<Coordinate> coordinates)
    {
      // Select is deferred, so each enumeration of the result projects every coordinate again.
      return coordinates.Select(c => VertexFromCoordinate(c));
    }

    public static PointShape PointShapeFromCoordinate(Coordinate coordinate)
    {
      // X is longitude and Y is latitude. For example, latitude 51500000 becomes 51.5 degrees
      // before projection.
      PointShape pointShape = new PointShape(coordinate.Longitude / _millionthsToDecimalDegreesFactor, coordinate.Latitude / _millionthsToDecimalDegreesFactor);
      return (PointShape)_degressToMercatorProjection.ConvertToInternalProjection(pointShape);
    }

    public static Coordinate CoordinateFromVertex(Vertex vertex)
    {
      return CoordinateFromPointShape(new PointShape(vertex));
    }

    public static IEnumerable<Coordinate> CoordinatesFromVertices(IEnumerable<Vertex> vertices)
    {
      return vertices.Select(v => CoordinateFromVertex(v));
    }

    public static Coordinate CoordinateFromPointShape(PointShape pointShape)
    {
      PointShape pointShape2 = (PointShape)_degressToMercatorProjection.ConvertToExternalProjection(pointShape);
      // Rounds to the nearest millionth. For example, 51.4999996 degrees becomes 51499999.6, which
      // rounds to 51500000.
      int latitude = (int)Math.Round(pointShape2.Y * _millionthsToDecimalDegreesFactor);
      int longitude = (int)Math.Round(pointShape2.X * _millionthsToDecimalDegreesFactor);
      return new Coordinate(latitude, longitude);
    }

    #endregion

    #region Viewport Methods

    public static RectangleShape RectangleShapeFromViewport(this Viewport viewport)
    {
      // Each corner is projected on its own, and the results become the rectangle's upper-left and
      // lower-right points.
      return new RectangleShape(PointShapeFromCoordinate(viewport.UpperLeft), PointShapeFromCoordinate(viewport.LowerRight));
    }

    public static Viewport ViewportFromRectangleShape(RectangleShape rectangleShape)
    {
      return new Viewport(CoordinateFromPointShape(rectangleShape.UpperLeftPoint), CoordinateFromPointShape(rectangleShape.LowerRightPoint));
    }

    #endregion

    #region Shape Methods

    /// <summary>
    /// The input may be enumerated several times here. Empty input skips this branch and builds a
    /// line with no vertices.
    /// </summary>
    public static LineShape LineShapeFromCoordinates(IEnumerable<Coordinate> coordinates)
    {
      //If we only have one vertex, we need to repeat it
      if (coordinates.Count() == 1)
        return new LineShape(new List<Vertex> { VertexFromCoordinate(coordinates.First()), VertexFromCoordinate(coordinates.First()) });

      return new LineShape(VerticesFromCoordinates(coordinates));
    }

    public static RingShape RingShapeFromCoordinates(IEnumerable<Coordinate> coordinates)
    {
      // Vertices are used in the given order, and no closing vertex is added here.
      return new RingShape(VerticesFromCoordinates(coordinates));
    }

    #endregion

    /// <summary>
    /// Exposes the 1,000,000 divisor for callers converting stored millionths to degrees.
    /// </summary>
    public static double MillionthsToDecimalDegreesFactor { get { return _millionthsToDecimalDegreesFactor; } }
  }
}
