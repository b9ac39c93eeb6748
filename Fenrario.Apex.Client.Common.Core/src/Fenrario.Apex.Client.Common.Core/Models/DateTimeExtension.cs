using System;
using Fenrario.Base.Temporal;
using Fenrario.Base.TimeZone;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Provides a generic structure for a DateTime along with some common functions and features
    /// </summary>
    /// <remarks>
    /// Original class from Active Alert Client
    /// </remarks>
    public class DateTimeExtension : IComparable
    {
        /// <summary>
        /// An Active Alert extension of DateTime
        /// </summary>
        /// <param name="dateTime">DateTime to use</param>
        /// <param name="dateTimeQuality">Date Quality for the given DateTime</param>
        /// <param name="showDate">True/False show Date</param>
        /// <param name="timeZone">The local time zone</param>
        /// <param name="relatedStartTime">The related datetime used to be displayed</param>
        public DateTimeExtension(System.DateTime? dateTime, DataQuality dateTimeQuality = DataQuality.NotSet, bool showDate = true, WorldTimeZone? timeZone = null, System.DateTime? relatedStartTime = null)
        {
            DateTime = dateTime;
            ShowDate = showDate;
            DateTimeQuality = dateTimeQuality;
            // With no time zone passed, the current region's default is used, so constructing
            // without one needs SingleRegionContext.Current to be set up.
            if (timeZone != null)
            {
                // The cast unwraps the nullable struct before converting it to the base time zone
                // type.
                TimeZone = ((WorldTimeZone)timeZone).ToBaseWorldTimeZone();
            }
            else
            {
                TimeZone = SingleRegionContext.Current.Region.Defaults.TimeZone.ToBaseWorldTimeZone();
            }

            RelatedStartTime = relatedStartTime;
        }

        /// <summary>
        /// The DateTime
        /// </summary>
        public System.DateTime? DateTime { get; set; }

        /// <summary>
        /// To Show Date or not to show the Date
        /// </summary>
        public bool ShowDate { get; set; }

        /// <summary>
        /// The Timezone that the DateTime is Associated to
        /// </summary>
        public Fenrario.Base.TimeZone.WorldTimeZone TimeZone { get; set; }

        /// <summary>
        /// The related start time used when displaying the DateTime
        /// </summary>
        public System.DateTime? RelatedStartTime { get; set; }

        /// <summary>
        /// The Quality of the DateTime
        /// </summary>
        public DataQuality DateTimeQuality { get; set; }

        /// <summary>
        /// Override of the ToString() function available to the extension again generic from the Active Alert
        /// </summary>
        /// <returns>A formatted String</returns>
        public override string ToString()
        {
            // A null DateTime renders as an empty string, whatever ShowDate or the quality says.
            if (DateTime == null)
            {
                return string.Empty;
            }

            // Only this local copy is rounded; the DateTime property keeps its full value, so
            // comparison and equality use the unrounded time.
            System.DateTime dateTime = ((System.DateTime)DateTime).RoundToNearestMinute();
            // ShowDate chooses between date-and-time and time-only formatting, and both pass
            // RelatedStartTime.
            return ShowDate ? TimeZone.FormatDateTimeWithRelatedStartTime(dateTime, RelatedStartTime, false) : TimeZone.FormatTimeWithRelatedStartTime(dateTime, RelatedStartTime);
        }

        public override int GetHashCode()
        {
            // Equals needs CompareTo to return 0, which needs equal DateTime values (or two
            // nulls), so equal instances always get equal hashes.
            return DateTime.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            // A null argument or any other type is unequal; this runs before the reference check.
            var test = obj as DateTimeExtension;
            if (test == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // The runtime types must match exactly, so a subclass instance never equals a base
            // instance holding the same values.
            if (GetType() != obj.GetType())
            {
                return false;
            }

            // Equality needs the same DateTime and quality (through CompareTo) plus matching
            // ShowDate, TimeZone and RelatedStartTime.
            return CompareTo(test) == 0 && test.ShowDate.Equals(ShowDate) && test.TimeZone.Equals(TimeZone) && test.RelatedStartTime.Equals(RelatedStartTime);
        }

        /// <summary>
        /// Default Compare to function for a given Object
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int CompareTo(object obj)
        {
            // A null argument or a non-DateTimeExtension throws here rather than being ordered.
            var test = obj as DateTimeExtension;
            if (test == null)
            {
                throw new ArgumentException("Object is not a DateTimeExtension");
            }

            // Ordering rule: a null DateTime sorts before any set one, and ties (equal times or
            // two nulls) are broken by DateTimeQuality. For example, null against 09:00 gives -1,
            // and 09:00 against null gives 1.
            if (DateTime == null)
            {
                if (test.DateTime == null)
                {
                    return DateTimeQuality.CompareTo(test.DateTimeQuality);
                }
            }
            else
            {
                if (test.DateTime == null)
                {
                    return 1;
                }

                var compare = ((System.DateTime)DateTime).CompareTo(test.DateTime);
                if (compare == 0)
                {
                    compare = DateTimeQuality.CompareTo(test.DateTimeQuality);
                }

                return compare;
            }

            // Reached only when this DateTime is null and the other one is set.
            return -1;
        }

        /// <summary>
        /// Compare a given DateTimeExtension
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public int CompareTo(DateTimeExtension dateTime)
        {
            // Same ordering as CompareTo(object), but a null argument throws
            // NullReferenceException when its DateTime is read.
            if (DateTime == null)
            {
                if (dateTime.DateTime == null)
                {
                    return DateTimeQuality.CompareTo(dateTime.DateTimeQuality);
                }
            }
            else
            {
                if (dateTime.DateTime == null)
                {
                    return 1;
                }

                var compare = ((System.DateTime)DateTime).CompareTo(dateTime.DateTime);
                if (compare == 0)
                {
                    compare = DateTimeQuality.CompareTo(dateTime.DateTimeQuality);
                }

                return compare;
            }

            return -1;
        }

        #region Equality operators

        /// <summary>
        /// Determines if one DateTimeExtension is greater than or equal to another.
        /// </summary>
        /// <param name="x">The first </param>
        /// <param name="y">The second </param>
        /// <returns>True if the first DateTimeExtension is greater than or equal to the second.</returns>
        public static bool operator >=(DateTimeExtension x, DateTimeExtension y)
        {
            // These operators call CompareTo on x, so a null left operand throws. Only == and !=
            // handle nulls.
            return x.CompareTo(y) >= 0;
        }

        /// <summary>
        /// Determines if one DateTimeExtension is less than or equal to another.
        /// </summary>
        /// <param name="x">The first </param>
        /// <param name="y">The second </param>
        /// <returns>True if the first DateTimeExtension is less than or equal to the second.</returns>
        public static bool operator <=(DateTimeExtension x, DateTimeExtension y)
        {
            return x.CompareTo(y) <= 0;
        }

        /// <summary>
        /// Determines if one DateTimeExtension is greater than another.
        /// </summary>
        /// <param name="x">The first </param>
        /// <param name="y">The second </param>
        /// <returns>True if the first DateTimeExtension is greater than the second.</returns>
        public static bool operator >(DateTimeExtension x, DateTimeExtension y)
        {
            return x.CompareTo(y) > 0;
        }

        /// <summary>
        /// Determines if one DateTimeExtension is less than another.
        /// </summary>
        /// <param name="x">The first </param>
        /// <param name="y">The second </param>
        /// <returns>True if the first DateTimeExtension is less than the second.</returns>
        public static bool operator <(DateTimeExtension x, DateTimeExtension y)
        {
            return x.CompareTo(y) < 0;
        }

        /// <summary>
        /// Determines if two DateTimeExtension are equivalent.
        /// </summary>
        /// <param name="x">The first </param>
        /// <param name="y">The second </param>
        /// <returns>True if the DateTimeExtension are equal.</returns>
        public static bool operator ==(DateTimeExtension x, DateTimeExtension y)
        {
            // Two nulls are equal and a single null is unequal, without calling Equals.
            if (x is null && y is null)
            {
                return true;
            }

            if (x is null || y is null)
            {
                return false;
            }

            return x.Equals(y);
        }

        /// <summary>
        /// Determines if two DateTimeExtension are not equal.
        /// </summary>
        /// <param name="x">The first </param>
        /// <param name="y">The second </param>
        /// <returns>True if the DateTimeExtension are not equal.</returns>
        public static bool operator !=(DateTimeExtension x, DateTimeExtension y)
        {
            // This mirrors ==, so x != y is always the negation of x == y.
            if (x is null && y is null)
            {
                return false;
            }

            if (x is null || y is null)
            {
                return true;
            }

            return !x.Equals(y);
        }
        #endregion
    }
}
