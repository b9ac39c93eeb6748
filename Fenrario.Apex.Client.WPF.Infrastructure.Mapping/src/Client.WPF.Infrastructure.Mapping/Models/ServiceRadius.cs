using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Base.Spatial;
using Coordinate = Fenrario.Base.Spatial.Coordinate;
using Distance = Fenrario.Apex.Client.Common.Core.Models.Distance;
using DistanceUnit = Fenrario.Base.Measurement.DistanceUnit;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Models
{
    /// <summary>
    /// Represents a serviceable radius of a <see cref="Location"/>.
    /// </summary>
    public class ServiceRadius
    {
        /// <summary>
        /// Constructor to initialize <see cref="ServiceRadius"/>.
        /// </summary>
        /// <param name="location"></param>
        public ServiceRadius(Location location)
        {
            // A location without a service radius leaves Radius null and RadiusInMiles at 0. Only
            // the centre is set.
            if (location.ServiceRadius != null)
            {
                Radius = new Distance(location.ServiceRadius);
                RadiusInMiles = GetMiles(location.ServiceRadius.Value, location.ServiceRadius.Unit);
            }
            // The centre is set in every case, even when no radius is present.
            CenterCoordinate = location.Coordinate.ToSpatial();
        }

        /// <summary>
        /// Constructor to initialize <see cref="ServiceRadius"/>.
        /// </summary>
        public ServiceRadius(double distanceValue, DistanceUnit distanceUnit, Coordinate centerCoordinate)
        {
            CenterCoordinate = centerCoordinate;
            RadiusInMiles = GetMiles(distanceValue, distanceUnit);
            Radius = new Distance(distanceValue, distanceUnit);
        }

        /// <summary>
        /// Constructor to initialize <see cref="ServiceRadius"/>.
        /// </summary>
        public ServiceRadius(Distance distance, Coordinate centerCoordinate)
        {
            CenterCoordinate = centerCoordinate;
            RadiusInMiles = GetMiles(distance.Value, distance.Unit);
            Radius = new Distance(distance);
        }

        /// <summary>
        /// Constructor to initialize <see cref="ServiceRadius"/>.
        /// </summary>
        public ServiceRadius(Ellipse ellipse, DistanceUnit distanceUnit)
        {
            CenterCoordinate = ellipse.CenterCoordinate;
            // Only the horizontal radius is read. The ellipse is treated as a circle.
            RadiusInMiles = ellipse.HorizontalRadiusInMiles;
            // Miles are converted back into the caller's unit for display. For example, 0.5 miles
            // in yards gives 880.
            Radius = GetDistance(RadiusInMiles, distanceUnit);
        }

        /// <summary>
        /// Returns the center coordinate of the radius.
        /// </summary>
        public Coordinate CenterCoordinate { get; private set; }

        /// <summary>
        /// Gets the radius for a <see cref="Location"/>.
        /// </summary>
        public Distance Radius { get; private set; }

        /// <summary>
        /// Gets the radius in miles.
        /// </summary>
        public double RadiusInMiles { get; private set; }

        /// <summary>
        /// Returns the miles based on the distance and the distance unit contained in <see cref="Location"/>.
        /// </summary>
        /// <returns>System.Double.</returns>
        private double GetMiles(double distanceValue, DistanceUnit distanceUnit)
        {
            // Values already in miles are returned unchanged, with no conversion step.
            if (distanceUnit == DistanceUnit.Miles)
            {
                return distanceValue;
            }
            // The value is read as yards and converted to miles. For example, 880 yards gives 0.5
            // miles.
            var distance = new Fenrario.Base.Measurement.Distance(distanceValue, Fenrario.Base.Measurement.DistanceUnit.Yard);
            return distance.AsUnit(Fenrario.Base.Measurement.DistanceUnit.Miles);
        }

        /// <summary>
        /// Returns a new Distance object based on distanceInMiles in the provided distanceUnit.
        /// </summary>
        /// <returns>Distance.</returns>
        private Distance GetDistance(double distanceInMiles, DistanceUnit distanceUnit)
        {
            // Miles need no conversion, so the value is wrapped as it is.
            if (distanceUnit == DistanceUnit.Miles)
            {
                return new Distance(distanceInMiles, distanceUnit);
            }
            // Miles are converted to yards before wrapping. For example, 2 miles gives 3520.
            var distance = new Fenrario.Base.Measurement.Distance(distanceInMiles, Fenrario.Base.Measurement.DistanceUnit.Miles);
            return new Distance(distance.AsUnit(Fenrario.Base.Measurement.DistanceUnit.Yard), distanceUnit);
        }
    }
}
