using System;
using System.Collections.Generic;
using System.Linq;

namespace Fenrario.Base.Regional
{
	/// <summary>
	/// Represents a country as specified by ISO, with the rules of its postal codes and administrative divisions.
	/// </summary>
	/// <remarks>
	/// Country is an immutable value class.
	/// </remarks>
	[Serializable]
	public class Country : IEquatable<Country>
	{
		/// <summary>
		/// Null means the country has no postal code rules; ParsePostalCode then accepts any code
		/// whole.
		/// </summary>
		private readonly IPostalCodeInfo _postalCodeInfo;

		private Country(string iso3Abbr, int adminDivisionCityIndex, IPostalCodeInfo postalCodeInfo)
		{
			ISO3Abbr = iso3Abbr;
			AdminDivisionCityIndex = adminDivisionCityIndex;
			_postalCodeInfo = postalCodeInfo;
		}

		/// <summary>
		/// ISO 3166 three letter abbreviation of the country.
		/// </summary>
		public string ISO3Abbr { get; private set; }

		/// <summary>
		/// Index of the administrative division that names the city: the divisions run state, county, city.
		/// </summary>
		public int AdminDivisionCityIndex { get; private set; }

		/// <summary>
		/// Splits a postal code into its base and detail parts by the rules of the country.
		/// A country without postal code rules takes the whole code as the base postal code.
		/// </summary>
		public bool ParsePostalCode(string fullPostalCode, out string basePostalCode, out string detailPostalCode)
		{
			// Without rules, parsing always succeeds: the whole input becomes the base and the
			// detail is empty. BOL and Empty take this path.
			if (_postalCodeInfo == null)
			{
				basePostalCode = fullPostalCode;
				detailPostalCode = string.Empty;
				return true;
			}

			return _postalCodeInfo.TryParsePostalCode(fullPostalCode, out basePostalCode, out detailPostalCode);
		}

		#region List of countries

		/// <summary>
		/// Empty Country singleton is available even if configuration is not loaded
		/// </summary>
		public static Country Empty { get { return _empty; } }
		/// <summary>
		/// City index -1 makes Locality.AdminDivisionCity return an empty string for a locality
		/// with no country.
		/// </summary>
		private static readonly Country _empty = new Country(string.Empty, -1, null);

		public static Country USA { get { return _usa; } }
		/// <summary>
		/// Declared before _countries because static fields initialize in textual order. Placed
		/// after it, the array would hold null here and the dictionary build would throw.
		/// </summary>
		private static readonly Country _usa = new Country("USA", 2, new FixedBaseFixedDetailPostalCodeInfo(5, 4, false, 5));

		/// <summary>
		/// Abbreviations must be unique and upper case. ToDictionary throws on a duplicate key,
		/// which fails the whole type initializer.
		/// </summary>
		private static readonly Country[] _countries = new Country[]
		{
			_empty,
			_usa,
			new Country("CAN", 2, new VariableBaseFixedDetailPostalCodeInfo(3, 3, 3, false, 3)),
			new Country("MEX", 2, new FixedBaseFixedDetailPostalCodeInfo(5, 0, false, 5)),
			new Country("GBR", 2, new VariableBaseFixedDetailPostalCodeInfo(2, 4, 3, false, 2)),
			new Country("DEU", 2, new FixedBaseFixedDetailPostalCodeInfo(5, 0, false, 5)),
			new Country("FRA", 2, new FixedBaseFixedDetailPostalCodeInfo(5, 0, false, 5)),
			new Country("ESP", 2, new FixedBaseFixedDetailPostalCodeInfo(5, 0, false, 5)),
			new Country("ITA", 2, new FixedBaseFixedDetailPostalCodeInfo(5, 0, false, 5)),
			new Country("PRT", 2, new FixedBaseFixedDetailPostalCodeInfo(4, 3, false, 4)),
			new Country("BRA", 2, new FixedBaseFixedDetailPostalCodeInfo(5, 3, false, 5)),
			new Country("ARG", 2, new VariableBaseFixedDetailPostalCodeInfo(4, 8, 0, false, 4)),
			new Country("BOL", 2, null),
			new Country("CHL", 2, new FixedBaseFixedDetailPostalCodeInfo(7, 0, false, 7)),
			new Country("COL", 2, new FixedBaseFixedDetailPostalCodeInfo(6, 0, false, 6)),
			new Country("ECU", 2, new FixedBaseFixedDetailPostalCodeInfo(6, 0, false, 6)),
			new Country("PER", 2, new FixedBaseFixedDetailPostalCodeInfo(5, 0, false, 5)),
			new Country("PRY", 2, new FixedBaseFixedDetailPostalCodeInfo(4, 0, false, 4)),
			new Country("URY", 2, new FixedBaseFixedDetailPostalCodeInfo(5, 0, false, 5)),
			new Country("VEN", 2, new FixedBaseFixedDetailPostalCodeInfo(4, 0, false, 4))
		};

		/// <summary>
		/// Must stay below _countries for the same initialization-order reason.
		/// </summary>
		private static readonly Dictionary<string, Country> _iso3AbbrToCountry = _countries.ToDictionary(country => country.ISO3Abbr);

		/// <summary>
		/// Given an ISO 3166 three letter abbreviation, returns the country, or null if the abbreviation is not known.
		/// </summary>
		public static Country FromISOAbbr(string isoAbbr)
		{
			Country country = null;
			// Input is upper-cased before lookup, so "usa" finds USA. An unknown abbreviation
			// returns null, not Empty.
			_iso3AbbrToCountry.TryGetValue((isoAbbr ?? string.Empty).ToUpper(), out country);
			return country;
		}

		#endregion

		#region Object equality members

		/// <summary>
		/// Country is a value class.
		/// </summary>
		public bool Equals(Country other)
		{
			// Identity is the abbreviation alone; postal rules and city index are not compared.
			return other != null && ISO3Abbr == other.ISO3Abbr;
		}

		public override bool Equals(object obj)
		{
			return Equals(obj as Country);
		}

		public override int GetHashCode()
		{
			// Hashes the same field Equals compares, so equal countries hash alike.
			return ISO3Abbr.GetHashCode();
		}

		#endregion

		public override string ToString()
		{
			return ISO3Abbr;
		}
	}
}
