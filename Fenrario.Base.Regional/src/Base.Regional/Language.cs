using System;
using System.Linq;
using System.Collections.Generic;

namespace Fenrario.Base.Regional
{
	/// <summary>
	/// Represents the language of content. Similar in usage to System.Globalization.CultureInfo, omitting cultures.
	/// </summary>
	[Serializable]
	public class Language : IComparable<Language>, IEquatable<Language>, ICloneable
	{
		/// <summary>
		/// This constructor is used internally to add all languages as static objects.
		/// </summary>
		/// <param name="code"></param>
		/// <param name="name"></param>
		private Language(string code, string name)
		{
			// The constructors are private, so new languages can only be added as static fields of
			// this class.
			Code = code;
			Name = name;
		}

		/// <summary>
		/// The empty stub.
		/// </summary>
		private Language()
		{
			// Backs the Empty instance. Code and Name are set so that Equals, GetHashCode and
			// ToString never meet a null Code.
			Code = string.Empty;
			Name = string.Empty;
		}

		#region Properties

		/// <summary>
		/// Gets the ISO 639-3 language code (http://en.wikipedia.org/wiki/ISO_639-3).
		/// </summary>
		public string Code
		{
			get;
			// Code is only assigned in the constructors. GetHashCode and the lookup dictionary
			// both depend on it not changing after construction.
			private set;
		}

		/// <summary>
		/// Gets a human readable name of the language.
		/// </summary>
		public string Name
		{
			get;
			private set;
		}

		#endregion

		#region List of all languages.

		/// <summary>
		/// Special empty language object. This language is used when the language is, in effect, undefined.
		/// </summary>
		public static Language Empty { get { return _empty; } }
		/// <summary>
		/// Static readonly fields initialize in textual order. This field and every language field
		/// must stay above the array at the end of the class, or the array would capture nulls.
		/// </summary>
		private static readonly Language _empty = new Language();

		/// <summary>
		/// The full instantiated list of languages.
		/// </summary>
		public static Language[] Languages { get { return _languages; } }

		/// <summary>
		/// Gets the Abkhazian static language object.
		/// </summary>
		public static Language Abkhazian { get { return _abkhazian; } }
		private static readonly Language _abkhazian = new Language("ABK", "Abkhazian");

		/// <summary>
		/// Gets the Afar static language object.
		/// </summary>
		public static Language Afar { get { return _afar; } }
		private static readonly Language _afar = new Language("AAR", "Afar");

		/// <summary>
		/// Gets the Afrikaans static language object.
		/// </summary>
		public static Language Afrikaans { get { return _afrikaans; } }
		private static readonly Language _afrikaans = new Language("AFR", "Afrikaans");

		/// <summary>
		/// Gets the Akan static language object.
		/// </summary>
		public static Language Akan { get { return _akan; } }
		private static readonly Language _akan = new Language("AKA", "Akan");

		/// <summary>
		/// Gets the Albanian static language object.
		/// </summary>
		public static Language Albanian { get { return _albanian; } }
		private static readonly Language _albanian = new Language("ALB", "Albanian");

		/// <summary>
		/// Gets the Alternate static language object.
		/// </summary>
		public static Language Alternate { get { return _alternate; } }
		private static readonly Language _alternate = new Language("ALT", "Alternate");

		/// <summary>
		/// Gets the Amharic static language object.
		/// </summary>
		public static Language Amharic { get { return _amharic; } }
		private static readonly Language _amharic = new Language("AMH", "Amharic");

		/// <summary>
		/// Gets the Arabic static language object.
		/// </summary>
		public static Language Arabic { get { return _arabic; } }
		private static readonly Language _arabic = new Language("ARA", "Arabic");

		/// <summary>
		/// Gets the Aragonese static language object.
		/// </summary>
		public static Language Aragonese { get { return _aragonese; } }
		private static readonly Language _aragonese = new Language("ARG", "Aragonese");

		/// <summary>
		/// Gets the Armenian static language object.
		/// </summary>
		public static Language Armenian { get { return _armenian; } }
		private static readonly Language _armenian = new Language("ARM", "Armenian");

		/// <summary>
		/// Gets the Assamese static language object.
		/// </summary>
		public static Language Assamese { get { return _assamese; } }
		private static readonly Language _assamese = new Language("ASM", "Assamese");

		/// <summary>
		/// Gets the Avaric static language object.
		/// </summary>
		public static Language Avaric { get { return _avaric; } }
		private static readonly Language _avaric = new Language("AVA", "Avaric");

		/// <summary>
		/// Gets the Avestan static language object.
		/// </summary>
		public static Language Avestan { get { return _avestan; } }
		private static readonly Language _avestan = new Language("AVE", "Avestan");

		/// <summary>
		/// Gets the Aymara static language object.
		/// </summary>
		public static Language Aymara { get { return _aymara; } }
		private static readonly Language _aymara = new Language("AYM", "Aymara");

		/// <summary>
		/// Gets the Azerbaijani static language object.
		/// </summary>
		public static Language Azerbaijani { get { return _azerbaijani; } }
		private static readonly Language _azerbaijani = new Language("AZE", "Azerbaijani");

		/// <summary>
		/// Gets the Bambara static language object.
		/// </summary>
		public static Language Bambara { get { return _bambara; } }
		private static readonly Language _bambara = new Language("BAM", "Bambara");

		/// <summary>
		/// Gets the Bashkir static language object.
		/// </summary>
		public static Language Bashkir { get { return _bashkir; } }
		private static readonly Language _bashkir = new Language("BAK", "Bashkir");

		/// <summary>
		/// Gets the Basque static language object.
		/// </summary>
		public static Language Basque { get { return _basque; } }
		private static readonly Language _basque = new Language("BAQ", "Basque");

		/// <summary>
		/// Gets the Belarusian static language object.
		/// </summary>
		public static Language Belarusian { get { return _belarusian; } }
		private static readonly Language _belarusian = new Language("BEL", "Belarusian");

