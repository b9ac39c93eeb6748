using System;

namespace Fenrario.Base.Measurement
{
    /// <summary>
    /// Angle unit extension methods.
    /// </summary>
    public static class AngleUnitExtensions
    {
        /// <summary>
        /// Indexed by the AngleUnit value. Each entry is radians per one unit, so radians is the
        /// common base.
        /// </summary>
        private static readonly double[] _scaleFactor;

        private const double _defaultScaleFactor = 1;
        private const double _degreesToRadiansScaleFactor = Math.PI / 180;
        private const double _revolutionsToRadiansScaleFactor = Math.PI * 2;

        static AngleUnitExtensions()
        {
            // Sized from the enum count. A member added without an entry below gets scale 0.
            int unitCount = Enum.GetValues(typeof(AngleUnit)).Length;

            _scaleFactor = new double[unitCount];

            _scaleFactor[(int)AngleUnit.Degrees] = _degreesToRadiansScaleFactor;
            _scaleFactor[(int)AngleUnit.Radians] = _defaultScaleFactor;
            _scaleFactor[(int)AngleUnit.Revolutions] = _revolutionsToRadiansScaleFactor;
        }

        /// <summary>
        /// Converts a double value from one Angle unit to another.
        /// </summary>
        /// <param name="fromUnit">The original Angle unit the value is stated in.</param>
        /// <param name="value">The raw value of the double value.</param>
        /// <param name="toUnit">The new Angle unit the value should be converted to.</param>
        /// <returns>A double value representing the original value in the new Angle unit format.</returns>
        public static double Convert(this AngleUnit fromUnit, double value, AngleUnit toUnit)
        {
            if (fromUnit == toUnit)
                return value;

            // Goes through radians: 180 degrees * (PI / 180) / (2 * PI) = 0.5 revolutions.
            return (value * fromUnit.GetScale()) / toUnit.GetScale();
        }

        public static double GetScale(this AngleUnit areaUnit)
        {
            // A value cast from an int outside the enum throws IndexOutOfRangeException here.
            return _scaleFactor[(int)areaUnit];
        }
    }
}
