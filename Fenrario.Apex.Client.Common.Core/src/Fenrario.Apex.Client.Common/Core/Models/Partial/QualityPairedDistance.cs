using System;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Provides additional logic for the model
    /// </summary>
    public partial class QualityPairedDistance : IComparable
    {
        /// <summary>
        /// Typed DataQuality.
        /// </summary>
        [DataMember]
        public DataQuality Quality
        {
            get
            {
                // A null or unrecognised quality string yields the zero value of DataQuality.
                Enum.TryParse(DataQuality_Quality, out DataQuality modelEnumValue);

                return modelEnumValue;
            }

            set { DataQuality_Quality = value.ToString(); }
        }

        /// <inheritdoc />
        public override string ToString()
        {
            return CompositeModelDescriber.Describe(this);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Only Value is hashed. Equal instances always share Value, so this agrees with
            // Equals, but distances differing only in Quality share a hash.
            return Value.GetHashCode();
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (!(obj is QualityPairedDistance item))
            {
                return false;
            }

            // Short-cut for instances being the same
            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Check that we're the same type as obj
            if (GetType() != obj.GetType())
            {
                // A derived type is never equal to this type, even with matching Value and
                // Quality.
                return false;
            }

            // Since we already know we're the same type as obj, we can
            // use CompareTo to test for value equality.
            return (CompareTo(item) == 0);
        }

        /// <inheritdoc />
        public int CompareTo(object obj)
        {
            if (obj is QualityPairedDistance item)
            {
                // Value decides the order first; Quality only breaks ties and is compared by the
                // enum's underlying number.
                var compareResult = Value.CompareTo(item.Value);

                if (compareResult == 0)
                {
                    compareResult = Quality.CompareTo(item.Quality);
                }

                return compareResult;
            }

            // Null and objects of any other type throw.
            throw new ArgumentException("Object is not a QualityPairedDistance");
        }

        /// <summary>
        /// CompareTo method implementation
        /// </summary>
        /// <param name="qualityPairedDistance">The quality paired distance to compare with.</param>
        public int CompareTo(QualityPairedDistance qualityPairedDistance)
        {
            // Same ordering as CompareTo(object), but the argument must not be null.
            var compareResult = Value.CompareTo(qualityPairedDistance.Value);

            if (compareResult == 0)
            {
                compareResult = Quality.CompareTo(qualityPairedDistance.Quality);
            }

            return compareResult;
        }

        /// <summary>
        /// Make QualityPairedDistances comparable
        /// </summary>
        public static bool operator >= (QualityPairedDistance x, QualityPairedDistance y)
        {
            // Neither operand may be null: x is dereferenced here and y inside CompareTo.
            return x.CompareTo(y) >= 0;
        }
        /// <summary>
        /// Make QualityPairedDistances comparable
        /// </summary>
        public static bool operator <= (QualityPairedDistance x, QualityPairedDistance y)
        {
            return x.CompareTo(y) <= 0;
        }
        /// <summary>
        /// Make QualityPairedDistances comparable
        /// </summary>
        public static bool operator > (QualityPairedDistance x, QualityPairedDistance y)
        {
            return x.CompareTo(y) > 0;
        }
        /// <summary>
        /// Make QualityPairedDistances comparable
        /// </summary>
        public static bool operator < (QualityPairedDistance x, QualityPairedDistance y)
        {
            return x.CompareTo(y) < 0;
        }
        /// <summary>
        /// Make QualityPairedDistances comparable
        /// </summary>
        public static bool operator == (QualityPairedDistance x, QualityPairedDistance y)
        {
            // Check for both null
            if ((object) x == null && (object) y == null)
            {
                return true;
            }

            // Check for either null
            if ((object) x == null || (object) y == null)
            {
                return false;
            }

            // Note the use of Equals rather than == to prevent recursion.
            return x.Equals(y);
        }
        /// <summary>
        /// Make QualityPairedDistances comparable
        /// </summary>
        public static bool operator != (QualityPairedDistance x, QualityPairedDistance y)
        {
            // Check for both null
            if ((object) x == null && (object) y == null)
            {
                return false;
            }

            // Check for either null
            if ((object) x == null || (object) y == null)
            {
                return true;
            }

            // Note the use of Equals rather than != to prevent recursion.
            return x.Equals(y) == false;
        }
    }
}