		/// <summary>
		/// Gets the Bengali static language object.
		/// </summary>
		public static Language Bengali { get { return _bengali; } }
		private static readonly Language _bengali = new Language("BEN", "Bengali");

		/// <summary>
		/// Gets the Bihari static language object.
		/// </summary>
		public static Language Bihari { get { return _bihari; } }
		private static readonly Language _bihari = new Language("BIH", "Bihari");

		/// <summary>
		/// Gets the Bislama static language object.
		/// </summary>
		public static Language Bislama { get { return _bislama; } }
		private static readonly Language _bislama = new Language("BIS", "Bislama");

		/// <summary>
		/// Gets the Bosnian static language object.
		/// </summary>
		public static Language Bosnian { get { return _bosnian; } }
		private static readonly Language _bosnian = new Language("BOS", "Bosnian");

		/// <summary>
		/// Gets the Breton static language object.
		/// </summary>
		public static Language Breton { get { return _breton; } }
		private static readonly Language _breton = new Language("BRE", "Breton");

		/// <summary>
		/// Gets the Bulgarian static language object.
		/// </summary>
		public static Language Bulgarian { get { return _bulgarian; } }
		private static readonly Language _bulgarian = new Language("BUL", "Bulgarian");

		/// <summary>
		/// Gets the Burmese static language object.
		/// </summary>
		public static Language Burmese { get { return _burmese; } }
		private static readonly Language _burmese = new Language("BUR", "Burmese");

		/// <summary>
		/// Gets the Catalan static language object.
		/// </summary>
		public static Language Catalan { get { return _catalan; } }
		private static readonly Language _catalan = new Language("CAT", "Catalan");

		/// <summary>
		/// Gets the Chamorro static language object.
		/// </summary>
		public static Language Chamorro { get { return _chamorro; } }
		private static readonly Language _chamorro = new Language("CHA", "Chamorro");

		/// <summary>
		/// Gets the Chechen static language object.
		/// </summary>
		public static Language Chechen { get { return _chechen; } }
		private static readonly Language _chechen = new Language("CHE", "Chechen");

		/// <summary>
		/// Gets the Chinese static language object.
		/// </summary>
		public static Language Chinese { get { return _chinese; } }
		private static readonly Language _chinese = new Language("CHI", "Chinese");

		/// <summary>
		/// Gets the Chinese (Pinyin) static language object.
		/// </summary>
		public static Language ChinesePinyin { get { return _chinesePinyin; } }
		private static readonly Language _chinesePinyin = new Language("CHL", "Chinese Pinyin");

		/// <summary>
		/// Gets the Chinese (Traditional) static language object.
		/// </summary>
		public static Language ChineseTraditional { get { return _chineseTraditional; } }
		private static readonly Language _chineseTraditional = new Language("CHT", "Chinese Traditional");

		/// <summary>
		/// Gets the Church Slavic static language object.
		/// </summary>
		public static Language ChurchSlavic { get { return _churchSlavic; } }
		private static readonly Language _churchSlavic = new Language("CHU", "Church Slavic");

		/// <summary>
		/// Gets the Chuvash static language object.
		/// </summary>
		public static Language Chuvash { get { return _chuvash; } }
		private static readonly Language _chuvash = new Language("CHV", "Chuvash");

		/// <summary>
		/// Gets the Cornish static language object.
		/// </summary>
		public static Language Cornish { get { return _cornish; } }
		private static readonly Language _cornish = new Language("COR", "Cornish");

		/// <summary>
		/// Gets the Corsican static language object.
		/// </summary>
		public static Language Corsican { get { return _corsican; } }
		private static readonly Language _corsican = new Language("COS", "Corsican");

		/// <summary>
		/// Gets the Cree static language object.
		/// </summary>
		public static Language Cree { get { return _cree; } }
		private static readonly Language _cree = new Language("CRE", "Cree");

		/// <summary>
		/// Gets the Croatian static language object.
		/// </summary>
		public static Language Croatian { get { return _croatian; } }
		private static readonly Language _croatian = new Language("SCR", "Croatian");

		/// <summary>
		/// Gets the Czech static language object.
		/// </summary>
		public static Language Czech { get { return _czech; } }
		private static readonly Language _czech = new Language("CZE", "Czech");

		/// <summary>
		/// Gets the Danish static language object.
		/// </summary>
		public static Language Danish { get { return _danish; } }
		private static readonly Language _danish = new Language("DAN", "Danish");

		/// <summary>
		/// Gets the Divehi static language object.
		/// </summary>
		public static Language Divehi { get { return _divehi; } }
		private static readonly Language _divehi = new Language("DIV", "Divehi");

		/// <summary>
		/// Gets the Dutch static language object.
		/// </summary>
		public static Language Dutch { get { return _dutch; } }
		private static readonly Language _dutch = new Language("DUT", "Dutch");

		/// <summary>
		/// Gets the Dzongkha static language object.
		/// </summary>
		public static Language Dzongkha { get { return _dzongkha; } }
		private static readonly Language _dzongkha = new Language("DZO", "Dzongkha");

		/// <summary>
		/// Gets the English static language object.
		/// </summary>
		public static Language English { get { return _english; } }
		private static readonly Language _english = new Language("ENG", "English");

		/// <summary>
		/// Gets the Esperanto static language object.
		/// </summary>
		public static Language Esperanto { get { return _esperanto; } }
		private static readonly Language _esperanto = new Language("EPO", "Esperanto");

		/// <summary>
		/// Gets the Estonian static language object.
		/// </summary>
		public static Language Estonian { get { return _estonian; } }
		private static readonly Language _estonian = new Language("EST", "Estonian");

		/// <summary>
		/// Gets the Ewe static language object.
		/// </summary>
		public static Language Ewe { get { return _ewe; } }
		private static readonly Language _ewe = new Language("EWE", "Ewe");

		/// <summary>
		/// Gets the Faroese static language object.
		/// </summary>
		public static Language Faroese { get { return _faroese; } }
		private static readonly Language _faroese = new Language("FAO", "Faroese");

