using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Mapping.Tools;
using ThinkGeo.MapSuite.Core;

namespace Fenrario.Apex.Client.WPF.Modules.Geocoder.Helpers
{
    /// <summary>
    /// Class to exercise logic for calculating geographic distances between two Coordinates
    /// </summary>
    public static class DistanceCalculationHelper
    {
        # region Static Methods

        /// <summary>
        /// Calculates the distance between two Coordinates.
        /// </summary>
        /// <param name="firstPoint">Beginning Coordinate. ThinkGeo's GetDistanceTo method uses this coordinate's Latitude/Longitude to calculate distance.</param>
        /// <param name="secondPoint">Ending Coordinate. ThinkGeo's GetDistanceTo method uses this coordinate's Latitude/Longitude to calculate distance.</param>
        /// <returns>A Distance between the two Coordinates, or null when it cannot be calculated.</returns>
        public static Distance CalculateDistanceBetween(Coordinate firstPoint, Coordinate secondPoint)
        {
            // Both points are required; a null for either gives null rather than an exception.
            if (firstPoint != null && secondPoint != null)
            {
                // A first point at exactly latitude 0 and longitude 0 counts as having no
                // position, so no distance is returned. Only the first point is tested.
                if (firstPoint.Latitude != 0 || firstPoint.Longitude != 0)
                {
                    PointShape first = ThinkGeoConversion.PointShapeFromCoordinate(firstPoint);
                    PointShape second = ThinkGeoConversion.PointShapeFromCoordinate(secondPoint);

                    double distanceValue = first.GetDistanceTo(second, GeographyUnit.Meter, ThinkGeo.MapSuite.Core.DistanceUnit.Meter);

                    // The distance is always reported in meters.
                    return new Distance { Unit = Fenrario.Base.Measurement.DistanceUnit.Meters, Value = distanceValue };
                }
            }

            return null;
        }

        # endregion
    }
}
