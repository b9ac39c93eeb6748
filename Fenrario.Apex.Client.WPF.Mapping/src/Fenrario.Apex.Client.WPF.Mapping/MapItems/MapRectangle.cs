/*
 * Keeps a Viewport and its ThinkGeo RectangleShape in step. Setting Rectangle derives the shape,
 * while the internal constructors build the shape first and derive the Viewport from it. Shape
 * returns the Viewport and GeoShape returns the RectangleShape.
 */
using Fenrario.Apex.Client.WPF.Mapping.Extensions;
using Fenrario.Base.Spatial;
using ThinkGeo.MapSuite.Core;

namespace Fenrario.Apex.Client.WPF.Mapping.MapItems
{
    /// <summary>
    /// A MapItem containing a Region.
    /// </summary>
    public class MapRectangle : MapItem
    {
        private Viewport _rectangle;

        /// <summary>
        /// Both Rectangle and RectangleShape stay null until Rectangle is set.
        /// </summary>
        public MapRectangle()
        {
            
        }

        public MapRectangle(Viewport rectangle)
        {
            Rectangle = rectangle;
        }

        /// <summary>
        /// Sets both sides directly without going through the Rectangle setter.
        /// </summary>
        internal MapRectangle(RectangleShape rectangleShape)
        {
            RectangleShape = rectangleShape;
            _rectangle = rectangleShape.ToViewport();
        }

        /// <summary>
        /// Builds the RectangleShape from two corner points, then derives the Viewport from that
        /// shape so both sides describe the same region.
        /// </summary>
        internal MapRectangle(PointShape upperLeft, PointShape lowerRight)
        {
            RectangleShape = new RectangleShape(upperLeft, lowerRight);
            _rectangle = RectangleShape.ToViewport();
        }

        public Viewport Rectangle
        {
            get
            {
                return _rectangle;
            }
            set
            {
                _rectangle = value;

                RectangleShape = _rectangle.ToRectangleShape();
            }
        }

        /// <summary>
        /// Returns this Item's Region as a Spatial.
        /// </summary>
        public override ISpatial Shape
        {
            get { return Rectangle; }
        }

        internal RectangleShape RectangleShape { get; set; }

        /// <summary>
        /// Returns this Item's Region as a BaseShape.
        /// </summary>
        internal override BaseShape GeoShape
        {
            get { return RectangleShape; }
        }
    }
}