		/// <summary>
		/// Gets the Fijian static language object.
		/// </summary>
		public static Language Fijian { get { return _fijian; } }
		private static readonly Language _fijian = new Language("FIJ", "Fijian");

		/// <summary>
		/// Gets the Filipino static language object.
		/// </summary>
		public static Language Filipino { get { return _filipino; } }
		private static readonly Language _filipino = new Language("FIL", "Filipino");

		/// <summary>
		/// Gets the Finnish static language object.
		/// </summary>
		public static Language Finnish { get { return _finnish; } }
		private static readonly Language _finnish = new Language("FIN", "Finnish");

		/// <summary>
		/// Gets the French static language object.
		/// </summary>
		public static Language French { get { return _french; } }
		private static readonly Language _french = new Language("FRE", "French");

		/// <summary>
		/// Gets the Frisian static language object.
		/// </summary>
		public static Language Frisian { get { return _frisian; } }
		private static readonly Language _frisian = new Language("FRY", "Frisian");

		/// <summary>
		/// Gets the Fulah static language object.
		/// </summary>
		public static Language Fulah { get { return _fulah; } }
		private static readonly Language _fulah = new Language("FUL", "Fulah");

		/// <summary>
		/// Gets the Gaelic static language object.
		/// </summary>
		public static Language Gaelic { get { return _gaelic; } }
		private static readonly Language _gaelic = new Language("GLA", "Gaelic");

		/// <summary>
		/// Gets the Galician static language object.
		/// </summary>
		public static Language Galician { get { return _galician; } }
		private static readonly Language _galician = new Language("GLG", "Galician");

		/// <summary>
		/// Gets the Ganda static language object.
		/// </summary>
		public static Language Ganda { get { return _ganda; } }
		private static readonly Language _ganda = new Language("LUG", "Ganda");

		/// <summary>
		/// Gets the Georgian static language object.
		/// </summary>
		public static Language Georgian { get { return _georgian; } }
		private static readonly Language _georgian = new Language("GEO", "Georgian");

		/// <summary>
		/// Gets the German static language object.
		/// </summary>
		public static Language German { get { return _german; } }
		private static readonly Language _german = new Language("GER", "German");

		/// <summary>
		/// Gets the Greek static language object.
		/// </summary>
		public static Language Greek { get { return _greek; } }
		private static readonly Language _greek = new Language("GRE", "Greek");

		/// <summary>
		/// Gets the Guarani static language object.
		/// </summary>
		public static Language Guarani { get { return _guarani; } }
		private static readonly Language _guarani = new Language("GRN", "Guarani");

		/// <summary>
		/// Gets the Gujarati static language object.
		/// </summary>
		public static Language Gujarati { get { return _gujarati; } }
		private static readonly Language _gujarati = new Language("GUJ", "Gujarati");

		/// <summary>
		/// Gets the Haitian static language object.
		/// </summary>
		public static Language Haitian { get { return _haitian; } }
		private static readonly Language _haitian = new Language("HAT", "Haitian");

		/// <summary>
		/// Gets the Hausa static language object.
		/// </summary>
		public static Language Hausa { get { return _hausa; } }
		private static readonly Language _hausa = new Language("HAU", "Hausa");

		/// <summary>
		/// Gets the Hebrew static language object.
		/// </summary>
		public static Language Hebrew { get { return _hebrew; } }
		private static readonly Language _hebrew = new Language("HEB", "Hebrew");

		/// <summary>
		/// Gets the Herero static language object.
		/// </summary>
		public static Language Herero { get { return _herero; } }
		private static readonly Language _herero = new Language("HER", "Herero");

		/// <summary>
		/// Gets the Hindi static language object.
		/// </summary>
		public static Language Hindi { get { return _hindi; } }
		private static readonly Language _hindi = new Language("HIN", "Hindi");

		/// <summary>
		/// Gets the Hiri Motu static language object.
		/// </summary>
		public static Language HiriMotu { get { return _hiriMotu; } }
		private static readonly Language _hiriMotu = new Language("HMO", "Hiri Motu");

		/// <summary>
		/// Gets the Hungarian static language object.
		/// </summary>
		public static Language Hungarian { get { return _hungarian; } }
		private static readonly Language _hungarian = new Language("HUN", "Hungarian");

		/// <summary>
		/// Gets the Icelandic static language object.
		/// </summary>
		public static Language Icelandic { get { return _icelandic; } }
		private static readonly Language _icelandic = new Language("ICE", "Icelandic");

		/// <summary>
		/// Gets the Ido static language object.
		/// </summary>
		public static Language Ido { get { return _ido; } }
		private static readonly Language _ido = new Language("IDO", "Ido");

		/// <summary>
		/// Gets the Igbo static language object.
		/// </summary>
		public static Language Igbo { get { return _igbo; } }
		private static readonly Language _igbo = new Language("IBO", "Igbo");

		/// <summary>
		/// Gets the Indonesian static language object.
		/// </summary>
		public static Language Indonesian { get { return _indonesian; } }
		private static readonly Language _indonesian = new Language("IND", "Indonesian");

		/// <summary>
		/// Gets the Interlingua static language object.
		/// </summary>
		public static Language Interlingua { get { return _interlingua; } }
		private static readonly Language _interlingua = new Language("INA", "Interlingua");

		/// <summary>
		/// Gets the Interlingue static language object.
		/// </summary>
		public static Language Interlingue { get { return _interlingue; } }
		private static readonly Language _interlingue = new Language("ILE", "Interlingue");

		/// <summary>
		/// Gets the Inuktitut static language object.
		/// </summary>
		public static Language Inuktitut { get { return _inuktitut; } }
		private static readonly Language _inuktitut = new Language("IKU", "Inuktitut");

		/// <summary>
		/// Gets the Inupiaq static language object.
		/// </summary>
		public static Language Inupiaq { get { return _inupiaq; } }
		private static readonly Language _inupiaq = new Language("IPK", "Inupiaq");

		/// <summary>
		/// Gets the Irish static language object.
		/// </summary>
		public static Language Irish { get { return _irish; } }
		private static readonly Language _irish = new Language("GLE", "Irish");

