using System;

namespace Fenrario.Base.Measurement
{
    public static class LengthUnitExtensions
    {
        /// <summary>
        /// Indexed by (int)LengthUnit. Each entry is how many of that unit make one inch.
        /// </summary>
        private static readonly double[] _scaleFactor;
        private static readonly string[] _abbrStringList;

        private const double _defaultScaleFactor = 1;
        /// <summary>
        /// Centimetres per inch. Multiplying an inch figure by this gives centimetres.
        /// </summary>
        private const double _cmToInchesScaleFactor = 2.54;
        private const double _feetToInchesScaleFactor = 1.0 / 12;
        private const double _metresToInchesScaleFactor = 0.0254;
        static LengthUnitExtensions()
        {
            // Indexing by (int)unit needs the enum values numbered 0 to count-1 without gaps.
            var unitCount = Enum.GetValues(typeof(LengthUnit)).Length;

            _scaleFactor = new double[unitCount];
            _scaleFactor[(int)LengthUnit.Inches]      = _defaultScaleFactor;
            _scaleFactor[(int)LengthUnit.Centimeters] = _cmToInchesScaleFactor;
            _scaleFactor[(int)LengthUnit.Feet]        = _feetToInchesScaleFactor;
            _scaleFactor[(int)LengthUnit.Metre]       = _metresToInchesScaleFactor;

            _abbrStringList = new string[unitCount];
            _abbrStringList[(int)LengthUnit.Inches]      = "in.";
            _abbrStringList[(int)LengthUnit.Centimeters] = "cm.";
            _abbrStringList[(int)LengthUnit.Feet]        = "ft.";
            _abbrStringList[(int)LengthUnit.Metre]       = "m.";
        }

        /// <summary>
        /// Converts a double value from one length unit to another.
        /// </summary>
        /// <param name="fromUnit">The original length unit the value is stated in.</param>
        /// <param name="value">The raw value of the double value.</param>
        /// <param name="toUnit">The new length unit the value should be converted to.</param>
        /// <returns>A double value representing the original value in the new length unit format.</returns>
        public static double Convert(this LengthUnit fromUnit, double value, LengthUnit toUnit)
        {
            // Returns the input unchanged, so a same-unit conversion adds no rounding.
            if (fromUnit == toUnit)
                return value;

            // Dividing by fromUnit's per-inch count gives inches, and multiplying by toUnit's
            // gives the target. For example, 30 cm to feet is 30 × (1/12) / 2.54 ≈ 0.984.
            return (value * toUnit.GetScale()) / fromUnit.GetScale();
        }

        public static double GetScale(this LengthUnit lengthUnit)
        {
            return _scaleFactor[(int)lengthUnit];
        }

        public static string ToAbbrString(this LengthUnit lengthUnit)
        {
            return _abbrStringList[(int)lengthUnit];
        }
    }
}
