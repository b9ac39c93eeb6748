using System;

namespace Fenrario.Base.Measurement
{
    /// <summary>
    /// Represents weight in the default unit of measurement.
    /// </summary>
    [Serializable]
    public struct Weight : IEquatable<Weight>, IComparable<Weight>
    {

        /// <summary>
        /// Because Pounds is 0, default(Weight) is 0 pounds.
        /// </summary>
        public static readonly WeightUnit DefaultUnit = WeightUnit.Pounds;

        /// <summary>
        /// The unit of measurement in which this weight is stated.
        /// </summary>
        private WeightUnit _unit;

        /// <summary>
        /// The size of the Weight in the units specified.
        /// </summary>
        private double _value;

        /// <summary>
        /// Creates a new Weight with a specified value and unit of measurement. To ensure that the instance is created with the
        /// specified unit, avoid the use of the default constructor.
        /// </summary>
        public Weight(double value, WeightUnit unit)
        {
            _unit = unit;
            // No check is made on sign or range.
            _value = value;
        }

        /// <summary>
        /// Gets the unit in which this weight is specified.
        /// </summary>
        public WeightUnit Unit
        {
            get { return _unit; }
            set { _unit = value; }
        }

        /// <summary>
        /// Gets the supplied length of the weight expressed in Unit.
        /// </summary>
        public double Value
        {
            get { return _value; }
            set { _value = value; }
        }

        #region Operators

        public static Boolean operator ==(Weight weight1, Weight weight2)
        {
            return weight1.Equals(weight2);
        }

        public static Boolean operator !=(Weight weight1, Weight weight2)
        {
            return !weight1.Equals(weight2);
        }

        /// <summary>
        /// The right operand is converted into the left operand's unit. The same holds for the
        /// other ordering operators.
        /// </summary>
        public static Boolean operator >(Weight weight1, Weight weight2)
        {
            return weight1.Value > weight2.AsUnit(weight1.Unit);
        }

        public static Boolean operator >=(Weight weight1, Weight weight2)
        {
            return weight1.Value >= weight2.AsUnit(weight1.Unit);
        }

        public static Boolean operator <(Weight weight1, Weight weight2)
        {
            return weight1.Value < weight2.AsUnit(weight1.Unit);
        }

        public static Boolean operator <=(Weight weight1, Weight weight2)
        {
            return weight1.Value <= weight2.AsUnit(weight1.Unit);
        }

        #endregion // Operators

        #region Unit Conversion

        /// <summary>
        /// Returns the current value of this instance converted to the specified unit. No conversion is made if the current
        /// unit is the same as the specified unit.
        /// </summary>
        /// <param name="unit">The unit to convert to.</param>
        /// <returns>A double containing the new value of this instance in the specified unit.</returns>
        public double AsUnit(WeightUnit unit)
        {
            // Conversion goes through the pounds-per-unit table in WeightUnitExtensions.
            return Unit.Convert(Value, unit);
        }

        public double AsDefault()
        {
            return Unit.Convert(Value, DefaultUnit);
            }

        #endregion

        #region IEquatable<Weight> Members

        public bool Equals(Weight weight)
        {
            // This is exact double equality. 1 kg equals 2.2046226218487758 lb only if the product
            // comes out bit-for-bit identical.
            return Value == weight.AsUnit(Unit);
        }

        #endregion

        #region Object Overrides

        public override Boolean Equals(Object weight)
        {
            return weight is Weight && Equals((Weight)weight);
        }

        #endregion

        #region IComparable<Weight> Members

        public int CompareTo(Weight otherWeight)
        {
            return Value.CompareTo(otherWeight.AsUnit(Unit));
        }

        #endregion

        public override int GetHashCode()
        {
            // Hashes the pound value, so the same weight held in different units can hash alike.
            return AsDefault().GetHashCode();
        }
    }
}
