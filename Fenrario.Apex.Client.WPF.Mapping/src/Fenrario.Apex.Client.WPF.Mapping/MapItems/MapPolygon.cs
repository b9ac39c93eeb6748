/*
 * Keeps a Polygon and its ThinkGeo PolygonShape in step: the public setter converts Polygon to
 * PolygonShape, the internal constructor converts the other way, and Shape and GeoShape expose
 * each side.
 */
using Fenrario.Apex.Client.WPF.Mapping.Extensions;
using Fenrario.Base.Spatial;
using ThinkGeo.MapSuite.Core;

namespace Fenrario.Apex.Client.WPF.Mapping.MapItems
{
    /// <summary>
    /// A MapItem containing a collection of Coordinates.
    /// </summary>
    public class MapPolygon:MapItem
    {
        private Polygon _polygon;

        /// <summary>
        /// Leaves both Polygon and PolygonShape null until Polygon is set.
        /// </summary>
        public MapPolygon()
        {
            
        }

        public MapPolygon(Polygon polygon)
        {
            Polygon = polygon;
        }

        /// <summary>
        /// Assigns both sides directly, bypassing the Polygon setter and its conversion.
        /// </summary>
        internal MapPolygon(PolygonShape polygonShape)
        {
            PolygonShape = polygonShape;
            _polygon = polygonShape.ToPolygon();
        }

        public Polygon Polygon
        {
            get
            {
                return _polygon;
            }
            set
            {
                _polygon = value;
                // A null Polygon also clears PolygonShape, so GeoShape returns null and
                // MapItem.ToFeature returns its cached feature instead of building one.
                if (_polygon != null)
                {
                    PolygonShape = _polygon.ToPolygonShape();
                }
                else
                {
                    PolygonShape = null;
                }
            }
        }

        /// <summary>
        /// Returns this Item's coordinates as a Spatial.
        /// </summary>
        public override ISpatial Shape
        {
            get { return Polygon; }
        }

        internal PolygonShape PolygonShape { get; set; }

        /// <summary>
        /// Returns this Item's coordinates as a BaseShape.
        /// </summary>
        internal override BaseShape GeoShape
        {
            get { return PolygonShape; }
        }
    }
}
