using System.Text;
using System;

namespace Fenrario.Base.Regional
{
    /// <summary>
    /// Represents a postal address, taken according to the Canadian Core Postal Conventions v3.2 standard.
    /// 
    /// Do not extend this class. If you really need a different type, create a new type that shares an interface with this.
    /// </summary>
    [Serializable]
    public class Address
    {
        /// <summary>
        /// Built through the protected constructor, so every property is empty rather than null.
        /// </summary>
        private static readonly Address _empty = new Address();

        public Address(Locality locality, string addressLine1 = null, string addressLine2 = null, string crossStreet = null)
        {
            // Null arguments become Locality.Empty and string.Empty so that Equals, GetHashCode
            // and ToString can use every property without null checks.
            Locality = locality ?? Locality.Empty;
            AddressLine1 = addressLine1 ?? string.Empty;
            AddressLine2 = addressLine2 ?? string.Empty;
            CrossStreet = crossStreet ?? string.Empty;
        }

        protected Address()
            : this(Locality.Empty)
        { }

        /// <summary>
        /// This is the primary address component of the mailing address on an envelope. Depending on municipal conventions, this element may also include a sub-address or a building identifier. 
        /// </summary>
        public string AddressLine1 { get; private set; }

        /// <summary>
        /// This often contains a "c/o" notation and/or the name of an individual or organization. For an individual it may contain the designation (like Mr., Mrs., Dr....). Additional examples include "ATTN" or "DEPT". 
        /// </summary>
        public string AddressLine2 { get; private set; }

        /// <summary>
        /// Where the address is defined based on an intersection of two streets, the cross-street is one of the two streets. Canada Post does not use this, but it is used in other jurisdictions.
        /// </summary>
        public string CrossStreet { get; private set; }

        /// <summary>
        /// This indicates the name of the municipality for Canadian locations. In this element Canada Post uses city names as recognized by Canada Post, which may not always be the official municipal name (for instance, where the city name is smaller than the municipality's name).
        /// </summary>
        public Locality Locality { get; private set; }

        /// <summary>
        /// A type-safe way to represent the nothingness around us.
        /// </summary>
        public static Address Empty { get { return _empty; } }

        /// <summary>
        /// Compares this to another instance of <see cref="Address"/>.
        /// </summary>
        /// <param name="obj">The object to compare against; will attempt to cast as an <see cref="Address"/></param>
        /// <returns>If <paramref name="obj"/> represents an <see cref="Address"/> with the same values as this, returns <c>true</c>.</returns>
        public override bool Equals(object obj)
        {
            Address address = obj as Address;
            // A null or non-Address object compares unequal.
            if (address == null) return false;
            return Equals(address);
        }

        /// <summary>
        /// Compares this to another <see cref="Address"/>
        /// </summary>
        /// <param name="address">The <see cref="Address"/> to compare against.</param>
        /// <returns><c>true</c> if all properties are equal; otherwise <c>false</c>.</returns>
        public bool Equals(Address address)
        {
            // Comparing against null gives false.
            if (ReferenceEquals(address, null)) return false;
            return Locality.Equals(address.Locality)
                && AddressLine1 == address.AddressLine1
                && AddressLine2 == address.AddressLine2
                && CrossStreet == address.CrossStreet;
        }

        /// <summary>
        /// Gets a service appropriate hash code.
        /// </summary>
        /// <returns>XORs the hash code of each string and the <see cref="Locality"/> together</returns>
        public override int GetHashCode()
        {
            // Every part is non-null because of the constructor's normalisation. Instances that
            // are equal under Equals therefore produce the same hash.
            return Locality.GetHashCode() ^ AddressLine1.GetHashCode() ^ AddressLine2.GetHashCode() ^ CrossStreet.GetHashCode();
        }

        /// <summary>
        /// Generates a multi-line string intended for labelling. Parts that are empty or whitespace
        /// are skipped, so the result may look a bit odd.
        /// </summary>
        /// <param name="twoLine">A boolean indicating if only a limited amount of space is available for printing</param>
        public string Format(bool twoLine)
        {
            StringBuilder displayAddress = new StringBuilder();

            AppendWithAppropriateSpace(ref displayAddress, AddressLine1);
            AppendWithAppropriateSpace(ref displayAddress, AddressLine2);
            // The line break goes only between the address lines and the locality. If both address
            // lines are blank, no break is added, so the result never starts with an empty line.
            if (twoLine && displayAddress.Length != 0) displayAddress.AppendLine();
            AppendWithAppropriateSpace(ref displayAddress, Locality.Format());

            return displayAddress.ToString();
        }

        /// <summary>
        /// Describes this <see cref="Address"/> instance.
        /// </summary>
        public override string ToString()
        {
            StringBuilder address = new StringBuilder();

            // Only exact empty strings are left out here, so whitespace-only values still appear,
            // unlike in Format. For example, AddressLine1 "12 Main St" gives "12 Main St, "
            // followed by the locality.
            if (AddressLine1 != string.Empty) address.Append(string.Format("{0}, ", AddressLine1));
            if (AddressLine2 != string.Empty) address.Append(string.Format("{0}, ", AddressLine2));
            if (CrossStreet != string.Empty) address.Append(string.Format("{0}, ", CrossStreet));

            // Uses the locality's ToString, not Locality.Format.
            address.Append(Locality);

            return address.ToString();
        }

        /// <summary>
        /// Null or whitespace-only values add nothing. A single space separator is added only when
        /// the builder already holds text, so the result never starts with a space.
        /// </summary>
        private void AppendWithAppropriateSpace(ref StringBuilder builder, string appendString)
        {
            if (!string.IsNullOrWhiteSpace(appendString))
            {
                if (builder.Length > 0)
                    builder.Append(" ");
                builder.Append(appendString);
            }
        }

    }
}
