using System;
using System.Text;

namespace Fenrario.Base.Regional
{
    /// <summary>
    ///     A street in a place.
    /// </summary>
    /// <remarks>
    ///     The name includes only the name, no prefix, base or postfism.
    ///     If prefixing is used, there would be a blank in there.
    /// </remarks>
    public class Street : IEquatable<Street>, IComparable<Street>
    {
        /// <summary>
        ///     Creates a new instance of a street.
        /// </summary>
        /// <param name = "name">is the base name of the street. Must not be <c>null</c>.</param>
        /// <param name = "type">the road type. May be <c>null</c>.</param>
        /// <remarks>Values that are <c>null</c> are set to empty strings. </remarks>
        public Street(string name, string type = null, string prefix = null, string postfix = null)
        {
            // Null arguments become empty strings, so later Length, Equals, Compare and
            // GetHashCode calls on these properties never meet null.
            Name = name ?? string.Empty;
            Type = type ?? string.Empty;
            Prefix = prefix ?? string.Empty;
            Postfix = postfix ?? string.Empty;
        }

        /// <summary>
        ///     Initializes a new instance of a street for serialization.
        /// </summary>
        protected Street()
            :this(string.Empty)
        {
        }

        /// <summary>
        ///     Gets the base name.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        ///     Gets he type of the street; e.g. "Avenue", "St.", or "road".
        /// </summary>
        public string Type { get; private set; }
        
        /// <summary>
        ///     Gets the prefix of the street.
        /// </summary>
        public string Prefix { get; private set; }

        /// <summary>
        ///     Gets the postfix of the street.
        /// </summary>
        public string Postfix { get; private set; }

        /// <summary>
        ///     Creates a string representation of the street.
        /// </summary>
        /// <param name = "includeType">Indicates whether or not the type should be included in the string.</param>
        /// <param name="typeBeforeBase">Indicates whether to place the type before the base name of the street.</param>
        /// <returns>A string representation of the street.</returns>
        public string ToString(bool includeType, bool typeBeforeBase)
        {
            // Capacity is the four lengths plus 3 for at most three blanks between four parts. For
            // example, Prefix "N", Name "Main" and Type "St." give 1 + 4 + 3 + 0 + 3 = 11, while
            // "N Main St." is 10 characters long.
            var streetNameBuilder = new StringBuilder(Name.Length + Type.Length + Prefix.Length + Postfix.Length + 3);

            if (!Prefix.Equals(string.Empty))
            {
                streetNameBuilder.Append(Prefix);
            }

            // With the type first, this gives forms like "Avenue Foch". Otherwise the result is
            // "Main St.".
            if (typeBeforeBase)
            {
                if (includeType && !Type.Equals(string.Empty))
                {
                    // A blank is added only after something has already been written, so an empty
                    // prefix never leaves a leading blank, and empty parts never leave doubled
                    // blanks.
                    if (streetNameBuilder.Length > 0)
                    {
                        streetNameBuilder.Append(" ");
                    }
                    streetNameBuilder.Append(Type);
                }
                if (!Name.Equals(string.Empty))
                {
                    if (streetNameBuilder.Length > 0)
                    {
                        streetNameBuilder.Append(" ");
                    }
                    streetNameBuilder.Append(Name);
                }
            }
            else
            {
                if (!Name.Equals(string.Empty))
                {
                    if (streetNameBuilder.Length > 0)
                    {
                        streetNameBuilder.Append(" ");
                    }
                    streetNameBuilder.Append(Name);
                }
                if (includeType && !Type.Equals(string.Empty))
                {
                    if (streetNameBuilder.Length > 0)
                    {
                        streetNameBuilder.Append(" ");
                    }
                    streetNameBuilder.Append(Type);
                }    
            }
            // The postfix always comes last, whichever order was chosen for the type and the name.
            if (!Postfix.Equals(string.Empty))
            {
                if (streetNameBuilder.Length > 0)
                {
                    streetNameBuilder.Append(" ");
                }
                streetNameBuilder.Append(Postfix);
            }
            return streetNameBuilder.ToString();
        }

