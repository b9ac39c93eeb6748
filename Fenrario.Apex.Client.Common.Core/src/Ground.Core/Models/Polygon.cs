using System;
using System.Linq;
using System.Runtime.Serialization;
using Fenrario.Base.Spatial;
using PolygonSpatial = Fenrario.Base.Spatial.Polygon;
using SpatialCoordinate = Fenrario.Base.Spatial.Coordinate;
using System.ComponentModel;
using System.Collections.Generic;
namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "Polygon", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class Polygon : ImmutableObject
    {
        private static readonly int _coordinateConversionFactor = 1000000;

        [OptionalField]
        private Coordinate[] PointsField;

        /// <summary>
        /// Gets or sets the points of the polygon.
        /// </summary>
        [DataMember]
        public Coordinate[] Points {
            get { return PointsField; }
            set { PointsField = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Polygon"/> class.
        /// </summary>
        public Polygon() {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Polygon"/> class.
        /// </summary>
        public Polygon(PolygonSpatial polygon) : this() {

            Points = polygon.Select(c => new Coordinate(c)).ToArray();
        }

        public Polygon(string polygonString) : this() {
            var coords = polygonString.Split(';');
            var pointsList = new List<Coordinate>();

            foreach (var coord in coords) {
                var xy = coord.Split(',');
                var x = double.Parse(xy[0],System.Globalization.CultureInfo.InvariantCulture);
                var y = double.Parse(xy[1],System.Globalization.CultureInfo.InvariantCulture);
                pointsList.Add(new Coordinate(Convert.ToInt32(x * _coordinateConversionFactor), Convert.ToInt32(y * _coordinateConversionFactor)));
            }
            Points = pointsList.ToArray();
        }
        /// <summary>
        /// Converts to a spatial polygon.
        /// </summary>
        /// <returns></returns>
        public PolygonSpatial ToSpatial()
        {
             return new PolygonSpatial(Points.Select(p=>p.ToSpatial()));
           
        }
    }
}