		/// <summary>
		/// Gets the Italian static language object.
		/// </summary>
		public static Language Italian { get { return _italian; } }
		private static readonly Language _italian = new Language("ITA", "Italian");

		/// <summary>
		/// Gets the Japanese static language object.
		/// </summary>
		public static Language Japanese { get { return _japanese; } }
		private static readonly Language _japanese = new Language("JPN", "Japanese");

		/// <summary>
		/// Gets the Javanese static language object.
		/// </summary>
		public static Language Javanese { get { return _javanese; } }
		private static readonly Language _javanese = new Language("JAV", "Javanese");

		/// <summary>
		/// Gets the Kalaallisut static language object.
		/// </summary>
		public static Language Kalaallisut { get { return _kalaallisut; } }
		private static readonly Language _kalaallisut = new Language("KAL", "Kalaallisut");

		/// <summary>
		/// Gets the Kannada static language object.
		/// </summary>
		public static Language Kannada { get { return _kannada; } }
		private static readonly Language _kannada = new Language("KAN", "Kannada");

		/// <summary>
		/// Gets the Kanuri static language object.
		/// </summary>
		public static Language Kanuri { get { return _kanuri; } }
		private static readonly Language _kanuri = new Language("KAU", "Kanuri");

		/// <summary>
		/// Gets the Kashmiri static language object.
		/// </summary>
		public static Language Kashmiri { get { return _kashmiri; } }
		private static readonly Language _kashmiri = new Language("KAS", "Kashmiri");

		/// <summary>
		/// Gets the Kazakh static language object.
		/// </summary>
		public static Language Kazakh { get { return _kazakh; } }
		private static readonly Language _kazakh = new Language("KAZ", "Kazakh");

		/// <summary>
		/// Gets the Khmer static language object.
		/// </summary>
		public static Language Khmer { get { return _khmer; } }
		private static readonly Language _khmer = new Language("KHM", "Khmer");

		/// <summary>
		/// Gets the Kikuyu static language object.
		/// </summary>
		public static Language Kikuyu { get { return _kikuyu; } }
		private static readonly Language _kikuyu = new Language("KIK", "Kikuyu");

		/// <summary>
		/// Gets the Kinyarwanda static language object.
		/// </summary>
		public static Language Kinyarwanda { get { return _kinyarwanda; } }
		private static readonly Language _kinyarwanda = new Language("KIN", "Kinyarwanda");

		/// <summary>
		/// Gets the Kirghiz static language object.
		/// </summary>
		public static Language Kirghiz { get { return _kirghiz; } }
		private static readonly Language _kirghiz = new Language("KIR", "Kirghiz");

		/// <summary>
		/// Gets the Komi static language object.
		/// </summary>
		public static Language Komi { get { return _komi; } }
		private static readonly Language _komi = new Language("KOM", "Komi");

		/// <summary>
		/// Gets the Kongo static language object.
		/// </summary>
		public static Language Kongo { get { return _kongo; } }
		private static readonly Language _kongo = new Language("KON", "Kongo");

		/// <summary>
		/// Gets the Korean static language object.
		/// </summary>
		public static Language Korean { get { return _korean; } }
		private static readonly Language _korean = new Language("KOR", "Korean");

		/// <summary>
		/// Gets the Kuanyama static language object.
		/// </summary>
		public static Language Kuanyama { get { return _kuanyama; } }
		private static readonly Language _kuanyama = new Language("KUA", "Kuanyama");

		/// <summary>
		/// Gets the Kurdish static language object.
		/// </summary>
		public static Language Kurdish { get { return _kurdish; } }
		private static readonly Language _kurdish = new Language("KUR", "Kurdish");

		/// <summary>
		/// Gets the Lao static language object.
		/// </summary>
		public static Language Lao { get { return _lao; } }
		private static readonly Language _lao = new Language("LAO", "Lao");

		/// <summary>
		/// Gets the Latin static language object.
		/// </summary>
		public static Language Latin { get { return _latin; } }
		private static readonly Language _latin = new Language("LAT", "Latin");

		/// <summary>
		/// Gets the Latvian static language object.
		/// </summary>
		public static Language Latvian { get { return _latvian; } }
		private static readonly Language _latvian = new Language("LAV", "Latvian");

		/// <summary>
		/// Gets the Limburgan static language object.
		/// </summary>
		public static Language Limburgan { get { return _limburgan; } }
		private static readonly Language _limburgan = new Language("LIM", "Limburgan");

		/// <summary>
		/// Gets the Lingala static language object.
		/// </summary>
		public static Language Lingala { get { return _lingala; } }
		private static readonly Language _lingala = new Language("LIN", "Lingala");

		/// <summary>
		/// Gets the Lithuanian static language object.
		/// </summary>
		public static Language Lithuanian { get { return _lithuanian; } }
		private static readonly Language _lithuanian = new Language("LIT", "Lithuanian");

		/// <summary>
		/// Gets the Luba-Katanga static language object.
		/// </summary>
		public static Language LubaKatanga { get { return _lubaKatanga; } }
		private static readonly Language _lubaKatanga = new Language("LUB", "Luba-Katanga");

		/// <summary>
		/// Gets the Luxembourgish static language object.
		/// </summary>
		public static Language Luxembourgish { get { return _luxembourgish; } }
		private static readonly Language _luxembourgish = new Language("LTZ", "Luxembourgish");

		/// <summary>
		/// Gets the Macedonian static language object.
		/// </summary>
		public static Language Macedonian { get { return _macedonian; } }
		private static readonly Language _macedonian = new Language("MAC", "Macedonian");

		/// <summary>
		/// Gets the Malagasy static language object.
		/// </summary>
		public static Language Malagasy { get { return _malagasy; } }
		private static readonly Language _malagasy = new Language("MLG", "Malagasy");

		/// <summary>
		/// Gets the Malay static language object.
		/// </summary>
		public static Language Malay { get { return _malay; } }
		private static readonly Language _malay = new Language("MAY", "Malay");

