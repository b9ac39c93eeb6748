/*
 * A temperature kept as a number together with the unit it is stated in. Only the constructor and
 * the two property setters change the stored pair; nothing is converted until it is asked for.
 * Every comparison converts the other operand into this instance's unit through
 * TemperatureUnit.Convert and then compares plain doubles. Equality allows a small tolerance,
 * ordering does not, and the hash is taken from the value converted to DefaultUnit.
 */
using System;

namespace Fenrario.Base.Measurement
{
    [Serializable]
    public struct Temperature : IEquatable<Temperature>, IComparable<Temperature>
    {
        #region Fields

        public static readonly TemperatureUnit DefaultUnit = TemperatureUnit.Fahrenheit;

        /// <summary>
        /// Set independently of _value through the Unit setter, so changing it reinterprets the
        /// stored number rather than converting it.
        /// </summary>
        private TemperatureUnit _unit;
        private double _value;

        #endregion


        #region Constructors

        public Temperature(double value, TemperatureUnit unit)
        {
            _unit = unit;
            _value = value;
        }

        #endregion


        #region Properties

        public TemperatureUnit Unit
        {
            get { return _unit; }
            set { _unit = value; }
        }

        public double Value
        {
            get { return _value; }
            set { _value = value; }
        }

        #endregion


        #region Operators

        public static bool operator ==(Temperature temperature1, Temperature temperature2)
        {
            return temperature1.Equals(temperature2);
        }

        public static bool operator !=(Temperature temperature1, Temperature temperature2)
        {
            return !temperature1.Equals(temperature2);
        }

        public static bool operator >(Temperature temperature1, Temperature temperature2)
        {
            // Each ordering operator works in the left operand's unit: the right operand is
            // converted into it and compared exactly, with no tolerance.
            return temperature1.Value > temperature2.AsUnit(temperature1.Unit);
        }

        public static bool operator >=(Temperature temperature1, Temperature temperature2)
        {
            return temperature1.Value >= temperature2.AsUnit(temperature1.Unit);
        }

        public static bool operator <(Temperature temperature1, Temperature temperature2)
        {
            return temperature1.Value < temperature2.AsUnit(temperature1.Unit);
        }

        public static bool operator <=(Temperature temperature1, Temperature temperature2)
        {
            return temperature1.Value <= temperature2.AsUnit(temperature1.Unit);
        }

        #endregion


        #region Methods

        public double AsUnit(TemperatureUnit unit)
        {
            return Unit.Convert(Value, unit);
        }

        public double AsDefault()
        {
            // Converts to DefaultUnit without changing this instance; GetHashCode relies on this.
            return Unit.Convert(Value, DefaultUnit);
        }

        public bool Equals(Temperature temperature)
        {
            // Differences under 1E-7 count as equal, measured in this instance's unit after
            // converting the other operand, so a == b reads both values in a's unit.
            return Math.Abs(Value - temperature.AsUnit(Unit)) < 1E-7;
        }

        public override bool Equals(object temperature)
        {
            return (temperature is Temperature) && Equals((Temperature)temperature);
        }

        public int CompareTo(Temperature otherTemperature)
        {
            // Compares exactly, so two temperatures that Equals treats as equal can still give a
            // non-zero result here.
            return Value.CompareTo(otherTemperature.AsUnit(Unit));
        }

        public override int GetHashCode()
        {
            // Hashes the value in DefaultUnit rather than the raw _value, so the stored unit does
            // not by itself decide the hash.
            return AsDefault().GetHashCode();
        }

        public override string ToString()
        {
            // The number is formatted with the current culture, followed by the unit's
            // abbreviation.
            return String.Format("{0} {1}", _value, _unit.ToAbbrString());
        }

        #endregion
    }
}
