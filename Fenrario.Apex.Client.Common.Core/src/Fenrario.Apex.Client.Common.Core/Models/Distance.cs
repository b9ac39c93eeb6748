/*
 * Represents a length as a double value plus a unit, with the unit kept as its enum name string
 * for serialization and the Unit property parsing and formatting that string. Comparison,
 * equality, hashing and the relational operators all go through CompareTo, which looks at Value
 * only. The arithmetic operators build a new Distance in the left operand's unit without
 * converting.
 */
using System;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Base.Measurement;
namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DataContract(Name = "Distance", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class Distance : DataTransferObject, IDoubleValueEntity, IComparable
    {
        [DataMember]
        public string DistanceUnit_Unit { get; set; }

        [DataMember]
        public double Value { get; set; }

        public Distance()
        {
            // A new Distance takes the current region's distance unit and starts with Value zero.
            Unit = SingleRegionContext.CurrentDistanceUnit;
        }

        public Distance(double value, DistanceUnit unit)
        {
            this.Value = value;
            this.Unit = unit;
        }

        public Distance(Distance other)
        {
            this.Value = other.Value;
            this.Unit = other.Unit;
        }

        public override string ToString()
        {
            return CompositeModelDescriber.Describe(this);
        }

        public override int GetHashCode()
        {
            return this.Value.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            Distance item = obj as Distance;
            if (item == null)
            {
                return false;
            }
            // Because CompareTo ignores Unit, 5 in one unit equals 5 in another; GetHashCode also
            // uses Value alone, so the two stay consistent.
            return this.CompareTo(item) == 0;
        }

        #region IComparable Members
        public int CompareTo(object obj)
        {
            Distance other = obj as Distance;
            if (other != null)
            {
                return this.Value.CompareTo(other.Value);
            }
            throw new ArgumentException("Object is not a Distance");

        }

        #endregion

        #region Operators
        public static bool operator >=(Distance x, Distance y)
        {
            // x must not be null; a null y reaches CompareTo and throws ArgumentException.
            return (x.CompareTo(y) >= 0);
        }
        public static bool operator <=(Distance x, Distance y)
        {
            return (x.CompareTo(y) <= 0);
        }

        public static bool operator >(Distance x, Distance y)
        {
            return (x.CompareTo(y) > 0);
        }
        public static bool operator <(Distance x, Distance y)
        {
            return (x.CompareTo(y) < 0);
        }

        public static bool operator ==(Distance x, Distance y)
        {
            // The null checks come first so that a comparison with null never calls CompareTo,
            // which throws on a null argument.
            if (ReferenceEquals(x, null) && ReferenceEquals(y, null))
                return true;
            if (ReferenceEquals(x, null) || ReferenceEquals(y, null))
                return false;

            return x.CompareTo(y) == 0;
        }

        public static bool operator !=(Distance x, Distance y)
        {
            if (ReferenceEquals(x, null) && ReferenceEquals(y, null))
                return false;
            if (ReferenceEquals(x, null) || ReferenceEquals(y, null))
                return true;

            return x.CompareTo(y) != 0;
        }

        public static Distance operator +(Distance distance1, Distance distance2)
        {
            // Values are added as they are, so 3 + 2 gives 5 in distance1's unit whatever unit
            // distance2 has.
            return new Distance(distance1.Value + distance2.Value, distance1.Unit);
        }

        public static Distance operator -(Distance distance1, Distance distance2)
        {
            return new Distance(distance1.Value - distance2.Value, distance1.Unit);
        }
        #endregion

        [DataMember]
        public DistanceUnit Unit
        {
            get
            {
                DistanceUnit value;
                // If the stored string is null or not a member name, TryParse fails and the getter
                // returns the enum's default value.
                Enum.TryParse(this.DistanceUnit_Unit, out value);
                return value;
            }
            set
            {
                DistanceUnit_Unit = value.ToString();
            }
        }
    }
}
