using System;
using System.Text;


namespace Fenrario.Base.Regional
{
	/// <summary>
	/// Represents a landmark/facility with name and address
	/// </summary>
	[Serializable]
	public class NamedPlace
	{
		/// <summary>
		/// Nulls become an empty name and Address.Empty, so Equals, GetHashCode and ToString need
		/// no null checks.
		/// </summary>
		public NamedPlace(Address placeAddress, string placeName = null)
		{
			PlaceName = placeName ?? string.Empty;
			PlaceAddress = placeAddress ?? Address.Empty;
		}

		protected NamedPlace() :
			this(Address.Empty)
		{
		}

		/// <summary>
		/// Name of the landmark/facility
		/// </summary>
		public string PlaceName { get; private set; }

		/// <summary>
		/// Facilities' address
		/// </summary>
		/// <remarks>
		/// Non-nullable value is guranteed in constructor.
		/// Since NamedPlace is immutable, it's not going to be changed after construtor changed the value.
		/// </remarks>
		public Address PlaceAddress { get; private set; }
		
		/// <summary>
		/// Empty NamedPlace as singleton is available even if configuration is not loaded
		/// </summary>
		/// <remarks>
		/// Do we realy need this?
		/// </remarks>
		public static NamedPlace Empty
		{
			get { return _empty; }
		}
		/// <summary>
		/// Built through the protected constructor, which chains to the public one with
		/// Address.Empty.
		/// </summary>
		private static readonly NamedPlace _empty = new NamedPlace();

        public override bool Equals(object obj)
        {
            var def = obj as NamedPlace;
            if (def == null)
                return false;
            return this.Equals(def);
        }

        public bool Equals(NamedPlace namedPlace)
        {
            // Names compare ordinally; addresses compare by Address.Equals.
            return (namedPlace != null) && ((this.PlaceName == namedPlace.PlaceName) && (this.PlaceAddress.Equals(namedPlace.PlaceAddress)));
        }

        public override int GetHashCode()
        {
            // Uses the same two fields as Equals, so equal places hash alike.
            return PlaceName.GetHashCode() ^ PlaceAddress.GetHashCode();
        }

        public override string ToString()
        {
            var builder = new StringBuilder();
            if (PlaceName != string.Empty)
            {
                // The name is followed by ", " as the separator from the address.
                builder.Append(string.Format("{0}, ", PlaceName));
            }
            if (PlaceAddress != Address.Empty)
            {
                builder.Append(string.Format("{0}", PlaceAddress.ToString()));
            }
            return builder.ToString();
        }

	}
}
