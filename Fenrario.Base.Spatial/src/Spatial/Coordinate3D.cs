using System;

namespace Fenrario.Base.Spatial
{
    /// <summary>
    /// Represents a coordinate point with a zlevel.
    /// </summary>
    public struct Coordinate3D : IEquatable<Coordinate3D>, IComparable<Coordinate3D>
    {
        /// <summary>
        /// The coordinate point.
        /// </summary>
        private readonly Coordinate _point;

        /// <summary>
        /// The zLevel of this point.
        /// </summary>
        private readonly int _zLevel;

        /// <summary>
        /// Initializes a new instance of the <see cref="Coordinate3D"/> struct.
        /// </summary>
        /// <param name="point">The point.</param>
        /// <param name="zLevel">The zlevel.</param>
        public Coordinate3D(Coordinate point, int zLevel)
        {
            // Both fields are readonly, so a Coordinate3D never changes after construction.
            this._point = point;
            this._zLevel = zLevel;
        }

        /// <summary>
        /// Gets the point.
        /// </summary>
        /// <value>
        /// The point.
        /// </value>
        public Coordinate Point
        {
            get { return _point; }
        }

        /// <summary>
        /// Gets the z level.
        /// </summary>
        /// <value>
        /// The z level.
        /// </value>
        public int ZLevel
        {
            get { return _zLevel; }
        }

        /// <summary>
        /// Implements the operator ==.
        /// </summary>
        /// <param name="point1">The point1.</param>
        /// <param name="point2">The point2.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator ==(Coordinate3D point1, Coordinate3D point2)
        {
            // Point equality is exact on raw values, and zLevel must also match. Keep this in step
            // with Equals(Coordinate3D).
            return point1._point == point2._point && point1._zLevel == point2._zLevel;
        }

        /// <summary>
        /// Implements the operator !=.
        /// </summary>
        /// <param name="point1">The point1.</param>
        /// <param name="point2">The point2.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator !=(Coordinate3D point1, Coordinate3D point2)
        {
            return !(point1 == point2);
        }

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>
        /// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
        /// </returns>
        public bool Equals(Coordinate3D other)
        {
            // Same test as operator ==, so the two cannot disagree.
            return this._point == other._point && this._zLevel == other._zLevel;
        }

        /// <summary>
        /// Compares the current instance with another object of the same type and returns an integer that indicates
        /// whether the current instance precedes, follows, or occurs in the same position in the sort order as the
        /// other object.
        /// </summary>
        /// <param name="other">An object to compare with this instance.</param>
        /// <returns>
        /// A value that indicates the relative order of the objects being compared. The return value has these meanings:
        /// Value Meaning Less than zero This instance precedes <paramref name="other"/> in the sort order. Zero This
        /// instance occurs in the same position in the sort order as <paramref name="other"/>. Greater than zero This
        /// instance follows <paramref name="other"/> in the sort order.
        /// </returns>
        public int CompareTo(Coordinate3D other)
        {
            // Orders by point first, using Coordinate.CompareTo (latitude, then longitude, both
            // descending), and only then by zLevel ascending. Points at the same location on
            // different levels sort next to each other.
            int compare = this._point.CompareTo(other._point);
            if (compare == 0)
            {
                compare = this._zLevel.CompareTo(other._zLevel);
            }

            return compare;
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Six decimals, latitude first. string.Format uses the current culture, so the decimal
            // separator can vary.
            return string.Format("({0:0.000000}, {1:0.000000}, {2})", _point.LatitudeAsDouble, _point.LongitudeAsDouble, _zLevel);
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object" />, is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="System.Object" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="System.Object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(Object other)
        {
            // A value of another type, or null, gives false.
            return other is Coordinate3D && this.Equals((Coordinate3D)other);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. 
        /// </returns>
        public override int GetHashCode()
        {
            // Equal values hash alike, since equality uses the same two parts. The zLevel is XORed
            // in directly.
            return _point.GetHashCode() ^ _zLevel;
        }
    }
}
