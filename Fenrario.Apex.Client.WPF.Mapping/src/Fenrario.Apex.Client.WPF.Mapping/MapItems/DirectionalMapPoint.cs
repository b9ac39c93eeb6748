/*
 * Adds to MapPoint a second coordinate, DirectionalPoint, held only as data; the item's Shape and
 * GeoShape still come from Point alone.
 */
using Fenrario.Base.Spatial;

namespace Fenrario.Apex.Client.WPF.Mapping.MapItems
{
    /// <summary>
    /// A MapItem containing a single coordinate.
    /// </summary>
    public class DirectionalMapPoint:MapPoint
    {
        public DirectionalMapPoint(Coordinate point,Coordinate directionalPoint)
        {
            Point = point;
            DirectionalPoint = directionalPoint;
        }

        public Coordinate DirectionalPoint { get; set; }
    }
}
