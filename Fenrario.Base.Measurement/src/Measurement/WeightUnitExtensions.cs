using System;
using System.Linq;

namespace Fenrario.Base.Measurement
{
	/// <summary>
	/// Each scale factor is how many of that unit make one pound, for example 16 ounces or
	/// 0.45359237 kilograms.
	/// </summary>
	public static class WeightUnitExtensions
	{
        #region Fields

        // scale factors
		private static readonly double[] _scaleFactor;
        private const double _defaultScaleFactor = 1;               // lbs
		private const double _ozToPoundsScaleFactor = 16;           // oz   -> lbs
        /// <summary>
        /// 2000 pounds make a ton, so one pound is 1/2000 ton.
        /// </summary>
        private const double _tonsToPoundsScaleFactor = 1 / 2000D;  // tons -> lbs
		private const double _gToPoundsScaleFactor = 453.59237;     // g    -> lbs
		private const double _kgToPoundsScaleFactor = 0.45359237;   // kg   -> lbs

        // abbreviations
        private static readonly string[] _abbrStringList;

        #endregion


        #region Constructors

        static WeightUnitExtensions()
		{
            // Both arrays are indexed by the enum's integer value. Members must stay contiguous
            // from zero, and each one needs a factor and an abbreviation here.
            var enumCount = Enum.GetValues(typeof(WeightUnit)).Length;

			_scaleFactor = new double[enumCount];
			_scaleFactor[(int)WeightUnit.Pounds] = _defaultScaleFactor;
			_scaleFactor[(int)WeightUnit.Ounces] = _ozToPoundsScaleFactor;
			_scaleFactor[(int)WeightUnit.Tons] = _tonsToPoundsScaleFactor;
			_scaleFactor[(int)WeightUnit.Grams] = _gToPoundsScaleFactor;
			_scaleFactor[(int)WeightUnit.Kilograms] = _kgToPoundsScaleFactor;

            _abbrStringList = new string[enumCount];
            _abbrStringList[(int)WeightUnit.Pounds] = "lb.";
            _abbrStringList[(int)WeightUnit.Ounces] = "oz.";
            _abbrStringList[(int)WeightUnit.Tons] = "T.";
            _abbrStringList[(int)WeightUnit.Grams] = "g.";
            _abbrStringList[(int)WeightUnit.Kilograms] = "kg.";
        }

        #endregion

        /// <summary>
        /// Convert weight value from current unit to specified unit.
        /// </summary>
        /// <param name="fromUnit">Source unit.</param>
        /// <param name="value">The value of current weight.</param>
        /// <param name="toUnit">Target unit.</param>
        /// <returns>Returns weight value in the specified unit.</returns>
        public static double Convert(this WeightUnit fromUnit, double value, WeightUnit toUnit)
        {
			if (fromUnit == toUnit)
				return value;
			// The value is multiplied by the target's units-per-pound and divided by the source's.
			// So 2 lb to oz is 2 * 16 / 1 = 32, and 32 oz to kg is 32 * 0.45359237 / 16 ≈ 0.907.
			return value * toUnit.GetScale() / fromUnit.GetScale();
		}

        /// <summary>
        /// Returns the scale factor of specified <see cref="WeightUnit"/>. Scale factors are relative to lbs.
        /// </summary>
        /// <param name="weightUnit">Target unit.</param>
        /// <returns>Returns scale factor.</returns>
        public static double GetScale(this WeightUnit weightUnit)
		{
			// An undefined enum value throws IndexOutOfRangeException.
			return _scaleFactor[(int)weightUnit];
		}

        /// <summary>
        /// Returns the System.String abbreviation of current WeightUnit unit.
        /// </summary>
        /// <param name="weightUnit">The target WeightUnit.</param>
        /// <returns>Returns WeightUnit abbreviations.</returns>
        public static string ToAbbrString(this WeightUnit weightUnit)
        {
            return _abbrStringList[(int)weightUnit];
        }
    }
}
