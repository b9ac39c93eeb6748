/*
 * Defines a closed set of phonetic languages as static instances, each pairing a three-letter
 * phonetic code and a display name with the Language it belongs to, plus an Empty instance with
 * blank values. Static field initializers build the instances first, then the All array in a fixed
 * order, then a code-keyed dictionary from that array, which FromCode consults after upper-casing
 * its argument. Equality, hashing, ordering and ToString rest on Code alone. Constructors are
 * private, so callers reach the predefined instances only through the static properties, All and
 * FromCode.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace Fenrario.Base.Regional
{
	/// <summary>
	/// Represents a phonetic lanuage used for pronouncing names.
	/// </summary>

	/// <remarks>
	/// PhoneticLanguage is an immutable value class.
	/// </remarks>
	[Serializable]
	public class PhoneticLanguage : IComparable<PhoneticLanguage>, IEquatable<PhoneticLanguage>
	{
		/// <summary>
		/// Builds one predefined entry. The language code is resolved through Language.FromCode
		/// rather than kept as text, and several entries, such as the Spanish variants, all pass
		/// the same "SPA".
		/// </summary>
		private PhoneticLanguage(string code, string name, string languageCode)
		{
			Code = code;
			Name = name;
			// The property shares its name with its type, and C# lets Language.FromCode here bind
			// to the type's static method rather than to the property being set.
			Language = Language.FromCode(languageCode);
		}


		/// <summary>
		/// PhoneticLanguage is basicly an immutable value (like in functional programming: immutable data structures)
		/// </summary>
		private static readonly PhoneticLanguage _empty = new PhoneticLanguage();
		/// <summary>
		/// Creates the blank instance held by _empty. Its empty Code also becomes a key in the
		/// lookup dictionary, so FromCode("") returns Empty.
		/// </summary>
		private PhoneticLanguage()
		{
			Code = String.Empty;

			Name = String.Empty;

			Language = Language.Empty;
		}

		/// <summary>
		/// Unique three-letter key. Equality, hash code, ordering, ToString and the FromCode lookup
		/// all use it.
		/// </summary>
		public string Code
		{
			get;
			private set;
		}

		public string Name
		{
			get;
			private set;
		}

		/// <summary>
		/// The general language that this phonetic variant belongs to. It plays no part in equality
		/// or ordering.
		/// </summary>
		public Language Language
		{
			get;
			private set;
		}

		/// <summary>
		/// Empty phonetic language singleton is available even if configuration is not loaded
		/// </summary>
		public static PhoneticLanguage Empty
		{
			get { return _empty; }
		}


		/// <summary>
		/// List of phonetic languages
		/// </summary>
		public static PhoneticLanguage[] All
		{
			// Returns the backing array itself, not a copy: Empty first, then every named instance
			// in the order listed in _phoneticLanguages. All callers share this one array.
			get { return _phoneticLanguages; }
		}


		/// <summary>
		/// Each predefined language is a static readonly field exposed by a getter. The first
		/// argument is the phonetic code, the second the display name and the third the code passed
		/// to Language.FromCode.
		/// </summary>
		private static readonly PhoneticLanguage _altiplanoSpanish = new PhoneticLanguage("APS", "Altiplano Spanish", "SPA");
		public static PhoneticLanguage AltiplanoSpanish
		{
			get { return _altiplanoSpanish; }
		}


		private static readonly PhoneticLanguage _argentineSpanish = new PhoneticLanguage("ARS", "Argentine Spanish", "SPA");
		public static PhoneticLanguage ArgentineSpanish
		{
			get { return _argentineSpanish; }
		}


		private static readonly PhoneticLanguage _australianEnglish = new PhoneticLanguage("AUE", "Australian English", "ENG");
		public static PhoneticLanguage AustralianEnglish
		{
			get { return _australianEnglish; }
		}


		private static readonly PhoneticLanguage _basque = new PhoneticLanguage("BAQ", "Basque", "BAQ");
		public static PhoneticLanguage Basque
		{
			get { return _basque; }
		}


		private static readonly PhoneticLanguage _belgianFrench = new PhoneticLanguage("BFR", "Belgian French", "FRE");
		public static PhoneticLanguage BelgianFrench
		{
			get { return _belgianFrench; }
		}


		private static readonly PhoneticLanguage _belgianGerman = new PhoneticLanguage("BGR", "Belgian German", "GER");
		public static PhoneticLanguage BelgianGerman
		{
			get { return _belgianGerman; }
		}


		/// <summary>
		/// The phonetic code "BRA" differs from its language code "POR", so FromCode("BRA") returns
		/// this instance, while Portuguese is found under "POR".
		/// </summary>
		private static readonly PhoneticLanguage _brazilianPortuguese = new PhoneticLanguage("BRA", "Brazilian Portuguese", "POR");
		public static PhoneticLanguage BrazilianPortuguese
		{
			get { return _brazilianPortuguese; }
		}


		private static readonly PhoneticLanguage _bulgarian = new PhoneticLanguage("BUL", "Bulgarian", "BUL");
		public static PhoneticLanguage Bulgarian
		{
			get { return _bulgarian; }
		}


		private static readonly PhoneticLanguage _catalan = new PhoneticLanguage("CAT", "Catalan", "CAT");
		public static PhoneticLanguage Catalan
		{
			get { return _catalan; }
		}


		private static readonly PhoneticLanguage _canadianFrench = new PhoneticLanguage("CFR", "Canadian French", "FRE");
		public static PhoneticLanguage CanadianFrench
		{
			get { return _canadianFrench; }
		}


		private static readonly PhoneticLanguage _chileanSpanish = new PhoneticLanguage("CLS", "Chilean Spanish", "SPA");
		public static PhoneticLanguage ChileanSpanish
		{
			get { return _chileanSpanish; }
		}


		/// <summary>
		/// Listed among the C names but keyed "SCR", so under CompareTo it sorts after "SAE" and
		/// before "SEN".
		/// </summary>
		private static readonly PhoneticLanguage _croatian = new PhoneticLanguage("SCR", "Croatian", "SCR");
		public static PhoneticLanguage Croatian
		{
			get { return _croatian; }
		}


		private static readonly PhoneticLanguage _czech = new PhoneticLanguage("CZE", "Czech", "CZE");
		public static PhoneticLanguage Czech
		{
			get { return _czech; }
		}


		private static readonly PhoneticLanguage _danish = new PhoneticLanguage("DAN", "Danish", "DAN");
		public static PhoneticLanguage Danish
		{
			get { return _danish; }
		}


		private static readonly PhoneticLanguage _dutch = new PhoneticLanguage("DUT", "Dutch", "DUT");
		public static PhoneticLanguage Dutch
		{
			get { return _dutch; }
		}

		/// <summary>
		/// The phonetic code "ENG" is also the language code passed by many English variants. Only
		/// this instance is returned by FromCode("ENG"); the others are reached by their own codes,
		/// such as "UKE".
		/// </summary>
		private static readonly PhoneticLanguage _usEnglish = new PhoneticLanguage("ENG", "US English", "ENG");
		public static PhoneticLanguage USEnglish
		{
			get { return _usEnglish; }
		}


		private static readonly PhoneticLanguage _finnish = new PhoneticLanguage("FIN", "Finnish", "FIN");
		public static PhoneticLanguage Finnish
		{
			get { return _finnish; }
		}


		/// <summary>
		/// Flemish has its own phonetic code but resolves to the Dutch language code, as Dutch
		/// itself does.
		/// </summary>
		private static readonly PhoneticLanguage _flemish = new PhoneticLanguage("FLM", "Flemish", "DUT");
		public static PhoneticLanguage Flemish
		{
			get { return _flemish; }
		}


		private static readonly PhoneticLanguage _french = new PhoneticLanguage("FRE", "French", "FRE");
		public static PhoneticLanguage French
		{
			get { return _french; }
		}

		private static readonly PhoneticLanguage _finlandSwedish = new PhoneticLanguage("FSW", "Finland Swedish", "SWE");
		public static PhoneticLanguage FinlandSwedish
		{
			get { return _finlandSwedish; }
		}


		private static readonly PhoneticLanguage _granColumbiaSpanish = new PhoneticLanguage("GCS", "Gran Columbia Spanish", "SPA");
		public static PhoneticLanguage GranColumbiaSpanish
		{
			get { return _granColumbiaSpanish; }
		}


		private static readonly PhoneticLanguage _german = new PhoneticLanguage("GER", "German", "GER");
		public static PhoneticLanguage German
		{
			get { return _german; }
		}


		private static readonly PhoneticLanguage _gulfArabic = new PhoneticLanguage("GFA", "Gulf Arabic", "ARA");
		public static PhoneticLanguage GulfArabic
		{
			get { return _gulfArabic; }
		}


		private static readonly PhoneticLanguage _gujaratiEnglish = new PhoneticLanguage("GJE", "Gujarati English", "ENG");
		public static PhoneticLanguage GujaratiEnglish
		{
			get { return _gujaratiEnglish; }
		}


		private static readonly PhoneticLanguage _galician = new PhoneticLanguage("GLG", "Galician", "GLG");
		public static PhoneticLanguage Galician
		{
			get { return _galician; }
		}


		private static readonly PhoneticLanguage _greek = new PhoneticLanguage("GRE", "Greek", "GRE");
		public static PhoneticLanguage Greek
		{
			get { return _greek; }
		}


		private static readonly PhoneticLanguage _hebrew = new PhoneticLanguage("HEB", "Hebrew", "HEB");
		public static PhoneticLanguage Hebrew
		{
			get { return _hebrew; }
		}


		private static readonly PhoneticLanguage _hungarian = new PhoneticLanguage("HUN", "Hungarian", "HUN");
		public static PhoneticLanguage Hungarian
		{
			get { return _hungarian; }
		}


		private static readonly PhoneticLanguage _indianEnglish = new PhoneticLanguage("IDE", "Indian English", "ENG");
		public static PhoneticLanguage IndianEnglish
		{
			get { return _indianEnglish; }
		}

		private static readonly PhoneticLanguage _bahasaIndonesia = new PhoneticLanguage("IND", "Bahasa Indonesia", "IND");
		public static PhoneticLanguage BahasaIndonesia
		{
			get { return _bahasaIndonesia; }
		}

		private static readonly PhoneticLanguage _irishEnglish = new PhoneticLanguage("IRE", "Irish English", "ENG");
		public static PhoneticLanguage IrishEnglish
		{
			get { return _irishEnglish; }
		}


		private static readonly PhoneticLanguage _italian = new PhoneticLanguage("ITA", "Italian", "ITA");
		public static PhoneticLanguage Italian
		{
			get { return _italian; }
		}


		private static readonly PhoneticLanguage _korean = new PhoneticLanguage("KOR", "Korean", "KOR");
		public static PhoneticLanguage Korean
		{
			get { return _korean; }
		}


		private static readonly PhoneticLanguage _luxembourgFrench = new PhoneticLanguage("LFR", "Luxembourg French", "FRE");
		public static PhoneticLanguage LuxembourgFrench
		{
			get { return _luxembourgFrench; }
		}


		private static readonly PhoneticLanguage _luxembourgGerman = new PhoneticLanguage("LGR", "Luxembourg German", "GER");
		public static PhoneticLanguage LuxembourgGerman
		{
			get { return _luxembourgGerman; }
		}


		private static readonly PhoneticLanguage _liechtensteinGerman = new PhoneticLanguage("LIE", "Liechtenstein German", "GER");
		public static PhoneticLanguage LiechtensteinGerman
		{
			get { return _liechtensteinGerman; }
		}


		private static readonly PhoneticLanguage _bahasaMalaysia = new PhoneticLanguage("MAY", "Bahasa Malaysia", "MAY");
		public static PhoneticLanguage BahasaMalaysia
		{
			get { return _bahasaMalaysia; }
		}


		private static readonly PhoneticLanguage _northAmericanSpanish = new PhoneticLanguage("NAS", "North American Spanish", "SPA");
		public static PhoneticLanguage NorthAmericanSpanish
		{
			get { return _northAmericanSpanish; }
		}


		private static readonly PhoneticLanguage _norwegian = new PhoneticLanguage("NOR", "Norwegian", "NOR");
		public static PhoneticLanguage Norwegian
		{
			get { return _norwegian; }
		}


		private static readonly PhoneticLanguage _newZealandEnglish = new PhoneticLanguage("NZE", "New Zealand English", "ENG");
		public static PhoneticLanguage NewZealandEnglish
		{
			get { return _newZealandEnglish; }
		}


		private static readonly PhoneticLanguage _polish = new PhoneticLanguage("POL", "Polish", "POL");
		public static PhoneticLanguage Polish
		{
			get { return _polish; }
		}


		private static readonly PhoneticLanguage _portuguese = new PhoneticLanguage("POR", "Portuguese", "POR");
		public static PhoneticLanguage Portuguese
		{
			get { return _portuguese; }
		}


		private static readonly PhoneticLanguage _romanian = new PhoneticLanguage("RUM", "Romanian", "RUM");
		public static PhoneticLanguage Romanian
		{
			get { return _romanian; }
		}


		private static readonly PhoneticLanguage _russian = new PhoneticLanguage("RUS", "Russian", "RUS");
		public static PhoneticLanguage Russian
		{
			get { return _russian; }
		}


		private static readonly PhoneticLanguage _southAfricanEnglish = new PhoneticLanguage("SAE", "South African English", "ENG");
		public static PhoneticLanguage SouthAfricanEnglish
		{
			get { return _southAfricanEnglish; }
		}


		private static readonly PhoneticLanguage _singaporeEnglish = new PhoneticLanguage("SEN", "Singapore English", "ENG");
		public static PhoneticLanguage SingaporeEnglish
		{
			get { return _singaporeEnglish; }
		}


		private static readonly PhoneticLanguage _swissFrench = new PhoneticLanguage("SFR", "Swiss French", "FRE");
		public static PhoneticLanguage SwissFrench
		{
			get { return _swissFrench; }
		}


		private static readonly PhoneticLanguage _swissGerman = new PhoneticLanguage("SGR", "Swiss German", "GER");
		public static PhoneticLanguage SwissGerman
		{
			get { return _swissGerman; }
		}


		private static readonly PhoneticLanguage _swissItalian = new PhoneticLanguage("SIT", "Swiss Italian", "ITA");
		public static PhoneticLanguage SwissItalian
		{
			get { return _swissItalian; }
		}


		private static readonly PhoneticLanguage _slovak = new PhoneticLanguage("SLO", "Slovak", "SLO");
		public static PhoneticLanguage Slovak
		{
			get { return _slovak; }
		}


		/// <summary>
		/// Spanish keeps "SPA" as its phonetic code. The regional Spanish variants share its
		/// language code but not its Code, so they are not equal to it.
		/// </summary>
		private static readonly PhoneticLanguage _spanish = new PhoneticLanguage("SPA", "Spanish", "SPA");
		public static PhoneticLanguage Spanish
		{
			get { return _spanish; }
		}


		private static readonly PhoneticLanguage _swedish = new PhoneticLanguage("SWE", "Swedish", "SWE");
		public static PhoneticLanguage Swedish
		{
			get { return _swedish; }
		}


		private static readonly PhoneticLanguage _thai = new PhoneticLanguage("THA", "Thai", "THA");
		public static PhoneticLanguage Thai
		{
			get { return _thai; }
		}


		private static readonly PhoneticLanguage _thaiEnglish = new PhoneticLanguage("THE", "Thai English", "ENG");
		public static PhoneticLanguage ThaiEnglish
		{
			get { return _thaiEnglish; }
		}


		private static readonly PhoneticLanguage _tamilEnglish = new PhoneticLanguage("TME", "Tamil English", "ENG");
		public static PhoneticLanguage TamilEnglish
		{
			get { return _tamilEnglish; }
		}


		private static readonly PhoneticLanguage _turkish = new PhoneticLanguage("TUR", "Turkish", "TUR");
		public static PhoneticLanguage Turkish
		{
			get { return _turkish; }
		}


		/// <summary>
		/// The phonetic code "TWN" and the language code "CHT" differ entirely, so one cannot stand
		/// in for the other in FromCode.
		/// </summary>
		private static readonly PhoneticLanguage _taiwanese = new PhoneticLanguage("TWN", "Taiwanese", "CHT");
		public static PhoneticLanguage Taiwanese
		{
			get { return _taiwanese; }
		}


		private static readonly PhoneticLanguage _ukEnglish = new PhoneticLanguage("UKE", "UK English", "ENG");
		public static PhoneticLanguage UKEnglish
		{
			get { return _ukEnglish; }
		}


		private static readonly PhoneticLanguage _ukrainian = new PhoneticLanguage("UKR", "Ukrainian", "UKR");
		public static PhoneticLanguage Ukrainian
		{
			get { return _ukrainian; }
		}

		/// <summary>
		/// This array must stay below every instance field. Static initializers run in textual
		/// order, so an entry declared after this array would be stored as null. Each of the 59
		/// named fields appears here once, after _empty, giving 60 entries.
		/// </summary>
		private static readonly PhoneticLanguage[] _phoneticLanguages =
			new PhoneticLanguage[]{
				_empty,
				_altiplanoSpanish,
				_argentineSpanish,
				_australianEnglish,
				_basque,
				_belgianFrench,
				_belgianGerman,
				_brazilianPortuguese,
				_bulgarian,
				_catalan,
				_canadianFrench,
				_chileanSpanish,
				_croatian,
				_czech,
				_danish,
				_dutch,
				_usEnglish,
				_finnish,
				_flemish,
				_french,
				_finlandSwedish,
				_granColumbiaSpanish,
				_german,
				_gulfArabic,
				_gujaratiEnglish,
				_galician,
				_greek,
				_hebrew,
				_hungarian,
				_indianEnglish,
				_bahasaIndonesia,
				_irishEnglish,
				_italian,
				_korean,
				_luxembourgFrench,
				_luxembourgGerman,
				_liechtensteinGerman,
				_bahasaMalaysia,
				_northAmericanSpanish,
				_norwegian,
				_newZealandEnglish,
				_polish,
				_portuguese,
				_romanian,
				_russian,
				_southAfricanEnglish,
				_singaporeEnglish,
				_swissFrench,
				_swissGerman,
				_swissItalian,
				_slovak,
				_spanish,
				_swedish,
				_thai,
				_thaiEnglish,
				_tamilEnglish,
				_turkish,
				_taiwanese,
				_ukEnglish,
				_ukrainian
			};

		/// <summary>
		/// This dictionary must follow _phoneticLanguages for the same ordering reason.
		/// ToDictionary throws on a repeated key, so two entries sharing a Code would make the type
		/// initializer fail, and any later use of PhoneticLanguage would throw
		/// TypeInitializationException.
		/// </summary>
		private static readonly Dictionary<string, PhoneticLanguage> _codeToLanguage =
			_phoneticLanguages.ToDictionary(phoneticLanguage => phoneticLanguage.Code);
		
		
		/// <summary>
		/// Provides access to PhoneticLanguage instances
		/// </summary>
		/// <param name="code">Phonetic language code</param>
		/// <returns>PhoneticLanguage instance</returns>
		public static PhoneticLanguage FromCode(string code)
		{
			// An unknown code leaves language null, so FromCode returns null, not Empty; only ""
			// maps to Empty.
			PhoneticLanguage language = null;
			// Upper-casing lets "spa" and "Spa" find Spanish. A null code throws here because
			// ToUpper is called on it.
			_codeToLanguage.TryGetValue(code.ToUpper(), out language);
			return language;
		}


		#region Standard object equality members

		public int CompareTo(PhoneticLanguage other)
		{
			// Orders by Code with string.CompareTo, so Empty ("") sorts before every other entry.
			// A null other throws when its Code is read. PhoneticString.CompareTo builds on this.
			return Code.CompareTo(other.Code);
		}


		/// <summary>
		/// PhoneticLanguage is a value class.
		/// </summary>
		public bool Equals(PhoneticLanguage other)
		{
			// Two instances are equal whenever their codes match, so a Clone or any separate
			// instance with the same Code counts as the same language.
			return other != null && Code == other.Code;
		}

		public object Clone()
		{
			// MemberwiseClone makes a shallow copy that shares the strings and the Language
			// reference, and the copy equals its source by Code.
			return this.MemberwiseClone();
		}

		public override bool Equals(object obj)
		{
			if (obj is PhoneticLanguage)
			{
				return Equals((PhoneticLanguage)obj);
			}
			else
			{
				// Any object that is not a PhoneticLanguage, null included, falls to reference
				// equality and is therefore unequal.
				return base.Equals(obj);
			}
		}

		public override int GetHashCode()
		{
			// Hashes Code alone, matching Equals, so equal instances give equal hash codes in
			// dictionaries and sets.
			return Code.GetHashCode();
		}


		#endregion


		#region ToString

		public override string ToString()
		{
			// The text form is the code, not the name. PhoneticString.ToString prints it this way,
			// for example "[SPA;...]".
			return Code;
		}

		#endregion


	}
}
