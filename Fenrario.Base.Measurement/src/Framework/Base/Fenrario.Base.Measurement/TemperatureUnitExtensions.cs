using System;

namespace Fenrario.Base.Measurement
{
    public static class TemperatureUnitExtensions
    {
        /// <summary>
        /// Converts a double value from one temperature unit to another.
        /// </summary>
        /// <param name="fromUnit">The original unit the temp is in.</param>
        /// <param name="value">The value of the temperature you wish to convert.</param>
        /// <param name="toUnit">The new unit to convert the temperature to.</param>
        /// <returns>A double value representing the original temperature value in the new Temperature unit format.</returns>
        public static double Convert(this TemperatureUnit fromUnit, double value, TemperatureUnit toUnit)
        {
            if (fromUnit == toUnit)
                return value;

            // This check runs before the Kelvin-target check. Kelvin input is shifted to Celsius
            // and converted again, so Kelvin to Fahrenheit takes two steps: 300 K -> 26.85 C ->
            // 80.33 F.
            if (fromUnit == TemperatureUnit.Kelvin)
            {
                // kelvin --> celcius
                return TemperatureUnit.Celsius.Convert(value - 273.15, toUnit);
            }

            if (toUnit == TemperatureUnit.Kelvin)
            {
                // celcius --> kelvin
                return fromUnit.Convert(value, TemperatureUnit.Celsius) + 273.15;
            }

            // Only Celsius and Fahrenheit reach this point. Any other source unit takes the
            // Fahrenheit branch. Examples: 100 C -> 212 F, and 212 F -> 100 C.
            if (fromUnit == TemperatureUnit.Celsius)
            {
                // celcius --> fahrenheit
                return (value * 9.0 / 5.0) + 32;
            }
            else
            {
                // fahrenheit --> celcius
                return (value - 32) * 5.0 / 9.0;
            }
        }
    }
}
