using System;

namespace Fenrario.Base.Measurement
{
    public static class AreaUnitExtensions
    {
        /// <summary>
        /// Indexed by the enum's integer value, so AreaUnit members must run from 0 to n-1. A
        /// member with no entry set below keeps a scale of 0.
        /// </summary>
        private static readonly double[] _scaleFactor;

        private const double _defaultScaleFactor = 1;
        /// <summary>
        /// Square kilometers in one square mile.
        /// </summary>
        private const double _sqKmToSqMilesScaleFactor = 2.59000259;

        static AreaUnitExtensions()
        {
            int unitCount = Enum.GetValues(typeof(AreaUnit)).Length;

            _scaleFactor = new double[unitCount];

            _scaleFactor[(int)AreaUnit.SquareKilometers] = _defaultScaleFactor;
            _scaleFactor[(int)AreaUnit.SquareMiles] = _sqKmToSqMilesScaleFactor;
        }

        /// <summary>
        /// Converts a double value from one distance unit to another.
        /// </summary>
        /// <param name="fromUnit">The original distance unit the value is stated in.</param>
        /// <param name="value">The raw value of the double value.</param>
        /// <param name="toUnit">The new distance unit the value should be converted to.</param>
        /// <returns>A double value representing the original value in the new distance unit format.</returns>
        public static double Convert(this AreaUnit fromUnit, double value, AreaUnit toUnit)
        {
            if (fromUnit == toUnit)
                return value;

            // Example: 10 square miles to square kilometers is 10 * 2.59000259 / 1 = 25.9000259.
            return (value * fromUnit.GetScale()) / toUnit.GetScale(); // the scale factors are square kilometers per unit
        }

        public static double GetScale(this AreaUnit areaUnit)
        {
            return _scaleFactor[(int)areaUnit];
        }
    }
}
