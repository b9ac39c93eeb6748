using System;
using Fenrario.Base.Measurement.Resources;

namespace Fenrario.Base.Measurement
{
    public static class LiquidVolumeUnitExtensions
    {
        /// <summary>
        /// Indexed by LiquidVolumeUnit. Each entry is how many of that unit make one US gallon, so
        /// gallons is the base.
        /// </summary>
        private static readonly double[] _scaleFactor;

        private const double _defaultScaleFactor = 1;
        private const double _gallonsToLitersScaleFactor       = 3.785411784;
        private const double _gallonsToImperialGallons = 0.832674188148;

        static LiquidVolumeUnitExtensions()
        {
            // Entries not assigned below stay 0.
            _scaleFactor = new double[Enum.GetValues(typeof(LiquidVolumeUnit)).Length];

            _scaleFactor[(int)LiquidVolumeUnit.Gallons]     = _defaultScaleFactor;
            // Litres and imperial gallons per US gallon. Unlike the angle scales, these are units
            // per base, so Convert multiplies by the target.
            _scaleFactor[(int)LiquidVolumeUnit.Liters]      = _gallonsToLitersScaleFactor ;
            _scaleFactor[(int)LiquidVolumeUnit.ImperialGallons] = _gallonsToImperialGallons;
        }

        /// <summary>
        /// Converts a double value from one liquid volume unit to another.
        /// </summary>
        /// <param name="fromUnit">The original liquid volume unit the value is stated in.</param>
        /// <param name="value">The raw value of the double value.</param>
        /// <param name="toUnit">The new liquid volume unit the value should be converted to.</param>
        /// <returns>A double value representing the original value in the new liquid volume unit format.</returns>
        public static double Convert(this LiquidVolumeUnit fromUnit, double value, LiquidVolumeUnit toUnit)
        {
            if (fromUnit == toUnit)
                return value;

            // 10 L * 1 / 3.785411784 is about 2.642 gallons. 2 L * 0.832674188148 / 3.785411784 is
            // about 0.44 imperial gallons.
            return (value * toUnit.GetScale()) / fromUnit.GetScale();
        }

        public static double GetScale(this LiquidVolumeUnit liquidVolumeUnit)
        {
            return _scaleFactor[(int)liquidVolumeUnit];
        }

        /// <summary>
        /// Unknown values throw rather than return null.
        /// </summary>
        public static string ToAbbrString(this LiquidVolumeUnit liquidVolumeUnit)
        {
            switch (liquidVolumeUnit)
            {
                case LiquidVolumeUnit.Liters:      return Resources.LiquidVolumeUnit.Abbr_Liters;
                case LiquidVolumeUnit.Gallons:     return Resources.LiquidVolumeUnit.Abbr_Gallons;
                case LiquidVolumeUnit.ImperialGallons: return Resources.LiquidVolumeUnit.Abbr_ImperialGallons;
                default: throw new ArgumentException("Unhandled LiquidVolumeUnit", nameof(liquidVolumeUnit));
            }
        }

        public static string ToFullString(this LiquidVolumeUnit liquidVolumeUnit)
        {
            switch (liquidVolumeUnit)
            {
                case LiquidVolumeUnit.Liters:      return Resources.LiquidVolumeUnit.Liters;
                case LiquidVolumeUnit.Gallons:     return Resources.LiquidVolumeUnit.Gallons;
                case LiquidVolumeUnit.ImperialGallons: return Resources.LiquidVolumeUnit.ImperialGallons;
                default: throw new ArgumentException("Unhandled LiquidVolumeUnit", nameof(liquidVolumeUnit));
            }
        }
    }
}
