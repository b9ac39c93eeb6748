/*
 * Represents a weight as a number plus a WeightUnit, with WeightUnitExtensions doing each unit
 * conversion. Equality, ordering, + and - convert the second operand into the first operand's unit
 * before comparing or combining doubles, so sums keep the left unit. Hashing uses the value in
 * pounds. ToString prints the stored value unrounded, followed by the unit abbreviation.
 */
using System;

namespace Fenrario.Base.Measurement
{
    [Serializable]
    public struct Weight : IEquatable<Weight>, IComparable<Weight>
    {
        #region Fields

        /// <summary>
        /// Pounds is also the first enum member, so default(Weight) is zero pounds.
        /// </summary>
        public static readonly WeightUnit DefaultUnit = WeightUnit.Pounds;

        private WeightUnit _unit;
        private double _value;

        #endregion


        #region Constructors

        public Weight(double value, WeightUnit unit)
        {
            _unit = unit;
            _value = value;
        }

        #endregion


        #region Properties

        /// <summary>
        /// Changing Unit relabels Value without converting it, so 2 lb set to Kilograms becomes 2
        /// kg.
        /// </summary>
        public WeightUnit Unit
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

        public static bool operator ==(Weight weight1, Weight weight2)
        {
            return weight1.Equals(weight2);
        }

        public static bool operator !=(Weight weight1, Weight weight2)
        {
            return !weight1.Equals(weight2);
        }

        public static bool operator >(Weight weight1, Weight weight2)
        {
            return weight1.Value > weight2.AsUnit(weight1.Unit);
        }

        public static bool operator >=(Weight weight1, Weight weight2)
        {
            return weight1.Value >= weight2.AsUnit(weight1.Unit);
        }

        public static bool operator <(Weight weight1, Weight weight2)
        {
            return weight1.Value < weight2.AsUnit(weight1.Unit);
        }

        public static bool operator <=(Weight weight1, Weight weight2)
        {
            return weight1.Value <= weight2.AsUnit(weight1.Unit);
        }

        /// <summary>
        /// For example, 1 lb + 16 oz converts the ounces as 16 * 1 / 16 = 1 lb, giving 2 lb.
        /// </summary>
        public static Weight operator +(Weight weight1, Weight weight2)
        {
            return new Weight(weight1.Value + weight2.AsUnit(weight1.Unit), weight1.Unit);
        }

        public static Weight operator -(Weight weight1, Weight weight2)
        {
            return new Weight(weight1.Value - weight2.AsUnit(weight1.Unit), weight1.Unit);
        }

        #endregion


        #region Methods

        public double AsUnit(WeightUnit unit)
        {
            return Unit.Convert(Value, unit);
        }

        public double AsDefault()
        {
            return Unit.Convert(Value, DefaultUnit);
        }

        /// <summary>
        /// Converts the argument into this instance's unit, then tests exact double equality.
        /// </summary>
        public bool Equals(Weight weight)
        {
            return Value == weight.AsUnit(Unit);
        }

        public override bool Equals(object weight)
        {
            return (weight is Weight) && Equals((Weight)weight);
        }

        public int CompareTo(Weight otherWeight)
        {
            return Value.CompareTo(otherWeight.AsUnit(Unit));
        }

        public override int GetHashCode()
        {
            return AsDefault().GetHashCode();
        }

        public override string ToString()
        {
            // Prints the raw value using current-culture formatting, so 2.5 Pounds prints as 2.5
            // lb.
            return String.Format("{0} {1}", _value, _unit.ToAbbrString());
        }

        #endregion
    }
}
