/*
 * A calendar date stored as a DateTime at midnight with Kind Utc; every constructor keeps only
 * year, month and day, so parsing, arithmetic and construction from a DateTime all discard the
 * time of day. Equality, hashing and ordering go through the stored DateTime, and an implicit
 * conversion hands that DateTime back out. Of the IConvertible members only ToDateTime succeeds.
 * XML serialization reads and writes the invariant yyyy-MM-dd form, and ReadXml assigns the stored
 * value in place, so the field cannot be readonly.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Fenrario.Base.Temporal
{
    /// <summary>
    /// Upholds the concept of a Date object maintaining time values as UTC - there is no concept of timezone awareness within Date 
    /// </summary>
    [Serializable, DebuggerDisplay("{Year}/{Month}/{Day}")]
    public struct Date : IComparable<Date>, IEquatable<Date>, IConvertible, IXmlSerializable
    {
        public Date(Int32 year, Int32 month, Int32 day)
        {
            // Out-of-range components make DateTime throw ArgumentOutOfRangeException;
            // default(Date) bypasses this and holds DateTime's zero value with Kind Unspecified.
            _value = new DateTime(year, month, day, 0, 0, 0, DateTimeKind.Utc);
        }

        /// <summary>
        /// Copies the calendar fields as they stand, with no time-zone conversion: a local DateTime
        /// late in the evening keeps its local date, now tagged Utc.
        /// </summary>
        public Date(DateTime dateTime)
            : this(dateTime.Year, dateTime.Month, dateTime.Day)
        {
        }

        public override Boolean Equals(object obj)
        {
            // Only a boxed Date can be equal; a DateTime holding the same instant is not.
            return (obj is Date) && Equals((Date)obj);
        }

        public override Int32 GetHashCode()
        {
            return _value.GetHashCode();
        }

        public static Date Parse(String str)
        {
            // Parses with the current culture; a time in the text, such as 18:30, is dropped and
            // the result is midnight of that day.
            return new Date(DateTime.Parse(str));
        }

        public static Date Parse(String str, IFormatProvider provider)
        {
            return new Date(DateTime.Parse(str, provider));
        }

        public static Date ParseExact(String str, String formatString, IFormatProvider provider)
        {
            return new Date(DateTime.ParseExact(str, formatString, provider));
        }

        public override String ToString()
        {
            // Uses the current culture's short date pattern, so the text differs between cultures,
            // unlike the fixed XML form.
            return _value.ToShortDateString();
        }

        public String ToString(String formatString, IFormatProvider provider)
        {
            return _value.ToString(formatString, provider);
        }

        public Date AddDays(Int32 value)
        {
            // Steps through DateTime and back through the constructor, so the result stays at
            // midnight UTC.
            return new Date(_value.AddDays(value));
        }

        public Date AddYears(Int32 value)
        {
            // DateTime.AddYears moves 29 February to 28 February when the target year is not a
            // leap year.
            return new Date(_value.AddYears(value));
        }

        public Int32 Year
        {
            get { return _value.Year; }
        }

        public Int32 Month
        {
            get { return _value.Month; }
        }

        public Int32 Day
        {
            get { return _value.Day; }
        }

        public DayOfWeek DayOfWeek
        {
            get { return _value.DayOfWeek; }
        }

        public String DayOfWeekString
        {
            // Day name in the current culture.
            get { return _value.ToString("dddd"); }
        }

        public Int64 Ticks
        {
            get { return _value.Ticks; }
        }

        public static Date Today
        {
            // DateTime.Today is the local date; that calendar date is kept and tagged Utc.
            get { return new Date(DateTime.Today); }
        }

        /// <summary>
        /// Hands out the stored DateTime: midnight with Kind Utc.
        /// </summary>
        public static implicit operator DateTime(Date date)
        {
            return date._value;
        }

        public static Boolean operator ==(Date date1, Date date2)
        {
            return date1.Equals(date2);
        }

        public static Boolean operator !=(Date date1, Date date2)
        {
            return !date1.Equals(date2);
        }

        public static Boolean operator <(Date date1, Date date2)
        {
            // Compares raw ticks and ignores Kind, matching CompareTo.
            return date1._value.Ticks < date2._value.Ticks;
        }

        public static Boolean operator <=(Date date1, Date date2)
        {
            return date1._value.Ticks <= date2._value.Ticks;
        }

        public static Boolean operator >(Date date1, Date date2)
        {
            return date1._value.Ticks > date2._value.Ticks;
        }

        public static Boolean operator >=(Date date1, Date date2)
        {
            return date1._value.Ticks >= date2._value.Ticks;
        }

        #region IEquatable<Date>
        public Boolean Equals(Date other)
        {
            return _value.Equals(other._value);
        }
        #endregion

        #region IComparable<Date>
        public Int32 CompareTo(Date other)
        {
            return _value.CompareTo(other._value);
        }
        #endregion
        
        #region IConvertible Members

        public TypeCode GetTypeCode()
        {
            return TypeCode.Object;
        }

        /// <summary>
        /// Every IConvertible conversion except ToDateTime throws InvalidCastException.
        /// </summary>
        public Boolean ToBoolean(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }

        public Byte ToByte(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }

        public char ToChar(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }

        public DateTime ToDateTime(IFormatProvider provider)
        {
            return _value;
        }

        public Decimal ToDecimal(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }

        public Double ToDouble(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }

        public Int16 ToInt16(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }

        public Int32 ToInt32(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }

        public Int64 ToInt64(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }

        public SByte ToSByte(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }

        public Single ToSingle(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }

        /// <summary>
        /// Throws even though the two-argument ToString formats normally.
        /// </summary>
        public String ToString(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }

        public object ToType(Type conversionType, IFormatProvider provider)
        {
            throw new InvalidCastException();
        }

        public UInt16 ToUInt16(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }

        public UInt32 ToUInt32(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }

        public UInt64 ToUInt64(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }

        #endregion

        #region IXmlSerializable Members

        XmlSchema IXmlSerializable.GetSchema()
        {
            return null;
        }

        /// <summary>
        /// IXmlSerializable fills an existing instance, so this assigns the struct's own field; any
        /// read or parse failure is rethrown as SerializationException with the cause as inner
        /// exception.
        /// </summary>
        void IXmlSerializable.ReadXml(XmlReader reader)
        {
            try
            {
                String value = reader.ReadElementContentAsString();

                _value = (DateTime)Date.ParseExact(value, _formatString, DateTimeFormatInfo.InvariantInfo);
            }
            catch (Exception ex)
            {
                throw new System.Runtime.Serialization.SerializationException("Error deserializing Date.", ex);
            }
        }

        void IXmlSerializable.WriteXml(XmlWriter writer)
        {
            try
            {
                // Writes only the element's text; the serializer writes the enclosing element.
                writer.WriteString(_value.ToString(_formatString, DateTimeFormatInfo.InvariantInfo));
            }
            catch (Exception ex)
            {
                throw new System.Runtime.Serialization.SerializationException("Error serializing Date.", ex);
            }
        }

        #endregion

        private DateTime _value;

        /// <summary>
        /// Shared by ReadXml and WriteXml with the invariant culture so values round-trip
        /// regardless of the current culture.
        /// </summary>
        private const String _formatString = "yyyy-MM-dd";
    }
}