		/// <summary>
		/// Gets the Malayalam static language object.
		/// </summary>
		public static Language Malayalam { get { return _malayalam; } }
		private static readonly Language _malayalam = new Language("MAL", "Malayalam");

		/// <summary>
		/// Gets the Maltese static language object.
		/// </summary>
		public static Language Maltese { get { return _maltese; } }
		private static readonly Language _maltese = new Language("MLT", "Maltese");

		/// <summary>
		/// Gets the Manx static language object.
		/// </summary>
		public static Language Manx { get { return _manx; } }
		private static readonly Language _manx = new Language("GLV", "Manx");

		/// <summary>
		/// Gets the Maori static language object.
		/// </summary>
		public static Language Maori { get { return _maori; } }
		private static readonly Language _maori = new Language("MAO", "Maori");

		/// <summary>
		/// Gets the Marathi static language object.
		/// </summary>
		public static Language Marathi { get { return _marathi; } }
		private static readonly Language _marathi = new Language("MAR", "Marathi");

		/// <summary>
		/// Gets the Marshallese static language object.
		/// </summary>
		public static Language Marshallese { get { return _marshallese; } }
		private static readonly Language _marshallese = new Language("MAH", "Marshallese");

		/// <summary>
		/// Gets the Moldavian static language object.
		/// </summary>
		public static Language Moldavian { get { return _moldavian; } }
		private static readonly Language _moldavian = new Language("MOL", "Moldavian");

		/// <summary>
		/// Gets the Mongolian static language object.
		/// </summary>
		public static Language Mongolian { get { return _mongolian; } }
		private static readonly Language _mongolian = new Language("MON", "Mongolian");

		/// <summary>
		/// Gets the Montenegrin static language object.
		/// </summary>
		public static Language Montenegrin { get { return _montenegrin; } }
		private static readonly Language _montenegrin = new Language("MNE", "Montenegrin ");

		/// <summary>
		/// Gets the Nauru static language object.
		/// </summary>
		public static Language Nauru { get { return _nauru; } }
		private static readonly Language _nauru = new Language("NAU", "Nauru");

		/// <summary>
		/// Gets the Navajo static language object.
		/// </summary>
		public static Language Navajo { get { return _navajo; } }
		private static readonly Language _navajo = new Language("NAV", "Navajo");

		/// <summary>
		/// Gets the Ndonga static language object.
		/// </summary>
		public static Language Ndonga { get { return _ndonga; } }
		private static readonly Language _ndonga = new Language("NDO", "Ndonga");

		/// <summary>
		/// Gets the Nepali static language object.
		/// </summary>
		public static Language Nepali { get { return _nepali; } }
		private static readonly Language _nepali = new Language("NEP", "Nepali");

		/// <summary>
		/// Gets the North Ndebele static language object.
		/// </summary>
		public static Language NorthNdebele { get { return _northNdebele; } }
		private static readonly Language _northNdebele = new Language("NDE", "North Ndebele");

		/// <summary>
		/// Gets the Northern Sami static language object.
		/// </summary>
		public static Language NorthernSami { get { return _northernSami; } }
		private static readonly Language _northernSami = new Language("SME", "Northern Sami");

		/// <summary>
		/// Gets the Norwegian static language object.
		/// </summary>
		public static Language Norwegian { get { return _norwegian; } }
		private static readonly Language _norwegian = new Language("NOR", "Norwegian");

		/// <summary>
		/// Gets the Norwegian Bokmal static language object.
		/// </summary>
		public static Language NorwegianBokmal { get { return _norwegianBokmal; } }
		/// <summary>
		/// This is a separate entry from Norwegian ("NOR"). Equals compares codes only, so the two
		/// never compare equal.
		/// </summary>
		private static readonly Language _norwegianBokmal = new Language("NOB", "Norwegian Bokmal");

		/// <summary>
		/// Gets the Norwegian Nynorsk static language object.
		/// </summary>
		public static Language NorwegianNynorsk { get { return _norwegianNynorsk; } }
		private static readonly Language _norwegianNynorsk = new Language("NNO", "Norwegian Nynorsk");

		/// <summary>
		/// Gets the Nyanja static language object.
		/// </summary>
		public static Language Nyanja { get { return _nyanja; } }
		private static readonly Language _nyanja = new Language("NYA", "Nyanja");

		/// <summary>
		/// Gets the Occitan static language object.
		/// </summary>
		public static Language Occitan { get { return _occitan; } }
		private static readonly Language _occitan = new Language("OCI", "Occitan");

		/// <summary>
		/// Gets the Ojibwa static language object.
		/// </summary>
		public static Language Ojibwa { get { return _ojibwa; } }
		private static readonly Language _ojibwa = new Language("OJI", "Ojibwa");

		/// <summary>
		/// Gets the Oriya static language object.
		/// </summary>
		public static Language Oriya { get { return _oriya; } }
		private static readonly Language _oriya = new Language("ORI", "Oriya");

		/// <summary>
		/// Gets the Oromo static language object.
		/// </summary>
		public static Language Oromo { get { return _oromo; } }
		private static readonly Language _oromo = new Language("ORM", "Oromo");

		/// <summary>
		/// Gets the Ossetian static language object.
		/// </summary>
		public static Language Ossetian { get { return _ossetian; } }
		private static readonly Language _ossetian = new Language("OSS", "Ossetian");

		/// <summary>
		/// Gets the Pali static language object.
		/// </summary>
		public static Language Pali { get { return _pali; } }
		private static readonly Language _pali = new Language("PLI", "Pali");

		/// <summary>
		/// Gets the Panjabi static language object.
		/// </summary>
		public static Language Panjabi { get { return _panjabi; } }
		private static readonly Language _panjabi = new Language("PAN", "Panjabi");

		/// <summary>
		/// Gets the Papiamentu static language object.
		/// </summary>
		public static Language Papiamentu { get { return _papiamentu; } }
		private static readonly Language _papiamentu = new Language("PAP", "Papiamentu");

