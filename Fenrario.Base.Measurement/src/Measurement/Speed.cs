/*
 * Represents a speed as a number plus a SpeedUnit, with SpeedUnitExtensions doing each conversion
 * between units. Comparisons, equality and arithmetic convert the second operand into the first
 * operand's unit and then work on raw doubles, so results keep the left unit. Hashing converts to
 * miles per hour. ToString prints the stored value, rounded, in its own unit.
 */
using System;
using Fenrario.Base.Measurement;

namespace Fenrario.Base.Measurement
{
    [Serializable]
    public struct Speed : IEquatable<Speed>, IComparable<Speed>
    {
        #region Fields

        public static readonly SpeedUnit DefaultUnit = SpeedUnit.MilesPerHour;
        /// <summary>
        /// Zero in miles per hour. MilesPerHour is the first enum member, so this matches
        /// default(Speed).
        /// </summary>
        public static readonly Speed Zero = new Speed(0, SpeedUnit.MilesPerHour);
        
        private SpeedUnit _unit;
        private double _value;

        #endregion


        #region Constructors

        public Speed(double value, SpeedUnit unit)
        {
            _unit = unit;
            _value = value;
        }

        #endregion


        #region Properties

        /// <summary>
        /// Setting Unit does not convert Value; it relabels the number, so 60 MPH becomes 60 KPH.
        /// </summary>
        public SpeedUnit Unit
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

        public static bool operator ==(Speed speed1, Speed speed2)
        {
            return speed1.Equals(speed2);
        }

        public static bool operator !=(Speed speed1, Speed speed2)
        {
            return !speed1.Equals(speed2);
        }

        public static bool operator >(Speed speed1, Speed speed2)
        {
            return speed1.Value > speed2.AsUnit(speed1.Unit);
        }

        public static bool operator >=(Speed speed1, Speed speed2)
        {
            return speed1.Value >= speed2.AsUnit(speed1.Unit);
        }

        public static bool operator <(Speed speed1, Speed speed2)
        {
            return speed1.Value < speed2.AsUnit(speed1.Unit);
        }

        public static bool operator <=(Speed speed1, Speed speed2)
        {
            return speed1.Value <= speed2.AsUnit(speed1.Unit);
        }

        /// <summary>
        /// The result takes the left unit. In 10 MPH + 16.09344 KPH, the right side converts to 10
        /// MPH, giving 20 MPH.
        /// </summary>
        public static Speed operator +(Speed speed1, Speed speed2)
        {
            return new Speed(speed1.Value + speed2.AsUnit(speed1.Unit), speed1.Unit);
        }

        public static Speed operator -(Speed speed1, Speed speed2)
        {
            return new Speed(speed1.Value - speed2.AsUnit(speed1.Unit), speed1.Unit);
        }

        #endregion


        #region Methods

        public double AsUnit(SpeedUnit unit)
        {
            return Unit.Convert(Value, unit);
        }

        public double AsDefault()
        {
            return Unit.Convert(Value, DefaultUnit);
        }

        public bool Equals(Speed speed)
        {
            return Value == speed.AsUnit(Unit);
        }

        public override bool Equals(object speed)
        {
            return (speed is Speed) && Equals((Speed)speed);
        }

        public int CompareTo(Speed otherSpeed)
        {
            return Value.CompareTo(otherSpeed.AsUnit(Unit));
        }

        /// <summary>
        /// The hash comes from the miles-per-hour value, not from the raw stored number.
        /// </summary>
        public override int GetHashCode()
        {
            return AsDefault().GetHashCode();
        }

        public override string ToString()
        {
            // Rounds half away from zero and prints no decimals, without any unit conversion. For
            // example, 62.5 KPH prints as 63 KPH.
            return String.Format("{0:F0} {1}", Math.Round(_value, MidpointRounding.AwayFromZero), _unit.ToAbbrString());
        }

        #endregion
    }
}
