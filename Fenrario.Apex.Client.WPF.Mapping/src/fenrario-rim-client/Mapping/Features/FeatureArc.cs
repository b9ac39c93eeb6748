using Fenrario.Apex.Client.WPF.Mapping.Extensions;
using ThinkGeo.MapSuite.Core;

namespace Fenrario.Apex.Client.WPF.Mapping.Features
{
    /// <summary>
    /// A map feature that is associated with transportation network arcs.
    ///</summary>
    public class FeatureArc
    {
        /// <summary>
        /// The wrapped feature's Tag refers back to this instance, so a feature can be mapped back
        /// to its FeatureArc.
        /// </summary>
        private readonly Feature _feature;

        private string _streetName;
        private string _routeNumber;
        private int _routeShieldKey;

        /// <summary>
        /// Initializes a new instance of the <see cref="FeatureArc"/> class.
        /// </summary>
        /// <param name="arcPoints">Points describing the graphics for the feature.</param>
        public FeatureArc(Fenrario.Base.Spatial.PointPath arcPoints)
        {
            _feature = new Feature(arcPoints.ToLineShape());
            _feature.Tag = this;
        }

        /// <summary>
        /// Gets/sets the name of the street that the feature is associated with.
        /// </summary>
        public string StreetName
        {
            get
            {
                return _streetName;
            }
            set
            {
                _streetName = value;
                // Each setter copies the value into the feature's column values, while the getter
                // reads only the field. RenderingCode, TravelDirection and Tag are not copied.
                _feature.ColumnValues[Constants.ArcAttributeKeys.StreetName] = value;
            }
        }

        /// <summary>
        /// Gets/sets the route number of the arc feature.
        /// </summary>
        public string RouteNumber
        {
            get
            {
                return _routeNumber;
            }
            set
            {
                _routeNumber = value;
                _feature.ColumnValues[Constants.ArcAttributeKeys.RouteNumber] = value;
            }
        }

        /// <summary>
        /// Gets/sets the route shield key of the arc feature.
        /// </summary>
        public int RouteShieldKey
        {
            get
            {
                return _routeShieldKey;
            }
            set
            {
                _routeShieldKey = value;
                // The key is stored as text; for example, 42 becomes "42".
                _feature.ColumnValues[Constants.ArcAttributeKeys.ShieldKey] = value.ToString();
            }
        }

        /// <summary>
        /// Gets/sets the rendering code applied to this arc feature.
        /// </summary>
        public FeatureArcRenderingCode RenderingCode { get; set; }

        /// <summary>
        /// Gets/sets the travel direction of the feature.
        /// </summary>
        public FeatureArcTravelDirection TravelDirection { get; set; }

        /// <summary>
        /// Gets/sets shared information that is associated with the feature.
        /// </summary>
        public object Tag { get; set; }

        /// <summary>
        /// Gets the internal ThinkGeo feature object as it exists within the spatial map.
        /// </summary>
        internal Feature GeoFeature
        {
            get { return _feature; }
        }
    }
}