        /// <summary>
        ///     Returns a string representation of the street, including type, using base name, type.
        /// </summary>
        /// <returns>"[Prefix] [Base] [Type] [Postfix]"</returns>
        public override string ToString()
        {
            // Default order is prefix, name, type, postfix, for example "N Main St. Ext".
            return ToString(true, false);
        }

        /// <summary>
        ///     Compares the specified street with this street instance for sorting purposes.
        /// </summary>
        /// <param name="street">A <see cref="T:System.Object"/> to compare with this instance.</param>
        /// <returns>
        ///     A value that indicates the relative order of the objects being compared.  The return value has the following meanings:
        ///     <list type="table">
        ///         <listheader>
        ///             <term>Value</term>
        ///             <description>Meaning</description>
        ///         </listheader>
        ///         <item>
        ///             <term>Less than zero</term>
        ///             <description>This instance precedes <paramref name="street"/> in the sort order.;</description>
        ///         </item>
        ///         <item>
        ///             <term>Zero</term>
        ///             <description>This instance occurs in the same position in the sort order as <paramref name="street"/>.</description>
        ///         </item>
        ///         <item>
        ///             <term>Greater than zero</term>
        ///             <description>This instance follows <paramref name="street"/> in the sort order.</description>
        ///         </item>
        ///     </list>
        /// </returns>
        /// <remarks>
        ///     <para>
        ///         The position of this instance in the sort order is
        ///         determined by its name first, then by type, prefix and postfix.
        ///     </para>
        ///     <para>
        ///         String.Compare is used for ordering.
        ///     </para>
        /// </remarks>
        public int CompareTo(Street street)
        {
            // The argument must not be null, because its members are read directly. string.Compare
            // is culture-sensitive, and Name decides first, so streets sort by base name before
            // type, prefix or postfix.
            var comparisonResult = string.Compare(Name, street.Name); 
            if (comparisonResult != 0) return comparisonResult;

            comparisonResult = string.Compare(Type, street.Type);
            if (comparisonResult != 0) return comparisonResult;

            comparisonResult = string.Compare(Prefix, street.Prefix);
            if (comparisonResult != 0) return comparisonResult;

            comparisonResult = string.Compare(Postfix, street.Postfix);
            if (comparisonResult != 0) return comparisonResult;
            return comparisonResult;
        }

        /// <summary>
        ///     Checks equality of the street to another one.
        /// </summary>
        /// <param name="street">is another street.</param>
        /// <returns><c>true</c> if the streets are equal.</returns>
        /// <remarks>
        ///     This does NOT order case-insensitively and therefore does NOT provide the 100 % equality behavior of a normal string. 
        /// </remarks>
        public bool Equals(Street street)
        {
            // The == operator on strings is ordinal and case-sensitive, so "main" and "Main" are
            // different streets here.
            return street != null && Name == street.Name && Type == street.Type && Prefix == street.Prefix && Postfix == street.Postfix;
        }

        /// <summary>
        ///     Checks whether this object is equal to <paramref name="otherStreet"/>.
        /// </summary>
        /// <param name="otherStreet">Another object that may or may not be a <see cref="Street"/>.</param>
        /// <returns><c>true</c> if the object is a street and meets the definition of <see cref="Object.Equals(object)"/>; otherwise false.</returns>
        public override bool Equals(object otherStreet)
        {
            var equalStreet = otherStreet as Street;
            // The as operator yields null both for a null argument and for a non-Street object,
            // and both return false.
            return equalStreet != null && Equals(equalStreet);
           
        }

        /// <summary>
        ///     Serves as a hash function for a particular type, suitable for use in hashing algorithms 
        ///     and data structures like a hash table.
        /// </summary>
        /// <returns>
        ///     A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        /// <remarks>
        ///     The <see cref="int"/> returned combines the hash codes of name, type, prefix and postfix by exclusive or.
        /// </remarks>
        public override int GetHashCode()
        {
            // Equal streets share all four strings, so they hash alike. Exclusive or ignores which
            // field a value sits in, so Name "A" with Type "B" hashes the same as Name "B" with
            // Type "A", and two identical fields cancel each other out.
            return Name.GetHashCode() ^ Type.GetHashCode() ^ Prefix.GetHashCode() ^ Postfix.GetHashCode();
        }
    }
}
