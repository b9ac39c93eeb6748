using System;

namespace Fenrario.Base.Measurement
{

    /// <summary>
    /// Represents Area in the default unit of measurement.
    /// </summary>
    [Serializable]
    public struct Area : IEquatable<Area>, IComparable<Area>
    {
        /// <summary>
        /// GetHashCode converts to this unit, so areas stated in different units are hashed on a
        /// common scale.
        /// </summary>
        public static readonly AreaUnit DefaultUnit = AreaUnit.SquareKilometers;

        /// <summary>
        /// The unit of measurement in which this Area is stated.
        /// </summary>
        private AreaUnit _unit;

        /// <summary>
        /// The size of the Area in the units specified.
        /// </summary>
        private Double _value;

        /// <summary>
        /// Creates a new Area with a specified value and unit of measurement. To ensure that the instance is created with the
        /// specified unit, avoid the use of the default constructor.
        /// </summary>
        public Area(Double value, AreaUnit unit)
        {
            _unit = unit;
            _value = value;
        }

        /// <summary>
        /// Gets the unit in which this Area is specified.
        /// </summary>
        public AreaUnit Unit
        {
            get { return _unit; }
            set { _unit = value; }
        }
        /// <summary>
        /// Gets the supplied size of the Area expressed in Unit.
        /// </summary>
        public Double Value
        {
            get { return _value; }
            set { _value = value; }
        }

        #region Operators

        /// <summary>
        /// Operators and Equals convert the right operand into the left operand's unit, then
        /// compare the doubles exactly.
        /// </summary>
        public static Boolean operator ==(Area area1, Area area2)
        {
            return area1.Equals(area2);
        }

        public static Boolean operator !=(Area area1, Area area2)
        {
            return !area1.Equals(area2);
        }

        public static Boolean operator >(Area area1, Area area2)
        {
            return area1.Value > area2.AsUnit(area1.Unit);
        }

        public static Boolean operator >=(Area area1, Area area2)
        {
            return area1.Value >= area2.AsUnit(area1.Unit);
        }

        public static Boolean operator <(Area area1, Area area2)
        {
            return area1.Value < area2.AsUnit(area1.Unit);
        }

        public static Boolean operator <=(Area area1, Area area2)
        {
            return area1.Value <= area2.AsUnit(area1.Unit);
        }

        #endregion // Operators

        #region Unit Conversion

        /// <summary>
        /// Returns the current value of this instance converted to the specified unit. No conversion is made if the current
        /// unit is the same as the specified unit.
        /// </summary>
        /// <param name="unit">The unit to convert to.</param>
        /// <returns>A double containing the new value of this instance in the specified unit.</returns>
        public double AsUnit(AreaUnit unit)
        {
            // Uses the scale factors in AreaUnitExtensions. For example, 1 square mile gives
            // 2.59000259 square kilometers.
            return Unit.Convert(Value, unit);
        }

        public double AsDefault()
        {
            return Unit.Convert(Value, DefaultUnit);
            }

        #endregion

        #region IEquatable<Area> Members

        public bool Equals(Area area)
        {
            return Value == area.AsUnit(Unit);
        }

        #endregion

        #region Object Overrides

        public override Boolean Equals(Object area)
        {
            // A null or non-Area argument returns false rather than throwing.
            return area is Area && Equals((Area)area);
        }

        #endregion

        #region IComparable<Area> Members

        public int CompareTo(Area otherArea)
        {
            // Orders by value after converting the other area into this unit.
            return Value.CompareTo(otherArea.AsUnit(Unit));
        }

        #endregion

        public override int GetHashCode()
        {
            return AsDefault().GetHashCode();
        }
    }
}
