using System;

namespace Fenrario.Base.Measurement
{
    public static class SpeedUnitExtensions
    {
        /// <summary>
        /// Indexed by SpeedUnit. Each entry is that unit per one mph, so mph is the base.
        /// </summary>
        private static readonly double[] _scaleFactor;

        private const double _defaultScaleFactor            = 1;
        private const double _mphToKphScaleFactor           = 1.609344;

        static SpeedUnitExtensions()
        {
            _scaleFactor = new double[Enum.GetValues(typeof(SpeedUnit)).Length];

            _scaleFactor[(int)SpeedUnit.MilesPerHour]     = _defaultScaleFactor;
            _scaleFactor[(int)SpeedUnit.KilometersPerHour] = _mphToKphScaleFactor;
        }

        /// <summary>
        /// Converts a double value from one Speed unit to another.
        /// </summary>
        /// <param name="fromUnit">The original Speed unit the value is stated in.</param>
        /// <param name="value">The raw value of the double value.</param>
        /// <param name="toUnit">The new Speed unit the value should be converted to.</param>
        /// <returns>A double value representing the original value in the new Speed unit format.</returns>
        public static double Convert(this SpeedUnit fromUnit, double value, SpeedUnit toUnit)
        {
            if (fromUnit == toUnit)
                return value;

            // 60 mph * 1.609344 / 1 = 96.56 km/h.
            return (value * toUnit.GetScale()) / fromUnit.GetScale();
        }

        public static double GetScale(this SpeedUnit speedUnit)
        {
            return _scaleFactor[(int)speedUnit];
        }

        /// <summary>
        /// Converts given speed units to miles per hour
        /// </summary>
        /// <param name="value">The value to be converted</param>
        /// <param name="fromUnit">The speed unit to convert from</param>
        /// <returns>The resulting miles per hour value</returns>
        public static double ConvertToMilesPerHour(this SpeedUnit fromUnit, double value)
        {
            // This does not use the scale table. A new SpeedUnit needs its own branch here, or it
            // throws.
            if (fromUnit == SpeedUnit.MilesPerHour)
                return value;

            if (fromUnit == SpeedUnit.KilometersPerHour)
            {
                // from kph to mph
                return value / _mphToKphScaleFactor;
            }

            throw new ArgumentException("Unhandled conversion to miles per hour", nameof(fromUnit));
        }
    }
}