		/// <summary>
		/// Gets the Persian static language object.
		/// </summary>
		public static Language Persian { get { return _persian; } }
		private static readonly Language _persian = new Language("PER", "Persian");

		/// <summary>
		/// Gets the Pinyin static language object.
		/// </summary>
		public static Language Pinyin { get { return _pinyin; } }
		/// <summary>
		/// This is a separate entry from ChinesePinyin ("CHL"), with its own code, and the two are
		/// not equal.
		/// </summary>
		private static readonly Language _pinyin = new Language("PIN", "Pinyin");

		/// <summary>
		/// Gets the Polish static language object.
		/// </summary>
		public static Language Polish { get { return _polish; } }
		private static readonly Language _polish = new Language("POL", "Polish");

		/// <summary>
		/// Gets the Portuguese static language object.
		/// </summary>
		public static Language Portuguese { get { return _portuguese; } }
		private static readonly Language _portuguese = new Language("POR", "Portuguese");

		/// <summary>
		/// Gets the Pushto static language object.
		/// </summary>
		public static Language Pushto { get { return _pushto; } }
		private static readonly Language _pushto = new Language("PUS", "Pushto");

		/// <summary>
		/// Gets the Quechua static language object.
		/// </summary>
		public static Language Quechua { get { return _quechua; } }
		private static readonly Language _quechua = new Language("QUE", "Quechua");

		/// <summary>
		/// Gets the Romanian static language object.
		/// </summary>
		public static Language Romanian { get { return _romanian; } }
		private static readonly Language _romanian = new Language("RUM", "Romanian");

		/// <summary>
		/// Gets the Rundi static language object.
		/// </summary>
		public static Language Rundi { get { return _rundi; } }
		private static readonly Language _rundi = new Language("RUN", "Rundi");

		/// <summary>
		/// Gets the Russian static language object.
		/// </summary>
		public static Language Russian { get { return _russian; } }
		private static readonly Language _russian = new Language("RUS", "Russian");

		/// <summary>
		/// Gets the Samoan static language object.
		/// </summary>
		public static Language Samoan { get { return _samoan; } }
		private static readonly Language _samoan = new Language("SMO", "Samoan");

		/// <summary>
		/// Gets the Sango static language object.
		/// </summary>
		public static Language Sango { get { return _sango; } }
		private static readonly Language _sango = new Language("SAG", "Sango");

		/// <summary>
		/// Gets the Sanskrit static language object.
		/// </summary>
		public static Language Sanskrit { get { return _sanskrit; } }
		private static readonly Language _sanskrit = new Language("SAN", "Sanskrit");

		/// <summary>
		/// Gets the Sardinian static language object.
		/// </summary>
		public static Language Sardinian { get { return _sardinian; } }
		private static readonly Language _sardinian = new Language("SRD", "Sardinian");

		/// <summary>
		/// Gets the Serbian static language object.
		/// </summary>
		public static Language Serbian { get { return _serbian; } }
		private static readonly Language _serbian = new Language("SRP", "Serbian");

		/// <summary>
		/// Gets the Shona static language object.
		/// </summary>
		public static Language Shona { get { return _shona; } }
		private static readonly Language _shona = new Language("SNA", "Shona");

		/// <summary>
		/// Gets the Sichuan Yi static language object.
		/// </summary>
		public static Language SichuanYi { get { return _sichuanYi; } }
		private static readonly Language _sichuanYi = new Language("III", "Sichuan Yi");

		/// <summary>
		/// Gets the Sindhi static language object.
		/// </summary>
		public static Language Sindhi { get { return _sindhi; } }
		private static readonly Language _sindhi = new Language("SND", "Sindhi");

		/// <summary>
		/// Gets the Sinhala static language object.
		/// </summary>
		public static Language Sinhala { get { return _sinhala; } }
		private static readonly Language _sinhala = new Language("SIN", "Sinhala");

		/// <summary>
		/// Gets the Slovak static language object.
		/// </summary>
		public static Language Slovak { get { return _slovak; } }
		private static readonly Language _slovak = new Language("SLO", "Slovak");

		/// <summary>
		/// Gets the Slovenian static language object.
		/// </summary>
		public static Language Slovenian { get { return _slovenian; } }
		private static readonly Language _slovenian = new Language("SLV", "Slovenian");

		/// <summary>
		/// Gets the Somali static language object.
		/// </summary>
		public static Language Somali { get { return _somali; } }
		private static readonly Language _somali = new Language("SOM", "Somali");

		/// <summary>
		/// Gets the South Ndebele static language object.
		/// </summary>
		public static Language SouthNdebele { get { return _southNdebele; } }
		private static readonly Language _southNdebele = new Language("NBL", "South Ndebele");

		/// <summary>
		/// Gets the Southern Sotho static language object.
		/// </summary>
		public static Language SouthernSotho { get { return _southernSotho; } }
		private static readonly Language _southernSotho = new Language("SOT", "Southern Sotho");

		/// <summary>
		/// Gets the Spanish static language object.
		/// </summary>
		public static Language Spanish { get { return _spanish; } }
		private static readonly Language _spanish = new Language("SPA", "Spanish");

		/// <summary>
		/// Gets the Sundanese static language object.
		/// </summary>
		public static Language Sundanese { get { return _sundanese; } }
		private static readonly Language _sundanese = new Language("SUN", "Sundanese");

		/// <summary>
		/// Gets the Swahili static language object.
		/// </summary>
		public static Language Swahili { get { return _swahili; } }
		private static readonly Language _swahili = new Language("SWA", "Swahili");

		/// <summary>
		/// Gets the Swati static language object.
		/// </summary>
		public static Language Swati { get { return _swati; } }
		private static readonly Language _swati = new Language("SSW", "Swati");

		/// <summary>
		/// Gets the Swedish static language object.
		/// </summary>
		public static Language Swedish { get { return _swedish; } }
		private static readonly Language _swedish = new Language("SWE", "Swedish");

