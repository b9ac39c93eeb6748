using Fenrario.Apex.Client.WPF.Mapping.Extensions;
using Fenrario.Base.Spatial;
using ThinkGeo.MapSuite.Core;

namespace Fenrario.Apex.Client.WPF.Mapping.MapItems
{
    /// <summary>
    /// A MapItem containing a single coordinate.
    /// </summary>
    public class MapPoint:MapItem
    {
        private Coordinate _point;

        public MapPoint()
        {
            
        }

        public MapPoint(Coordinate point)
        {
            Point = point;
        }

        /// <summary>
        /// Keeps the given PointShape instance and derives Point from it, bypassing the Point
        /// setter.
        /// </summary>
        internal MapPoint(PointShape pointShape)
        {
            PointShape = pointShape;
            _point = pointShape.ToCoordinate();
        }

        public Coordinate Point
        {
            get
            {
                return _point;
            }
            set
            {
                // Coordinate is a value type, so there is no null case. PointShape is rebuilt on
                // every assignment.
                _point = value;
                PointShape = _point.ToPointShape();
            }
        }

        /// <summary>
        /// Returns this Item's coordinate as a Spatial.
        /// </summary>
        public override ISpatial Shape
        {
            get { return Point; }
        }

        internal PointShape PointShape { get; set; }

        /// <summary>
        /// Returns this Item's Coordinate as a BaseShape.
        /// </summary>
        internal override BaseShape GeoShape
        {
            get { return PointShape; }
        }
    }
}
