using System;
using Fenrario.Apex.Client.WPF.Mapping.Extensions;
using Fenrario.Base.Spatial;
using ThinkGeo.MapSuite.Core;

namespace Fenrario.Apex.Client.WPF.Mapping.MapItems
{
    /// <summary>
    /// A MapItem containing a Set of Ordered Coordinates.
    /// </summary>
    [Serializable]
    public class MapLine:MapItem
    {
        private PointPath _points;

        public MapLine()
        {
            
        }

        public MapLine(PointPath points)
        {
            Points = points;
        }

        /// <summary>
        /// Keeps the given LineShape instance and derives Points from it, bypassing the Points
        /// setter.
        /// </summary>
        internal MapLine(LineShape lineShape)
        {
            LineShape = lineShape;
            _points = new PointPath(lineShape.ToCoordinates());
        }

        public PointPath Points
        {
            get
            {
                return _points;
            }
            set
            {
                _points = value;
                // A null or empty path gives a null LineShape, so GeoShape is null while Points
                // may still hold an empty path.
                if ((_points != null) && _points.NumberOfPoints > 0)
                {
                    LineShape = _points.ToLineShape();
                }
                else
                {
                    LineShape = null;
                }
            }
        }

        /// <summary>
        /// Returns this Item's Coordinate set as a Spatial.
        /// </summary>
        public override ISpatial Shape
        {
            get { return Points; }
        }

        internal LineShape LineShape { get; set; }

        /// <summary>
        /// Returns this Item's Coordinate set as a BaseShape.
        /// </summary>
        internal override BaseShape GeoShape
        {
            get { return LineShape; }
        }
    }
}
