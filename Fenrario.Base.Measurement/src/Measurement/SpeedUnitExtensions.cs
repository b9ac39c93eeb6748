using Fenrario.Base.Measurement;
using System;

namespace Fenrario.Base.Measurement
{
    public static class SpeedUnitExtensions
    {
        #region Fields

        /// <summary>
        /// Factors are relative to miles per hour and indexed by the enum's integer value.
        /// </summary>
        private static double[] _scaleFactor;

        private static readonly string[] _abbrStringList;

        // scale factors

        private const double _defaultScaleFactor = 1;
        /// <summary>
        /// Kilometres in one mile, used as the KPH factor.
        /// </summary>
        private const double _kmToMilesScaleFactor = 1.609344D;

        #endregion


        #region Constructors

        static SpeedUnitExtensions()
        {
            // Both tables are sized from the member count. A new member left unset here gets scale
            // 0 and a null abbreviation.
            var enumCount = Enum.GetValues(typeof(SpeedUnit)).Length;

            _scaleFactor = new double[enumCount];
            _scaleFactor[(int)SpeedUnit.MilesPerHour] = _defaultScaleFactor;
            _scaleFactor[(int)SpeedUnit.KilometersPerHour] = _kmToMilesScaleFactor;

            _abbrStringList = new string[enumCount];
            _abbrStringList[(int)SpeedUnit.MilesPerHour] = "MPH";
            _abbrStringList[(int)SpeedUnit.KilometersPerHour] = "KPH";
        }

        #endregion

        /// <summary>
        /// Convert speed value from current unit to specified unit.
        /// </summary>
        /// <param name="fromUnit">Source unit.</param>
        /// <param name="value">The value of current speed.</param>
        /// <param name="toUnit">Target unit.</param>
        /// <returns>Returns speed value in the specified unit.</returns>
        public static double Convert(this SpeedUnit fromUnit, double value, SpeedUnit toUnit)
        {
            if (fromUnit == toUnit)
                return value;
            // Multiplies by the target factor and divides by the source factor. Examples: 60 MPH
            // -> 60 * 1.609344 / 1 = 96.56 KPH, and 100 KPH -> 100 / 1.609344 = 62.14 MPH.
            var i = value * toUnit.GetScale();
            return i / fromUnit.GetScale();
        }

        /// <summary>
        /// Returns the scale factor of specified <see cref="SpeedUnit"/>. Scale factors are relative to miles/hr.
        /// </summary>
        /// <param name="speedUnit">Target unit.</param>
        /// <returns>Returns scale factor.</returns>
        public static double GetScale(this SpeedUnit speedUnit)
        {
            return _scaleFactor[(int)speedUnit];
        }

        /// <summary>
        /// Returns the System.String abbreviation of current SpeedUnit unit.
        /// </summary>
        /// <param name="speedUnit">The target SpeedUnit.</param>
        /// <returns>Returns SpeedUnit abbreviations.</returns>
        public static string ToAbbrString(this SpeedUnit speedUnit)
        {
            // Returns null for a member with no entry.
            return _abbrStringList[(int)speedUnit];
        }
    }
}
