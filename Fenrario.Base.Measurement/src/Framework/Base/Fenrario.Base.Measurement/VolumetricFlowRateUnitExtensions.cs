using System;

namespace Fenrario.Base.Measurement
{
    public static class VolumetricFlowRateUnitExtensions
    {
        /// <summary>
        /// Held as decimal, so the litre factor is stored exactly, not rounded as a binary double.
        /// </summary>
        private static readonly decimal[] _scaleFactor;

        private const decimal _defaultScaleFactor       = 1m;
        private const decimal _ghToLhScaleFactor        = 3.785411784m;

        static VolumetricFlowRateUnitExtensions()
        {
            _scaleFactor = new decimal[Enum.GetValues(typeof(VolumeFlowRateUnit)).Length];

            _scaleFactor[(int)VolumeFlowRateUnit.GallonsPerHour] = _defaultScaleFactor;
            _scaleFactor[(int)VolumeFlowRateUnit.LitersPerHour] = _ghToLhScaleFactor;
        }

        /// <summary>
        /// Converts a double value from one liquid volumefow rate unit to another.
        /// </summary>
        /// <param name="fromUnit">The original liquid volumefow rate unit the value is stated in.</param>
        /// <param name="value">The raw value of the decimal value.</param>
        /// <param name="toUnit">The new liquid volumefow rate unit the value should be converted to.</param>
        /// <returns>A decimal value representing the original value in the new liquid volumefow rate unit format.</returns>
        public static decimal Convert(this VolumeFlowRateUnit fromUnit, decimal value, VolumeFlowRateUnit toUnit)
        {
            if (fromUnit == toUnit)
                return value;

            // Multiplies before dividing: 8 gal/h * 3.785411784 / 1 = 30.283294272 L/h. The
            // reverse divides and may still round.
            return value * toUnit.GetScale() / fromUnit.GetScale();
        }

        public static decimal GetScale(this VolumeFlowRateUnit volumeFlowRateUnit)
        {
            // A value cast from an int outside the enum throws IndexOutOfRangeException.
            return _scaleFactor[(int)volumeFlowRateUnit];
        }
    }
}
