using System;

namespace Fenrario.Base.Measurement
{
    /// <summary>
    /// Both lookup tables are indexed by the enum's integer value, so members must stay numbered
    /// from zero with no gaps.
    /// </summary>
    public static class TemperatureUnitExtensions
    {
        #region Fields

        private static readonly string[] _abbrStringList;
        private static readonly string[] _fullStringList;

        #endregion


        #region Constructors

        /// <summary>
        /// The arrays are sized from the member count. A member added without an entry here returns
        /// null strings.
        /// </summary>
        static TemperatureUnitExtensions()
        {
            var enumCount = Enum.GetValues(typeof(TemperatureUnit)).Length;

            _abbrStringList = new string[enumCount];
            _abbrStringList[(int)TemperatureUnit.Celsius] = Resources.TemperatureUnit.Abbr_Celsius;
            _abbrStringList[(int)TemperatureUnit.Fahrenheit] = Resources.TemperatureUnit.Abbr_Fahrenheit;
            _abbrStringList[(int)TemperatureUnit.Kelvin] = Resources.TemperatureUnit.Abbr_Kelvin;

            _fullStringList = new string[enumCount];
            _fullStringList[(int)TemperatureUnit.Celsius] = Resources.TemperatureUnit.Celsius;
            _fullStringList[(int)TemperatureUnit.Fahrenheit] = Resources.TemperatureUnit.Fahrenheit;
            _fullStringList[(int)TemperatureUnit.Kelvin] = Resources.TemperatureUnit.Kelvin;
        }

        #endregion


        /// <summary>
        /// Convert temperature value from current unit to specified unit.
        /// </summary>
        /// <param name="fromUnit">Source unit.</param>
        /// <param name="value">The value of current temperature.</param>
        /// <param name="toUnit">Target unit.</param>
        /// <returns>Returns temperature value in the specified unit.</returns>
        public static double Convert(this TemperatureUnit fromUnit, double value, TemperatureUnit toUnit)
        {
            // Each block handles one source unit. Because the enum has three members, the final
            // block is reached only from Kelvin.
            if (fromUnit == toUnit)
                return value;

            // UI_TEMP_CELSIUS
            if (fromUnit == TemperatureUnit.Celsius)
            {
                // UI_TEMP_FAHRENHEIT
                if (toUnit == TemperatureUnit.Fahrenheit)
                {
                    // For example, 100 °C gives 212 °F.
                    return (value * 9D / 5D) + 32D;
                }
                
                // No need to check that the unit type is UI_TEMP_KELVIN.
                return value + 273.15;
            }

            // UI_TEMP_FAHRENHEIT
            if (fromUnit == TemperatureUnit.Fahrenheit)
            {
                // UI_TEMP_CELSIUS
                if (toUnit == TemperatureUnit.Celsius)
                {
                    // 212 °F gives 100 °C. The Kelvin path below adds 459.67 first, so 32 °F gives
                    // 273.15 K.
                    return (value - 32D) * 5D / 9D;
                }
                
                // No need to check that the unit type is UI_TEMP_KELVIN
                return (value + 459.67) * 5D / 9D;
            }

            // UI_TEMP_CELSIUS
            if (toUnit == TemperatureUnit.Celsius)
            {
                // 300 K gives 26.85 °C here, and the final return gives 80.33 °F.
                return value - 273.15;
            }

            // UI_TEMP_FAHRENHEIT
            return (value * 9D / 5D) - 459.67;
        }

        /// <summary>
        /// Returns the System.String abbreviation of current TemperatureUnit unit.
        /// </summary>
        /// <param name="temperatureUnit">The target TemperatureUnit.</param>
        /// <returns>Returns TemperatureUnit abbreviations.</returns>
        public static string ToAbbrString(this TemperatureUnit temperatureUnit)
        {
            // A value outside the enum's range throws IndexOutOfRangeException.
            return _abbrStringList[(int)temperatureUnit];
        }

        /// <summary>
        /// Returns the System.String full text of current TemperatureUnit unit.
        /// </summary>
        /// <param name="temperatureUnit">The target TemperatureUnit.</param>
        /// <returns>Returns TemperatureUnit full text.</returns>
        public static string ToFullString(this TemperatureUnit temperatureUnit)
        {
            return _fullStringList[(int)temperatureUnit];
        }
    }
}
