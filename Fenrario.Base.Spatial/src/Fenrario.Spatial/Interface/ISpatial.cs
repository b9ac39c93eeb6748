using System.Diagnostics.CodeAnalysis;

namespace Fenrario.Base.Spatial {
    /// <summary>
    /// Methods implemented by all spatial types (Coordinate, Viewport, Segment, Ellipse, Polygon) Make sure
    /// all these can be done and update ISpatialIndexable() to match. 
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix")]
    public interface ISpatial {
        /// <summary>
        /// Describes the BBOX of this object.
        /// </summary>
        /// <returns></returns>
        Viewport BoundingBox();

        /// <summary>
        /// One overload per spatial type. Adding a new spatial type means adding an overload here,
        /// and every implementing type must then provide it.
        /// </summary>
        bool Intersects(Coordinate coordinate);
        bool Intersects(Segment segment);
        bool Intersects(Viewport viewport);
        /// <summary>
        /// PointPath has an overload here, unlike the other spatial types listed in the summary, so
        /// every implementer must handle paths too.
        /// </summary>
        bool Intersects(PointPath pointPath);
        bool Intersects(Polygon area);
        bool Intersects(Ellipse ellipse);
        
        /// <summary>
        /// Calculate the distance from this spatial object to a destination coordinate
        /// </summary>
        /// <param name="destPoint"></param>
        /// <returns></returns>
        double DistanceTo(Coordinate destPoint);

        /// <summary>
        /// Calculate the spherical distance from this spatial object to a destination coordinate
        /// </summary>
        /// <param name="destPoint"></param>
        /// <returns></returns>
        double SphericalDistanceTo(Coordinate destPoint);
    }
}
