using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.WPF.Mapping.Extensions;
using Fenrario.Base.Spatial;
using ThinkGeo.MapSuite.Core;

namespace Fenrario.Apex.Client.WPF.Mapping.Features
{
    /// <summary>
    /// A map feature that represents area geometry, such as cities or counties.
    ///</summary>
    public class FeaturePolygon
    {
        /// <summary>
        /// Both constructors set this feature's Tag to the wrapper, so code holding only the
        /// Feature can get back to the FeaturePolygon.
        /// </summary>
        private readonly Feature _feature;

        private string _name;

        /// <summary>
        /// Initializes a new instance of the <see cref="FeaturePolygon"/> class.
        /// </summary>
        /// <param name="outerRing">The outer ring that describes the polygon area.</param>
        /// <param name="innerRings">The inner polygon rings to be removed from the outer ring to create a "donut" shaped <see cref="FeaturePolygon"/>.</param>
        public FeaturePolygon(IEnumerable<Coordinate> outerRing, IEnumerable<IEnumerable<Coordinate>> innerRings)
        {
            // CreatePolygonRingShapes is an iterator, so no inner ring is built until the sequence
            // is enumerated.
            IEnumerable<RingShape> innerPolygonRings = CreatePolygonRingShapes(innerRings);
            var polygon = new PolygonShape(outerRing.ToRingShape(), innerPolygonRings);
            _feature = new Feature(polygon);
            _feature.Tag = this;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FeaturePolygon"/> class.
        /// </summary>
        /// <param name="outerRing">The outer ring that describes the polygon area.</param>
        public FeaturePolygon(IEnumerable<Coordinate> outerRing)
        {
            // Without inner rings the feature holds a bare RingShape rather than a PolygonShape.
            _feature = new Feature(outerRing.ToRingShape());
            _feature.Tag = this;
        }

        /// <summary>
        /// Gets/sets the name of the polygon feature. For example: South Dakota or Sioux Falls.
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
                // The feature's Name column is kept in step with the field; setting _name alone
                // would leave the column stale.
                _feature.ColumnValues[Constants.PolygonAttributeKeys.Name] = value;
            }
        }

        /// <summary>
        /// Gets/sets the polygon feature type (region, vendor area, etc).
        /// </summary>
        public FeaturePolygonType Type { get; set; }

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

        private static IEnumerable<RingShape> CreatePolygonRingShapes(IEnumerable<IEnumerable<Coordinate>> polygonRings)
        {
            foreach (var polygonRing in polygonRings)
            {
                yield return new RingShape(polygonRing.Select(coordinate => coordinate.ToVertex()));
            }
        }
    }
}
