// Stand-in for ThinkGeo Map Suite (ThinkGeo.MapSuite.Core): the projections the client converts coordinates with.
// Written from the client's calls: it knows the two projections the client names, longitude/latitude (EPSG:4326) and
// the spherical Mercator of web maps, and converts between them with the Mercator formulas.
using System;
using System.Globalization;
using System.Linq;

namespace ThinkGeo.MapSuite.Core
{
    public enum Proj4MemoryMode
    {
        StandardObjectList
    }

    /// <summary>Converts shapes between an internal (data) projection and an external (display) projection.</summary>
    public abstract class Projection
    {
        private const string _longLatParameters = "+proj=longlat +ellps=WGS84 +datum=WGS84 +no_defs";
        private const string _sphericalMercatorParameters = "+proj=merc +a=6378137 +b=6378137 +lat_ts=0.0 +lon_0=0.0 +x_0=0.0 +y_0=0 +k=1.0 +units=m +nadgrids=@null +no_defs";

        // The latitude at which the spherical Mercator map is square.
        private const double _maxMercatorLatitude = 85.05112877980659;

        public string InternalProjectionParametersString { get; set; }

        public string ExternalProjectionParametersString { get; set; }

        /// <summary>
        /// This stub knows only EPSG 4326, 3857 and 900913 and throws NotSupportedException for any
        /// other code, whereas Map Suite returns Proj4 parameters for the many EPSG codes in its
        /// table.
        /// </summary>
        public static string GetEpsgParametersString(int srid)
        {
            switch (srid)
            {
                case 4326:
                    return _longLatParameters;
                case 3857:
                case 900913:
                    return _sphericalMercatorParameters;
                default:
                    throw new NotSupportedException("EPSG:" + srid + " is not known to this projection.");
            }
        }

        public static string GetGoogleMapParametersString()
        {
            return _sphericalMercatorParameters;
        }

        /// <summary>Readies the projection; the formulas need nothing opened.</summary>
        public void Open()
        {
        }

        public Vertex ConvertToExternalProjection(double x, double y)
        {
            return Convert(new Vertex(x, y), InternalProjectionParametersString, ExternalProjectionParametersString);
        }

        public Vertex ConvertToInternalProjection(double x, double y)
        {
            return Convert(new Vertex(x, y), ExternalProjectionParametersString, InternalProjectionParametersString);
        }

        public BaseShape ConvertToExternalProjection(BaseShape baseShape)
        {
            return Transform(baseShape, v => Convert(v, InternalProjectionParametersString, ExternalProjectionParametersString));
        }

        public BaseShape ConvertToInternalProjection(BaseShape baseShape)
        {
            return Transform(baseShape, v => Convert(v, ExternalProjectionParametersString, InternalProjectionParametersString));
        }

        private static Vertex Convert(Vertex vertex, string fromParameters, string toParameters)
        {
            return FromLongLat(ToLongLat(vertex, fromParameters), toParameters);
        }

        /// <summary>
        /// This stub understands only the longlat and merc projections and throws for any other
        /// Proj4 string, whereas Map Suite hands the whole string to Proj4; apart from the radius
        /// in +a, parameters such as the ellipsoid, datum and grids are ignored here.
        /// </summary>
        private static Vertex ToLongLat(Vertex vertex, string parameters)
        {
            switch (GetParameter(parameters, "proj"))
            {
                case "longlat":
                    return vertex;
                case "merc":
                    var radius = GetRadius(parameters);
                    var longitude = vertex.X / radius * 180 / Math.PI;
                    var latitude = (2 * Math.Atan(Math.Exp(vertex.Y / radius)) - Math.PI / 2) * 180 / Math.PI;
                    return new Vertex(longitude, latitude);
                default:
                    throw new NotSupportedException("Projection '" + parameters + "' is not known to this projection.");
            }
        }

        private static Vertex FromLongLat(Vertex vertex, string parameters)
        {
            switch (GetParameter(parameters, "proj"))
            {
                case "longlat":
                    return vertex;
                case "merc":
                    var radius = GetRadius(parameters);
                    var latitude = Math.Max(-_maxMercatorLatitude, Math.Min(_maxMercatorLatitude, vertex.Y)) * Math.PI / 180;
                    var x = radius * vertex.X * Math.PI / 180;
                    var y = radius * Math.Log(Math.Tan(Math.PI / 4 + latitude / 2));
                    return new Vertex(x, y);
                default:
                    throw new NotSupportedException("Projection '" + parameters + "' is not known to this projection.");
            }
        }

        private static double GetRadius(string parameters)
        {
            var radius = GetParameter(parameters, "a");
            return radius == null ? 6378137 : double.Parse(radius, CultureInfo.InvariantCulture);
        }

        private static string GetParameter(string parameters, string name)
        {
            return (parameters ?? string.Empty)
                .Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                .Where(p => p.StartsWith("+" + name + "=", StringComparison.Ordinal))
                .Select(p => p.Substring(name.Length + 2))
                .FirstOrDefault();
        }

        private static BaseShape Transform(BaseShape shape, Func<Vertex, Vertex> convert)
        {
            switch (shape)
            {
                case PointShape point:
                    return new PointShape(convert(new Vertex(point.X, point.Y)));
                case LineShape line:
                    return new LineShape(line.Vertices.Select(convert));
                case RectangleShape rectangle:
                    return new RectangleShape(new PointShape(convert(new Vertex(rectangle.UpperLeftPoint))), new PointShape(convert(new Vertex(rectangle.LowerRightPoint))));
                case RingShape ring:
                    return new RingShape(ring.Vertices.Select(convert));
                case PolygonShape polygon:
                    return new PolygonShape((RingShape)Transform(polygon.OuterRing, convert), polygon.InnerRings.Select(r => (RingShape)Transform(r, convert)));
                case MultipolygonShape multipolygon:
                    return new MultipolygonShape(multipolygon.Polygons.Select(p => (PolygonShape)Transform(p, convert)));
                case EllipseShape ellipse:
                    return Transform(ellipse.ToPolygon(), convert);
                default:
                    throw new NotSupportedException(shape.GetType().Name);
            }
        }
    }

    /// <summary>A projection given by two Proj4 parameter strings.</summary>
    public class Proj4Projection : Projection
    {
        public Proj4Projection()
        {
        }

        public Proj4Projection(string internalProjectionParameters, string externalProjectionParameters)
        {
            InternalProjectionParametersString = internalProjectionParameters;
            ExternalProjectionParametersString = externalProjectionParameters;
        }

        public Proj4MemoryMode MemoryMode { get; set; }
    }

    /// <summary>A projection given by two Proj4 parameter strings, computed in managed code.</summary>
    public class ManagedProj4Projection : Projection
    {
    }
}
