using System;

namespace Fenrario.Base.Measurement
{
    public static class PressureUnitExtensions
    {
        private static readonly double[] _scaleFactor;

        private const double _defaultScaleFactor     = 1;
        /// <summary>
        /// 1 hPa is 0.1 kPa. Convert divides by this to go from kPa to hPa.
        /// </summary>
        private const double _hPaToKPaScaleFactor    = 0.1;
        /// <summary>
        /// Inches of mercury per kilopascal. This is the reciprocal of the constant below.
        /// </summary>
        private const double _kpaToInHgScaleFactor   = 0.2952998057228486824896875465731;
        private const double _inHgTokpaScaleFactor   = 3.3863881578947368421052631578947;

        static PressureUnitExtensions()
        {
            _scaleFactor = new double[Enum.GetValues(typeof(PressureUnit)).Length];

            _scaleFactor[(int)PressureUnit.Hectopascals]   = _defaultScaleFactor;
            _scaleFactor[(int)PressureUnit.Kilopascals]    = _hPaToKPaScaleFactor;
            _scaleFactor[(int)PressureUnit.InchesOfMercury] = _kpaToInHgScaleFactor;
        }

        /// <summary>
        /// Converts a double value from one Pressure unit to another.
        /// </summary>
        /// <param name="fromUnit">The original Pressure unit the value is stated in.</param>
        /// <param name="value">The raw value of the double value.</param>
        /// <param name="toUnit">The new Pressure unit the value should be converted to.</param>
        /// <returns>A double value representing the original value in the new Pressure unit format.</returns>
        public static double Convert(this PressureUnit fromUnit, double value, PressureUnit toUnit)
        {
            // Every path passes through kilopascals. For example, 1013.25 hPa gives 101.325 kPa,
            // which is about 29.92 inHg.
            if (fromUnit == toUnit)
                return value;
            else if(fromUnit == PressureUnit.Hectopascals)
            {
                // Any toUnit other than Kilopascals is treated as inches of mercury.
                if(toUnit == PressureUnit.Kilopascals)
                    return value * _hPaToKPaScaleFactor;
                else
                    return value * _hPaToKPaScaleFactor * _kpaToInHgScaleFactor;
            }
            else if(fromUnit == PressureUnit.Kilopascals)
            {
                if(toUnit == PressureUnit.Hectopascals)
                    return value / _hPaToKPaScaleFactor;
                else
                    return value * _kpaToInHgScaleFactor;
            }
            else
                { // InchesOfMercury
                // Any fromUnit other than Hectopascals or Kilopascals reaches this branch and is
                // treated as inches of mercury.
                if(toUnit == PressureUnit.Kilopascals)
                    return value * _inHgTokpaScaleFactor;
                else
                    return value * _inHgTokpaScaleFactor / _hPaToKPaScaleFactor;
                }
        }
    }
}
