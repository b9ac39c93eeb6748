using System;
using Fenrario.Base.Measurement.Resources;

namespace Fenrario.Base.Measurement
{
    public static class FuelEconomyUnitExtensions
    {
        /// <summary>
        /// Litres per 100 km and US mpg are reciprocal, so this one constant divided by either
        /// gives the other, e.g. 30 mpg -&gt; about 7.84 L/100km.
        /// </summary>
        private const double _mpgToLp100km = 235.214583;
        /// <summary>
        /// Imperial mpg per US mpg: 30 US mpg is about 36.03 imperial mpg.
        /// </summary>
        private const double _mpgToImpMpg = 1.2009499255398;

        /// <summary>
        /// Converts a double value from one fuel economy unit to another.
        /// </summary>
        /// <param name="fromUnit">The original fuel economy unit the value is stated in.</param>
        /// <param name="value">The raw value of the double value.</param>
        /// <param name="toUnit">The new fuel economy unit the value should be converted to.</param>
        /// <returns>A double value representing the original value in the new fuel economy unit format.</returns>
        public static double Convert(this FuelEconomyUnit fromUnit, double value, FuelEconomyUnit toUnit)
        {
            if (fromUnit == toUnit)
                return value;

            // Zero returns zero instead of reaching the reciprocal formulas, which would give
            // infinity. Same-unit values have already returned unchanged.
            if (value == 0)
                return 0;

            // From Miles Per Gallon...
            if (fromUnit == FuelEconomyUnit.MilesPerGallon)
            {
                if (toUnit == FuelEconomyUnit.LitersPerHundredKilometers)
                    return _mpgToLp100km / value;

                if (toUnit == FuelEconomyUnit.ImperialMilesPerGallon)
                    return value * _mpgToImpMpg;
            }
            // From Liters Per Hundred Kilometers
            else if (fromUnit == FuelEconomyUnit.LitersPerHundredKilometers)
            {
                if (toUnit == FuelEconomyUnit.MilesPerGallon)
                    return _mpgToLp100km / value;

                if (toUnit == FuelEconomyUnit.ImperialMilesPerGallon)
                    return ((_mpgToLp100km / value) * _mpgToImpMpg);
            }
            // From Imperial Miles Per Gallon...
            else if (fromUnit == FuelEconomyUnit.ImperialMilesPerGallon)
            {
                if (toUnit == FuelEconomyUnit.MilesPerGallon)
                    return value / _mpgToImpMpg;

                if (toUnit == FuelEconomyUnit.LitersPerHundredKilometers)
                    return (_mpgToLp100km / (value / _mpgToImpMpg));
            }
            else
            {
                throw new ArgumentException("Unhandled FuelEconomyUnit", nameof(fromUnit));
            }

            // Reached only when fromUnit is known but toUnit has no branch under it.
            throw new ArgumentException("Unhandled FuelEconomyUnit", nameof(toUnit));
        }

        /// <summary>
        /// Unknown values throw rather than return null.
        /// </summary>
        public static string ToAbbrString(this FuelEconomyUnit fuelEconomyUnit)
        {
            switch (fuelEconomyUnit)
            {
                case FuelEconomyUnit.LitersPerHundredKilometers: return Resources.FuelEconomyUnit.Abbr_LitersPerHundredKilometers;
                case FuelEconomyUnit.MilesPerGallon:             return Resources.FuelEconomyUnit.Abbr_MilesPerGallon;
                case FuelEconomyUnit.ImperialMilesPerGallon:     return Resources.FuelEconomyUnit.Abbr_ImperialMilesPerGallon;
                default: throw new ArgumentException("Unhandled FuelEconomyUnit", nameof(fuelEconomyUnit));
            }
        }

        public static string ToFullString(this FuelEconomyUnit fuelEconomyUnit)
        {
            switch (fuelEconomyUnit)
            {
                case FuelEconomyUnit.LitersPerHundredKilometers: return Resources.FuelEconomyUnit.LitersPerHundredKilometers;
                case FuelEconomyUnit.MilesPerGallon:             return Resources.FuelEconomyUnit.MilesPerGallon;
                case FuelEconomyUnit.ImperialMilesPerGallon:     return Resources.FuelEconomyUnit.ImperialMilesPerGallon;
                default: throw new ArgumentException("Unhandled FuelEconomyUnit", nameof(fuelEconomyUnit));
            }
        }
    }
}
