using Fenrario.Apex.Client.WPF.Mapping.Extensions;
using Fenrario.Base.Spatial;
using ThinkGeo.MapSuite.Core;

namespace Fenrario.Apex.Client.WPF.Mapping.MapItems
{
    /// <summary>
    /// A MapItem holding an Ellipse and the matching EllipseShape. The Ellipse setter keeps the two
    /// in step.
    /// </summary>
    public class MapEllipse : MapItem
    {
        private Ellipse _ellipse;

        /// <summary>
        /// Creates an empty MapEllipse.
        /// </summary>
        public MapEllipse()
        {

        }

        /// <summary>
        /// Creates a MapEllipse.
        /// </summary>
        /// <param name="ellipse">Value for the Ellipse property.</param>
        public MapEllipse(Ellipse ellipse)
        {
            Ellipse = ellipse;
        }

        /// <summary>
        /// Creates a MapEllipse.
        /// </summary>
        /// <param name="ellipseShape">Value for the EllipseShape property.</param>
        internal MapEllipse(EllipseShape ellipseShape)
        {
            EllipseShape = ellipseShape;
            _ellipse = ellipseShape.ToEllipse();
        }

        /// <summary>
        /// The Ellipse part of this map item.
        /// </summary>
        public Ellipse Ellipse
        {
            get
            {
                return _ellipse;
            }
            set
            {
                // Null clears both forms, so Shape and GeoShape are both null.
                _ellipse = value;
                if (_ellipse != null)
                {
                    EllipseShape = _ellipse.ToEllipseShape();
                }
                else
                {
                    EllipseShape = null;
                }
            }
        }

        /// <summary>
        /// The Shape of the item.
        /// </summary>
        public override ISpatial Shape
        {
            get { return Ellipse; }
        }

        /// <summary>
        /// The Shape of the item, as an EllipseShape.
        /// </summary>
        internal EllipseShape EllipseShape { get; set; }

        /// <summary>
        /// The Shape of the item, as a BaseShape.
        /// </summary>
        internal override BaseShape GeoShape
        {
            get { return EllipseShape; }
        }
    }
}