		/// <summary>
		/// Gets the Tagalog static language object.
		/// </summary>
		public static Language Tagalog { get { return _tagalog; } }
		private static readonly Language _tagalog = new Language("TGL", "Tagalog");

		/// <summary>
		/// Gets the Tahitian static language object.
		/// </summary>
		public static Language Tahitian { get { return _tahitian; } }
		private static readonly Language _tahitian = new Language("TAH", "Tahitian");

		/// <summary>
		/// Gets the Tajik static language object.
		/// </summary>
		public static Language Tajik { get { return _tajik; } }
		private static readonly Language _tajik = new Language("TGK", "Tajik");

		/// <summary>
		/// Gets the Tamil static language object.
		/// </summary>
		public static Language Tamil { get { return _tamil; } }
		private static readonly Language _tamil = new Language("TAM", "Tamil");

		/// <summary>
		/// Gets the Tatar static language object.
		/// </summary>
		public static Language Tatar { get { return _tatar; } }
		private static readonly Language _tatar = new Language("TAT", "Tatar");

		/// <summary>
		/// Gets the Telugu static language object.
		/// </summary>
		public static Language Telugu { get { return _telugu; } }
		private static readonly Language _telugu = new Language("TEL", "Telugu");

		/// <summary>
		/// Gets the Thai static language object.
		/// </summary>
		public static Language Thai { get { return _thai; } }
		private static readonly Language _thai = new Language("THA", "Thai");

		/// <summary>
		/// Gets the Tibetan static language object.
		/// </summary>
		public static Language Tibetan { get { return _tibetan; } }
		private static readonly Language _tibetan = new Language("TIB", "Tibetan");

		/// <summary>
		/// Gets the Tigrinya static language object.
		/// </summary>
		public static Language Tigrinya { get { return _tigrinya; } }
		private static readonly Language _tigrinya = new Language("TIR", "Tigrinya");

		/// <summary>
		/// Gets the Tonga static language object.
		/// </summary>
		public static Language Tonga { get { return _tonga; } }
		private static readonly Language _tonga = new Language("TON", "Tonga");

		/// <summary>
		/// Gets the Tsonga static language object.
		/// </summary>
		public static Language Tsonga { get { return _tsonga; } }
		private static readonly Language _tsonga = new Language("TSO", "Tsonga");

		/// <summary>
		/// Gets the Tswana static language object.
		/// </summary>
		public static Language Tswana { get { return _tswana; } }
		private static readonly Language _tswana = new Language("TSN", "Tswana");

		/// <summary>
		/// Gets the Turkish static language object.
		/// </summary>
		public static Language Turkish { get { return _turkish; } }
		private static readonly Language _turkish = new Language("TUR", "Turkish");

		/// <summary>
		/// Gets the Turkmen static language object.
		/// </summary>
		public static Language Turkmen { get { return _turkmen; } }
		private static readonly Language _turkmen = new Language("TUK", "Turkmen");

		/// <summary>
		/// Gets the Twi static language object.
		/// </summary>
		public static Language Twi { get { return _twi; } }
		private static readonly Language _twi = new Language("TWI", "Twi");

		/// <summary>
		/// Gets the Uighur static language object.
		/// </summary>
		public static Language Uighur { get { return _uighur; } }
		private static readonly Language _uighur = new Language("UIG", "Uighur");

		/// <summary>
		/// Gets the Ukrainian static language object.
		/// </summary>
		public static Language Ukrainian { get { return _ukrainian; } }
		private static readonly Language _ukrainian = new Language("UKR", "Ukrainian");

		/// <summary>
		/// Gets the Urdu static language object.
		/// </summary>
		public static Language Urdu { get { return _urdu; } }
		private static readonly Language _urdu = new Language("URD", "Urdu");

		/// <summary>
		/// Gets the Uzbek static language object.
		/// </summary>
		public static Language Uzbek { get { return _uzbek; } }
		private static readonly Language _uzbek = new Language("UZB", "Uzbek");

		/// <summary>
		/// Gets the Valencian static language object.
		/// </summary>
		public static Language Valencian { get { return _valencian; } }
		private static readonly Language _valencian = new Language("VAL", "Valencian");

		/// <summary>
		/// Gets the Venda static language object.
		/// </summary>
		public static Language Venda { get { return _venda; } }
		private static readonly Language _venda = new Language("VEN", "Venda");

		/// <summary>
		/// Gets the Vietnamese static language object.
		/// </summary>
		public static Language Vietnamese { get { return _vietnamese; } }
		private static readonly Language _vietnamese = new Language("VIE", "Vietnamese");

		/// <summary>
		/// Gets the Volapuk static language object.
		/// </summary>
		public static Language Volapuk { get { return _volapuk; } }
		private static readonly Language _volapuk = new Language("VOL", "Volapuk");

		/// <summary>
		/// Gets the Walloon static language object.
		/// </summary>
		public static Language Walloon { get { return _walloon; } }
		private static readonly Language _walloon = new Language("WLN", "Walloon");

		/// <summary>
		/// Gets the Welsh static language object.
		/// </summary>
		public static Language Welsh { get { return _welsh; } }
		private static readonly Language _welsh = new Language("WEL", "Welsh");

		/// <summary>
		/// Gets the Wolof static language object.
		/// </summary>
		public static Language Wolof { get { return _wolof; } }
		private static readonly Language _wolof = new Language("WOL", "Wolof");

		/// <summary>
		/// Gets the Xhosa static language object.
		/// </summary>
		public static Language Xhosa { get { return _xhosa; } }
		private static readonly Language _xhosa = new Language("XHO", "Xhosa");

		/// <summary>
		/// Gets the Yiddish static language object.
		/// </summary>
		public static Language Yiddish { get { return _yiddish; } }
		private static readonly Language _yiddish = new Language("YID", "Yiddish");

		/// <summary>
		/// Gets the Yoruba static language object.
		/// </summary>
		public static Language Yoruba { get { return _yoruba; } }
		private static readonly Language _yoruba = new Language("YOR", "Yoruba");

