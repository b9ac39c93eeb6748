using System.Resources;

namespace Fenrario.Base.Measurement
{
    /// <summary>
    /// Itility functions for measurement
    /// </summary>
    public static class Utilities
    {
        /// <summary>
        /// Literal access to unit options geared towards the US
        /// </summary>
        public static readonly MeasurementOptions UnitOptionsUSCustomary = new MeasurementOptions()
        {
            DistanceUnit        = DistanceUnit.Miles,
            LengthUnit          = LengthUnit.Inches,
            SpeedUnit           = SpeedUnit.MilesPerHour,
            WeightUnit          = WeightUnit.Pounds,
            LiquidVolumeUnit    = LiquidVolumeUnit.Gallons,
            FuelEconomyUnit     = FuelEconomyUnit.MilesPerGallon,
            TemperatureUnit     = TemperatureUnit.Fahrenheit,
        };

        /// <summary>
        /// Literal access to unit options geared towards the rest of the world (SI = Metric)
        /// </summary>
        public static readonly MeasurementOptions UnitOptionsSI = new MeasurementOptions()
        {
            DistanceUnit        = DistanceUnit.Kilometers,
            LengthUnit          = LengthUnit.Centimeters,
            SpeedUnit           = SpeedUnit.KilometersPerHour,
            WeightUnit          = WeightUnit.Kilograms,
            LiquidVolumeUnit    = LiquidVolumeUnit.Liters,
            FuelEconomyUnit     = FuelEconomyUnit.LitersPerHundredKilometers,
            TemperatureUnit     = TemperatureUnit.Celsius,
        };

        /// <summary>
        /// Returns the abbreviated string for the distance unit that corresponds with <code>(UnitSet)distanceUnit</code>.
        /// </summary>
        /// <param name="distanceUnit">Supplies the unit type for the string.</param>
        /// <returns>Returns the abbreviated string corresponding to the specified unit</returns>
        public static string GetAbbreviatedString(this DistanceUnit distanceUnit)
        {
            // The key is built from the enum member name, e.g. Miles looks up
            // "DistanceUnit_Abbr_Miles". Renaming a member breaks the lookup, and a missing key
            // makes GetString return null.
            return Resources.DistanceUnit.ResourceManager.GetString($"DistanceUnit_Abbr_{distanceUnit}");
        }

        /// <summary>
        /// Returns the full name of the distance unit that corresponds with <code>(DistanceUnit)distanceUnit</code>.
        /// </summary>
        /// <returns>Returns the full name for the <code>distanceUnit</code></returns>
        public static string GetUnitString(this DistanceUnit distanceUnit)
        {
            // Delegates wholly to GetLocalizedResourceString, so both return the same text.
            return GetLocalizedResourceString(distanceUnit);
        }

        /// <summary>
        /// Returns the full name of the distance unit that corresponds with <code>distanceUnit</code>.
        /// </summary>
        /// <returns>Returns the full name for the <code>distanceUnit</code></returns>
        public static string GetLocalizedResourceString(this DistanceUnit distanceUnit)
        {
            // Key example: Kilometers looks up "DistanceUnit_Kilometers". A missing key returns
            // null.
            return Resources.DistanceUnit.ResourceManager.GetString($"DistanceUnit_{distanceUnit}");
        }

        /// <summary>
        /// Localizes the enum
        /// </summary>
        /// <param name="speedMeasurementUnit">The speed measurement units to localize</param>
        /// <returns>The localized form of the enum</returns>
        public static string ToFullString(this SpeedUnit speedMeasurementUnit)
        {
            // Formatting with "{0}" turns a null lookup result into an empty string. Unlike the
            // switch-based ToFullString methods, an unknown value does not throw.
            return string.Format("{0}", Resources.SpeedUnit.ResourceManager.GetString($"SpeedUnit_{speedMeasurementUnit}"));
        }
    }
}
