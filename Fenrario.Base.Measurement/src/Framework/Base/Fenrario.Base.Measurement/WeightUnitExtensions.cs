using System;

namespace Fenrario.Base.Measurement
{
    public static class WeightUnitExtensions
    {
        /// <summary>
        /// Holds pounds per unit, indexed by the enum's integer value.
        /// </summary>
        private static readonly double[] _scaleFactor;

        private const double _defaultScaleFactor = 1;
        private const double _kilogramsToPoundsScaleFactor = 2.2046226218487758072297380134491; /* This is correct! */
        /// <summary>
        /// 907.185 kg in pounds, about 2000.001 lb.
        /// </summary>
        private const double _tonsToPoundsScaleFactor      = 907.185 * _kilogramsToPoundsScaleFactor;
        private const double _netTonsToPoundsScaleFactor   = 2000;
        private const double _metricTonsToPoundsScaleFactor = 1000 * _kilogramsToPoundsScaleFactor;
        private const double _ounceToPoundsScaleFactor = 1.0 / 16;

        static WeightUnitExtensions()
        {
            // The table is sized from the member count. A member added without a factor keeps
            // scale 0: converting into it divides by zero and gives Infinity or NaN, and
            // converting from it gives 0.
            _scaleFactor = new double[Enum.GetValues(typeof(WeightUnit)).Length];

            _scaleFactor[(int)WeightUnit.Pounds] = _defaultScaleFactor;
            _scaleFactor[(int)WeightUnit.Kilograms] = _kilogramsToPoundsScaleFactor;
            _scaleFactor[(int)WeightUnit.Tons]      = _tonsToPoundsScaleFactor;
            _scaleFactor[(int)WeightUnit.NetTons]   = _netTonsToPoundsScaleFactor;
            _scaleFactor[(int)WeightUnit.MetricTons] = _metricTonsToPoundsScaleFactor;
            _scaleFactor[(int)WeightUnit.Ounce] = _ounceToPoundsScaleFactor;
        }

        /// <summary>
        /// Converts a double value from one weight unit to another.
        /// </summary>
        /// <param name="fromUnit">The original weight unit the value is stated in.</param>
        /// <param name="value">The raw value of the double value.</param>
        /// <param name="toUnit">The new weight unit the value should be converted to.</param>
        /// <returns>A double value representing the original value in the new weight unit format.</returns>
        public static double Convert(this WeightUnit fromUnit, double value, WeightUnit toUnit)
        {
            if (fromUnit == toUnit)
                return value;

            // Converts into pounds, then out of them. Examples: 2 kg -> 2 * 2.2046 / 1 = 4.409 lb,
            // and 32 oz -> 32 * 0.0625 / 1 = 2 lb.
            return (value * fromUnit.GetScale()) / toUnit.GetScale(); // the scale factors are pounds per unit
        }

        /// <summary>
        /// Gets the factor used for unit conversions
        /// </summary>
        /// <param name="weightUnit">The weight measurement to get the scale for</param>
        public static double GetScale(this WeightUnit weightUnit)
        {
            // Casting an undefined enum value past the table throws IndexOutOfRangeException.
            return _scaleFactor[(int)weightUnit];
        }
    }
}
