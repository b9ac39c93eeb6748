using System;

namespace Fenrario.Base.Measurement
{
    /// <summary>
    /// Represents temperature in the default unit of measurement.
    /// </summary>
    [Serializable]
    public struct Temperature : IEquatable<Temperature>, IComparable<Temperature>
    {

        public static readonly TemperatureUnit DefaultUnit = TemperatureUnit.Fahrenheit;

        /// <summary>
        /// The unit of measurement in which this temp is stated.
        /// </summary>
        private TemperatureUnit _unit;

        /// <summary>
        /// The temperature in the specified unit.
        /// </summary>
        private double _value;

        /// <summary>
        /// Creates a new temp with a specified value and unit of measurement. To ensure that the instance is created with the
        /// specified unit, avoid the use of the default constructor.
        /// </summary>
        public Temperature(double value, TemperatureUnit unit)
        {
            _unit = unit;
            _value = value;
        }

        /// <summary>
        /// Gets the unit in which this temp is specified.
        /// </summary>
        public TemperatureUnit Unit
        {
            get { return _unit; }
            set { _unit = value; }
        }

        /// <summary>
        /// Gets the temperature indicated expressed in Unit.
        /// </summary>
        public double Value
        {
            get { return _value; }
            set { _value = value; }
        }

        #region Operators

        public static Boolean operator ==(Temperature temp1, Temperature temp2)
        {
            return temp1.Equals(temp2);
        }

        public static Boolean operator !=(Temperature temp1, Temperature temp2)
        {
            return !temp1.Equals(temp2);
        }

        public static Boolean operator >(Temperature temp1, Temperature temp2)
        {
            return temp1.Value > temp2.AsUnit(temp1.Unit);
        }

        public static Boolean operator >=(Temperature temp1, Temperature temp2)
        {
            return temp1.Value >= temp2.AsUnit(temp1.Unit);
        }

        public static Boolean operator <(Temperature temp1, Temperature temp2)
        {
            return temp1.Value < temp2.AsUnit(temp1.Unit);
        }

        public static Boolean operator <=(Temperature temp1, Temperature temp2)
        {
            return temp1.Value <= temp2.AsUnit(temp1.Unit);
        }

        #endregion

        #region Unit Conversion

        /// <summary>
        /// Returns the current value of this instance converted to the specified unit. No conversion is made if the current
        /// unit is the same as the specified unit.
        /// </summary>
        /// <param name="unit">The unit to convert to.</param>
        /// <returns>A double containing the new value of this instance in the specified unit.</returns>
        public double AsUnit(TemperatureUnit unit)
        {
            return Unit.Convert(Value, unit);
        }

        /// <summary>
        /// Converts this Temperature from the current unit to a new unit without making a copy of the instance. No conversion
        /// is made if the current unit is the same as the specified unit.
        /// </summary>
        /// <param name="unit">The new unit to convert the current instance to.</param>
        public void ConvertTo(TemperatureUnit unit)
        {
            Value = Unit.Convert(Value, unit);
            Unit = unit;
        }

        public double AsDefault()
        {
            return Unit.Convert(Value, DefaultUnit);
            }

        #endregion

        #region IEquatable<Temperature> Members

        public bool Equals(Temperature temp)
        {
            return Math.Abs(Value - temp.AsUnit(Unit)) < 1E-7;
        }

        #endregion

        #region Object Overrides

        public override Boolean Equals(Object temp)
        {
            return temp is Temperature && Equals((Temperature)temp);
        }

        #endregion

        #region IComparable<Temperature> Members

        public int CompareTo(Temperature otherTemperature)
        {
            return Value.CompareTo(otherTemperature.AsUnit(Unit));
        }

        #endregion

        public override int GetHashCode()
        {
            return AsDefault().GetHashCode();
        }
    }
}
