using System;
using Fenrario.Base.Measurement.Resources;

namespace Fenrario.Base.Measurement
{
    public static class DistanceUnitExtensions
    {
        /// <summary>
        /// Holds units per mile, indexed by the enum value. This runs the opposite way to the
        /// AreaUnit table, which holds square kilometers per unit.
        /// </summary>
        private static readonly double[] _scaleFactor;

        private const double _defaultScaleFactor = 1;
        private const double _kmToMilesScaleFactor = 1.609344;
        private const double _yardsToMilesScaleFactor = 1760;

        static DistanceUnitExtensions()
        {
            int unitCount = Enum.GetValues(typeof(DistanceUnit)).Length;

            _scaleFactor = new double[unitCount];

            _scaleFactor[(int)DistanceUnit.Miles] = _defaultScaleFactor;
            _scaleFactor[(int)DistanceUnit.Kilometers] = _kmToMilesScaleFactor;
            // Meters per mile: 1.609344 kilometers times 1000 gives 1609.344.
            _scaleFactor[(int)DistanceUnit.Meters] = _kmToMilesScaleFactor * 1000;
            _scaleFactor[(int)DistanceUnit.Yard] = _yardsToMilesScaleFactor;
        }

        /// <summary>
        /// Converts a double value from one distance unit to another.
        /// </summary>
        /// <param name="fromUnit">The original distance unit the value is stated in.</param>
        /// <param name="value">The raw value of the double value.</param>
        /// <param name="toUnit">The new distance unit the value should be converted to.</param>
        /// <returns>A double value representing the original value in the new distance unit format.</returns>
        public static double Convert(this DistanceUnit fromUnit, double value, DistanceUnit toUnit)
        {
            if (fromUnit == toUnit)
                return value;

            // Example: 5 miles to kilometers is 5 * 1.609344 / 1 = 8.04672, and 3520 yards to
            // miles is 3520 * 1 / 1760 = 2.
            return (value * toUnit.GetScale()) / fromUnit.GetScale();
        }

        public static double GetScale(this DistanceUnit distanceUnit)
        {
            return _scaleFactor[(int)distanceUnit];
        }

        /// <summary>
        /// Only Kilometers and Miles have resource strings. Meters and Yard throw ArgumentException
        /// here and in ToAbbrString.
        /// </summary>
        public static string ToFullString(this DistanceUnit distanceUnit)
        {
            if (distanceUnit == DistanceUnit.Kilometers)
                return Resources.DistanceUnit.DistanceUnit_Kilometers;
            if (distanceUnit == DistanceUnit.Miles)
                return Resources.DistanceUnit.DistanceUnit_Miles;

            throw new ArgumentException("Unhandled DistanceUnit", nameof(distanceUnit));
        }

        public static string ToAbbrString(this DistanceUnit distanceUnit)
        {
            if (distanceUnit == DistanceUnit.Kilometers)
                return Resources.DistanceUnit.DistanceUnit_Abbr_Kilometers;
            if (distanceUnit == DistanceUnit.Miles)
                return Resources.DistanceUnit.DistanceUnit_Abbr_Miles;

            throw new ArgumentException("Unhandled DistanceUnit", nameof(distanceUnit));
        }
    }
}