		/// <summary>
		/// Gets the Zhuang static language object.
		/// </summary>
		public static Language Zhuang { get { return _zhuang; } }
		private static readonly Language _zhuang = new Language("ZHA", "Zhuang");

		/// <summary>
		/// Gets the Zulu static language object.
		/// </summary>
		public static Language Zulu { get { return _zulu; } }
		private static readonly Language _zulu = new Language("ZUL", "Zulu");

		#endregion

		/// <summary>
		/// This list must come after all language fields. A language declared above but left out of
		/// this list will not appear in Languages or be found by FromCode. Order here is the order
		/// exposed by Languages, with Empty first.
		/// </summary>
		private static readonly Language[] _languages = new Language[]
		{
			_empty,
			_abkhazian, 
			_afar, _afrikaans, _akan, _albanian, _alternate, _amharic, _arabic, _aragonese, _armenian, _assamese, _avaric, _avestan, _aymara, _azerbaijani, _bambara, _bashkir, _basque, _belarusian, _bengali, _bihari, _bislama, _bosnian, _breton, _bulgarian, _burmese, _catalan, _chamorro, _chechen, _chinese, _chinesePinyin, _chineseTraditional, _churchSlavic, _chuvash, _cornish, _corsican, _cree, _croatian, _czech, _danish, _divehi, _dutch, _dzongkha, _english, _esperanto, _estonian, _ewe, _faroese, _fijian, _filipino, _finnish, _french, _frisian, _fulah, _gaelic, _galician, _ganda, _georgian, _german, _greek, _guarani, _gujarati, _haitian, _hausa, _hebrew, _herero, _hindi, _hiriMotu, _hungarian, _icelandic, _ido, _igbo, _indonesian, _interlingua, _interlingue, _inuktitut, _inupiaq, _irish, _italian, _japanese, _javanese, _kalaallisut, _kannada, _kanuri, _kashmiri, _kazakh, _khmer, _kikuyu, _kinyarwanda, _kirghiz, _komi, _kongo, _korean, _kuanyama, _kurdish, _lao, _latin, _latvian, _limburgan, _lingala, _lithuanian, _lubaKatanga, _luxembourgish, _macedonian, _malagasy, _malay, _malayalam, _maltese, _manx, _maori, _marathi, _marshallese, _moldavian, _mongolian,_montenegrin, _nauru, _navajo, _ndonga, _nepali, _northNdebele, _northernSami, _norwegian, _norwegianBokmal, _norwegianNynorsk, _nyanja, _occitan, _ojibwa, _oriya, _oromo, _ossetian, _pali, _panjabi, _papiamentu, _persian, _pinyin, _polish, _portuguese, _pushto, _quechua, _romanian, _rundi, _russian, _samoan, _sango, _sanskrit, _sardinian, _serbian, _shona, _sichuanYi, _sindhi, _sinhala, _slovak, _slovenian, _somali, _southNdebele, _southernSotho, _spanish, _sundanese, _swahili, _swati, _swedish, _tagalog, _tahitian, _tajik, _tamil, _tatar, _telugu, _thai, _tibetan, _tigrinya, _tonga, _tsonga, _tswana, _turkish, _turkmen, _twi, _uighur, _ukrainian, _urdu, _uzbek, _valencian, _venda, _vietnamese, _volapuk, _walloon, _welsh, _wolof, _xhosa, _yiddish, _yoruba, _zhuang, _zulu
		};

		/// <summary>
		/// ToDictionary throws on a duplicate key, so every Code in the list must be unique. A
		/// duplicate would fail static initialization on first use of the class. Keys are matched
		/// exactly, which is why every code is stored in upper case.
		/// </summary>
		private static readonly Dictionary<string, Language> _codeToLanguage = _languages.ToDictionary(language => language.Code);

		/// <summary>
		/// Given a code, returns an associated language, or null if the code is not found.
		/// </summary>
		/// <param name="code"></param>
		/// <remarks>This might make more sense as a TryGetLanguageFromCode pattern but it is not.</remarks>
		/// <returns></returns>
		public static Language FromCode(string code)
		{
			Language language = null;
			// The input is upper-cased before lookup, so "eng" and "ENG" both find English. A null
			// code throws at ToUpper. An unknown code leaves language null.
			_codeToLanguage.TryGetValue(code.ToUpper(), out language);
			return language;
		}

		#region IComparable<Language> methods

		/// <summary>
		/// Compares to another language object. This method does not handle nulls.
		/// </summary>
		/// <param name="other"></param>
		/// <returns></returns>
		public int CompareTo(Language other)
		{
			// Ordering depends on Code alone, so instances with equal codes compare as 0 whatever
			// their Name.
			return Code.CompareTo(other.Code);
		}

		#endregion

		#region IEquatable<Language> methods

		/// <summary>
		/// Tests for equality with another language object. This method does not handle nulls.
		/// </summary>
		/// <param name="other"></param>
		/// <returns></returns>
		public bool Equals(Language other)
		{
			// This compares by code, not by reference. Clones and deserialized copies equal the
			// static instance here, but the == operator still compares references.
			return Code == other.Code;
		}

		#endregion

		#region ICloneable methods

		/// <summary>
		/// Clones this language object, returning a new instance.
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			// The copy is shallow. Code and Name are immutable strings, so the clone is equal to
			// the original by Equals but is a different reference.
			return MemberwiseClone();
		}

		#endregion

		#region Object overrides

		/// <summary>
		/// Tests for equality with another language object.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override bool Equals(object obj)
		{
			if (obj is Language)
			{
				return Equals((Language)obj);
			}
			// For anything that is not a Language, including null, reference equality with this
			// instance is false.
			return base.Equals(obj);
		}

		/// <summary>
		/// Gets the identifying hash code for this object.
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			// This hashes the same field Equals compares, so equal languages share a hash code and
			// Name has no effect.
			return Code.GetHashCode();
		}

		/// <summary>
		/// Gets the (unicode) string representation of this object.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// Returning the code lets FromCode(language.ToString()) recover the static instance
			// for every entry in the list.
			return Code;
		}

		#endregion
	}
}
