using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Fenrario.Base.Regional
{
	/// <summary>
	/// Represents a location for a product on a level other then coordinates.
	/// Locality describes location with use of regional subjects: country, post code and administrative divisions' names.
	/// </summary>
	
	/// <remarks>
	/// Locality is an immutable value class.
	/// </remarks>
	[Serializable]
	public class Locality : IEquatable<Locality>
	{
		/// <summary>
		/// Never null after construction, and holds no null names. Equals, GetHashCode and ToString
		/// rely on both.
		/// </summary>
		private readonly string[] _adminDivisions;
		/// <summary>
		/// The three postal fields are kept together: when a code fails to parse, all three are
		/// cleared.
		/// </summary>
		private string _fullPostalCode;
		private string _basePostalCode;
		private string _detailPostalCode;

        
		#region Constructors

		public Locality(Country country, IEnumerable<string> adminDivisions = null, string postalCode = null)
		{
			// A null country becomes Country.Empty, so Country is never null and a code with no
			// rules is taken whole.
			Country = country ?? Country.Empty;

			_fullPostalCode = postalCode ?? string.Empty;

			_basePostalCode = string.Empty;
			_detailPostalCode = string.Empty;

			// Country must be set before this, since its rules do the split. A code the country
			// rejects is dropped entirely, not stored unsplit.
			if (Country.ParsePostalCode(_fullPostalCode, out _basePostalCode, out _detailPostalCode) == false)
			{
				_fullPostalCode = string.Empty;

				_basePostalCode = string.Empty;
				_detailPostalCode = string.Empty;
			}
            

			if (adminDivisions != null)
			{
				// Null names become empty strings. ToArray takes a snapshot, so later changes to
				// the caller's sequence do not reach this instance.
				this._adminDivisions = adminDivisions.Select(name => name ?? string.Empty).ToArray();
			}
			else
			{
				this._adminDivisions = new string[0];
			}
		}


		/// <summary>
		/// An unknown abbreviation yields null from FromISOAbbr, which the main constructor turns
		/// into Country.Empty.
		/// </summary>
		public Locality(string isoCountryAbbr, IEnumerable<string> adminDivisions = null, string postalCode = null)
			: this(Country.FromISOAbbr(isoCountryAbbr), adminDivisions, postalCode)
		{			
		}

		#endregion


        #region Parsing of postal codes

        /// <summary>
        /// Locality is immutable, so this is available for ORM, but should not be available for outside world
        /// </summary>
        protected Locality() : this(Country.Empty, null, null)
        {
            _fullPostalCode = string.Empty;

            _basePostalCode = string.Empty;
            _detailPostalCode = string.Empty;
        }


        #endregion


        #region Private methods

        /// <summary>
        /// Provides access to administrative division given the index.
        /// </summary>
        public string AdminDivisionAt(int index)
        {
            // Only the upper bound is checked, so a negative index throws
            // IndexOutOfRangeException. Past the end this returns null, while AdminDivisionCity
            // returns an empty string.
            if (index > _adminDivisions.Length - 1)
                return null;

            return _adminDivisions[index];
        }


        private bool ParsePostalCode(out string basePostalCode, out string detailPostalCode)
        {
            return Country.ParsePostalCode(PostalCode, out basePostalCode, out detailPostalCode);
        }


        #endregion


        #region Properties

        /// <summary>
		/// Country as specified by ISO.
		/// </summary>
		/// <remarks>
		/// Non-nullable value is guranteed in constructor.
		/// Since Locality is immutable, it's not going to be changed after construtor changed the value.
		/// </remarks>
		public Country Country { get; private set; }

		/// <summary>
		/// Returns the full postal code of the locality.
		/// </summary>
        public string PostalCode
        {
            get
            {
                return _fullPostalCode;
            }
            set
            {
                // Setting re-parses with the country rules; a rejected code clears full, base and
                // detail together.
                _fullPostalCode = value ?? string.Empty;
                if (ParsePostalCode(out _basePostalCode, out _detailPostalCode) == false)
                {
                    _fullPostalCode = string.Empty;

                    _basePostalCode = string.Empty;
                    _detailPostalCode = string.Empty;
                }
            }
        }
        /// <summary>
        /// Property is also used for deserialization.
        /// Can we avoid this?
        /// </summary>
        public string BasePostalCode
        {
            get
            {
                return _basePostalCode;
            }
            set
            {
                // Assigns only the base part. PostalCode and DetailPostalCode keep their values,
                // and null is stored as given.
                this._basePostalCode = value;
            }
        }

	    /// <summary>
	    /// Returns the detail part of a postal code, if it exists
	    /// </summary>
	    public string DetailPostalCode
	    {
	        get { return _detailPostalCode; }
	    }

		/// <summary>
		/// Name of the first administrative division, i.e. province/city/state.
		/// </summary>
		/// 
		/// <remarks>
		/// This is a convenient alias to administrative divisions list.
		/// </remarks>
		public string AdminDivision1
		{
			get { return AdminDivisionAt(0); }
		}


		/// <summary>
		/// Name of the second administrative division, i.e. area/county/city.
		/// </summary>
		/// 
		/// <remarks>
		/// This is a convenient alias to administrative divisions list.
		/// </remarks>
		public string AdminDivision2
		{
			get { return AdminDivisionAt(1); }
		}


		/// <summary>
		/// Name of the third administrative division.
		/// </summary>
		/// 
		/// <remarks>
		/// This is a convenient alias to administrative divisions list.
		/// </remarks>
		public string AdminDivision3
		{
			get { return AdminDivisionAt(2); }
		}


		/// <summary>
		/// Name of the fourth administrative division.
		/// </summary>
		/// 
		/// <remarks>
		/// This is a convenient alias to administrative divisions list.
		/// </remarks>
		public string AdminDivision4
		{
			get { return AdminDivisionAt(3); }
		}


		/// <summary>
		/// Name of the fifth administrative division.
		/// </summary>
		/// 
		/// <remarks>
		/// This is a convenient alias to administrative divisions list.
		/// </remarks>
		public string AdminDivision5
		{
			get { return AdminDivisionAt(4); }
		}


		/// <summary>
		/// Griven access to the list of administrative divisions.
		/// </summary>
		public IEnumerable<string> AdminDivisions
		{
			get { return _adminDivisions; }
		}


		/// <summary>
		/// Administrative divisions count
		/// </summary>
		public int AdminDivisionCount
		{
			get { return _adminDivisions.Length; }
		}

		/// <summary>
		/// The most comonly used non-index administrative division: city
		/// </summary>
		public string AdminDivisionCity
		{
			get
			{
				int adminDivisionCityIndex = Country.AdminDivisionCityIndex;

				// Covers Country.Empty (index -1) and short lists. For example, USA uses index 2,
				// so with two divisions this returns an empty string.
				if ((adminDivisionCityIndex >= 0) && 
					(adminDivisionCityIndex < _adminDivisions.GetLength(0)))
				{
					return _adminDivisions[Country.AdminDivisionCityIndex];
				}
				else
				{
					return string.Empty;
				}
			}
		}


        #endregion


        #region Object equality members

        /// <summary>
		/// Empty Locality  singleton is available even if configuration is not loaded
		/// </summary>
		/// <remarks>
		/// Do we realy need this?
		/// </remarks>
		public static Locality Empty
		{
			get { return _empty; }
		}


		/// <summary>
		/// Locality is a value class.
		/// </summary>
		public bool Equals(Locality locality)
		{
			// Full comparison: the detail postal code counts.
			return Equals(locality, false);
		}


		/// <summary>
		/// Locality is a value class.
		/// </summary>
		public bool Equals(Locality locality, bool ignoreDetailPostalCode)
		{
			if (ReferenceEquals(this, locality))
			{
				return true;
			}

			if (locality == null)
			{
				return false;
			}

			// Countries match by abbreviation only.
			if (Country.Equals(locality.Country) == false)
			{
				return false;
			}

			// In this mode two localities with the same base code but different details are equal.
			if (ignoreDetailPostalCode == true)
			{
				if (BasePostalCode != locality.BasePostalCode)
				{
					return false;
				}
			}
			else
			{
				if (PostalCode != locality.PostalCode)
				{
					return false;
				}
			}

			// Admin divisions names:
			if (_adminDivisions.Length != locality._adminDivisions.Length)
			{
				return false;
			}

			for (int i = 0; i < _adminDivisions.Length; i++)
			{
				if (_adminDivisions[i] != locality._adminDivisions[i])
				{
					return false;
				}
			}

			return true;
		}
        

        public bool Equals(object otherLocality, bool ignoreDetailPostalCode)
        {		
            // The ignoring path needs its own type check because Equals(Locality, bool) takes a
            // typed argument.
            if (ignoreDetailPostalCode)
            {
                var loc = otherLocality as Locality;
                if (loc == null)
                    return false;
				return Equals(loc, true);
            }
            else
            {
                return Equals(otherLocality);
            }
        }


        /// <summary>
        /// Locality is a value class.
        /// </summary>
        public override bool Equals(object otherLocality)
		{		

			var loc = otherLocality as Locality;
			if (loc == null)
				return false;

			return Equals(loc, false);
		}


		/// <summary>
		/// Some simple function to calculate hash code
		/// </summary>
		/// <output>
		/// Returns hash code for the locality
		/// </output>
		public int GetHashCode(bool ignoreDetailPostalCode)
		{
			if (ignoreDetailPostalCode)
			{
				// Country:
				int result = Country.GetHashCode() ^ BasePostalCode.GetHashCode();

				// Admin divisions names:
				result ^= _adminDivisions.Length.GetHashCode();
				// XOR is order-insensitive, and two identical names cancel out. This only affects
				// hash spread, never equality.
				foreach (string adminDivisionName in AdminDivisions)
				{
					result ^= adminDivisionName.GetHashCode();
				}
				return result;
			}
			return GetHashCode();
		}


		/// <summary>
		/// Some simple function to calculate hash code
		/// </summary>
		/// <output>
		/// Returns hash code for the locality
		/// </output>
		public override int GetHashCode()
		{
			// Country:
			int result = Country.GetHashCode() ^ PostalCode.GetHashCode();

			// Admin divisions names:
			result ^= _adminDivisions.Length.GetHashCode();
			foreach (string adminDivisionName in AdminDivisions)
			{
				result ^= adminDivisionName.GetHashCode();
			}
			return result;
		}

		#endregion
        #region Logger

        private static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(Locality));

        #endregion

		/// <summary>
		/// Locality is basicly an immutable value (like in functional programming: immutable data structures)
		/// </summary>
		private static readonly Locality _empty = new Locality();
    		

		#region ToString override

		/// <summary>
		/// Standard override of the default ToString behaviour.
		/// Makes debugging and human reading of the structure much easier.
		/// </summary>
		public override string ToString()
		{
            _logger.Debug("adminDivisions");
            if (_adminDivisions==null) {
                _logger.Debug("_adminDivisions == null");
            }
			// Only an initial capacity; StringBuilder grows as needed, so a low estimate costs
			// reallocations, not correctness.
			var sb = new StringBuilder(2 * _adminDivisions.Length + 3); // Estimate maximal size

			// One length of administrative divisions
			for (int i = _adminDivisions.Length - 1; i >= 0; i--)
			{
				// Divisions are written last to first and empty ones are skipped. Divisions {"S",
				// "C"} with country DEU print "C, S, DEU" and then the postal parts.
				if (!string.IsNullOrEmpty(_adminDivisions[i]))
				{
					if (sb.Length > 0)
					{
						sb.Append(", ");
					}
					sb.Append(_adminDivisions[i]);
				}
			}
            _logger.Debug("Country");
            if (Country == null) {
                _logger.Debug("Country == null");
            }
            if (Country.ISO3Abbr == null) {
                _logger.Debug("Country.ISO3Abbr == null");
            }
			// The country is separated by a comma, the base and detail postal parts by single
			// spaces.
			if (Country.ISO3Abbr != string.Empty)
			{
				if (sb.Length > 0)
				{
					sb.Append(", ");
				}
				sb.Append(Country.ISO3Abbr);
			}            
            _logger.Debug("PostalCode");
            if (BasePostalCode == null) {
                _logger.Debug("BasePostalCode == null");
            }
			if (BasePostalCode != string.Empty)
			{
				if (sb.Length > 0)
				{
					sb.Append(" ");
				}
				sb.Append(BasePostalCode);
			}
            if (DetailPostalCode == null) {
                _logger.Debug("DetailPostalCode == null");
            }
			if (DetailPostalCode != string.Empty)
			{
				if (sb.Length > 0)
				{
					sb.Append(" ");
				}
				sb.Append(DetailPostalCode);
			}

			return sb.ToString();
		}

		#endregion


        #region Formatting

        /// <summary>
        /// Full locality data formating functions are only for completeness.
        /// Otherwise it seems odd for the central name manager to know the particular
        /// country rules.
        /// </summary>
        public string Format()
        {
            var builder = new StringBuilder();
            // Any abbreviation not listed, including USA and the empty country, falls to the
            // general format.
            switch(Country.ISO3Abbr)
            {
                case "BRA":
                    FormatBRALocality(ref builder);
                    break;

                case "CAN":
                    FormatCANLocality(ref builder);
                    break;

                case "ESP":
                    FormatESPLocality(ref builder);
                    break;

                case "GBR":
                    FormatGBRLocality(ref builder);
                    break;

                case "ITA":
                    FormatITALocality(ref builder);
                    break;

                case "DEU":
                case "FRA":
                case "PRT":
                    FormatEuropeanLocalityGeneral(ref builder);
                    break;

                case "ARG":
                case "BOL":
                case "CHL":
                case "COL":
                case "ECU":
                case "MEX":
                case "PER":
                case "PRY":
                case "URY":
                case "VEN":
                    FormatLatinAmericanLocalityGeneral(ref builder);
                    break;
                default:
                    FormatLocalityGeneral(ref builder);
                    break;
            }
            return builder.ToString();
        }

        private void AppendWithAppropriateSpace(ref StringBuilder builder,
            string appendString)
        {
            // Blank or whitespace-only values are skipped entirely. A space is added only between
            // values, never at the start.
            if (!string.IsNullOrWhiteSpace(appendString)) 
            {
                if (builder.Length > 0) {
                    builder.Append(" ");
                }
                builder.Append(appendString);
            }
        }

        /// <summary>
        /// General order: city, first division, postal code.
        /// </summary>
        private void FormatLocalityGeneral(ref StringBuilder builder)
        {
            this.AppendWithAppropriateSpace(ref builder, AdminDivisionCity);
            this.AppendWithAppropriateSpace(ref builder, AdminDivision1);
            this.AppendWithAppropriateSpace(ref builder, PostalCode);
        }

        private void FormatEuropeanLocalityGeneral(ref StringBuilder builder)
        {
            this.AppendWithAppropriateSpace(ref builder, PostalCode);
            this.AppendWithAppropriateSpace(ref builder, AdminDivisionCity);
            this.AppendWithAppropriateSpace(ref builder, AdminDivision1);
        }

        private void FormatLatinAmericanLocalityGeneral(ref StringBuilder builder)
        {
            this.AppendWithAppropriateSpace(ref builder, PostalCode);
            this.AppendWithAppropriateSpace(ref builder, AdminDivisionCity);
            if (!string.IsNullOrWhiteSpace(AdminDivision1))
            {
                // The comma attaches to the city with no space, and the helper adds a space after
                // it: "P City, State".
                builder.Append(",");
                this.AppendWithAppropriateSpace(ref builder, AdminDivision1);
            }
        }

        private void FormatCANLocality(ref StringBuilder builder)
        {
            // Canada prints divisions 3, 2, 1 by position and does not use AdminDivisionCity.
            this.AppendWithAppropriateSpace(ref builder, AdminDivision3);
            this.AppendWithAppropriateSpace(ref builder, AdminDivision2);
            this.AppendWithAppropriateSpace(ref builder, AdminDivision1);
            this.AppendWithAppropriateSpace(ref builder, PostalCode);
        }

        private void FormatESPLocality(ref StringBuilder builder)
        {
            this.AppendWithAppropriateSpace(ref builder, PostalCode);
            this.AppendWithAppropriateSpace(ref builder, AdminDivisionCity);
            if(!string.IsNullOrWhiteSpace(AdminDivision1))
            {
                // The bracket goes through the helper to get its leading space; the name is
                // appended directly so none follows: "P City (State)".
                AppendWithAppropriateSpace(ref builder, "(");
                builder.Append(AdminDivision1);
                builder.Append(")");
            }
        }

        private void FormatGBRLocality(ref StringBuilder builder)
        {
            this.AppendWithAppropriateSpace(ref builder, AdminDivisionCity);
            this.AppendWithAppropriateSpace(ref builder, PostalCode);
            this.AppendWithAppropriateSpace(ref builder, AdminDivision1);
        }

        private void FormatITALocality(ref StringBuilder builder)
        {
            this.AppendWithAppropriateSpace(ref builder, PostalCode);
            this.AppendWithAppropriateSpace(ref builder, AdminDivisionCity);
            this.AppendWithAppropriateSpace(ref builder, AdminDivision1);
        }

        private void FormatBRALocality(ref StringBuilder builder)
        {
            this.AppendWithAppropriateSpace(ref builder, PostalCode);
            this.AppendWithAppropriateSpace(ref builder, AdminDivisionCity);
            if (!string.IsNullOrWhiteSpace(AdminDivision1))
            {
                // The dash goes through the helper, so it is spaced on both sides: "P City -
                // State".
                AppendWithAppropriateSpace(ref builder, "-");
                this.AppendWithAppropriateSpace(ref builder, AdminDivision1);
            }
        }



        #endregion

    }
}
