using System;
using System.Collections.Generic;

namespace BRARETIA.GoogleAPI
{
  /// <summary>
  /// Reads and stores information about a language.
  /// </summary>
  public class Languages : IEquatable<Languages>
  {
    /// <summary>
    /// Name of the language.
    /// </summary>
    public readonly string Name;
    /// <summary>
    /// Short 2 letter code for the language.
    /// </summary>
    public readonly string Code;

    /// <summary>
    /// Both maps must be declared above the static instances. Static field initializers run in
    /// textual order, and every instance registers itself from its constructor. Declared further
    /// down, the maps would still be null when the first language is created, and type
    /// initialization would fail with TypeInitializationException. Keys compare ordinally and
    /// ignore case, so "german", "GERMAN" and "German" all find the same entry.
    /// </summary>
    private static readonly Dictionary<string, Languages>
      _ByName = new(StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// Codes are also matched ignoring case, so "zh-cn" finds CHINESE_SIMPLIFIED. Some codes are
    /// registered twice; the constructor decides which instance wins.
    /// </summary>
    private static readonly Dictionary<string, Languages>
      _ByCode = new(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// All available languages.
    /// </summary>
    public static IReadOnlyCollection<Languages> List
    {
      // A live view of the name map, not a copy. Each registered name appears once, so instances
      // that share a code, such as FARSI and PERSIAN, are both listed, as are Default and UNKNOWN.
      // Dictionary order is not guaranteed, so callers must not rely on declaration order.
      get { return _ByName.Values; }
    }

    /// <summary>
    /// Register a language.
    /// </summary>
    /// <param name="name">Full name of the language.</param>
    /// <param name="code">2 letter code of the langauage.</param>
    private Languages(string name, string code)
    {
      // Name and Code are set before registering, so the maps never hold an instance whose keys
      // are unset. The constructor is private, and registration happens as each static field below
      // is initialized during type initialization.
      Name = name;
      // Name and Code are readonly, so an instance's keys cannot change after registration, and
      // the map entries stay consistent with them.
      Code = code;
      // The indexer overwrites an entry rather than throwing on a duplicate key, so a later
      // registration replaces an earlier one with the same name or code.
      _ByName[name] = this;
      // "fa" is registered by FARSI and then PERSIAN, and "tl" by FILIPINO and then TAGALOG.
      // Lookups by those codes therefore return PERSIAN and TAGALOG, while the earlier instances
      // stay reachable by name.
      _ByCode[code] = this;
    }

    /// <summary>
    /// Get a language by either its name or its code.
    /// </summary>
    /// <param name="input">Name or code to search for.</param>
    /// <returns>Language.</returns>
    public static Languages Get(string input)
    {
      // Null, empty or whitespace input returns null without touching either map.
      if (String.IsNullOrWhiteSpace(input))
        return null;
      Languages language;
      // Names are tried before codes, so text that is both a name and a code resolves to the named
      // language. No match returns null, not UNKNOWN or Default. Input is not trimmed, so " de"
      // finds nothing.
      return _ByName.TryGetValue(input, out language) ? language : _ByCode.TryGetValue(input, out language) ? language : null;
    }

    /// <summary>
    /// Static instance wrapping Default, meaning no language filter.
    /// </summary>
    public static Languages Default = new("Default", "Default");

    /// <summary>
    /// Static instance wrapping AFRIKAANS
    /// </summary>
    public static Languages AFRIKAANS = new("AFRIKAANS", "af");
    /// <summary>
    /// Static instance wrapping ALBANIAN
    /// </summary>
    public static Languages ALBANIAN = new("ALBANIAN", "sq");
    /// <summary>
    /// Static instance wrapping AMHARIC
    /// </summary>
    public static Languages AMHARIC = new("AMHARIC", "am");
    /// <summary>
    /// Static instance wrapping ARABIC
    /// </summary>
    public static Languages ARABIC = new("ARABIC", "ar");
    /// <summary>
    /// Static instance wrapping ARMENIAN
    /// </summary>
    public static Languages ARMENIAN = new("ARMENIAN", "hy");
    /// <summary>
    /// Static instance wrapping AZERBAIJANI
    /// </summary>
    public static Languages AZERBAIJANI = new("AZERBAIJANI", "az");
    /// <summary>
    /// Static instance wrapping BASQUE
    /// </summary>
    public static Languages BASQUE = new("BASQUE", "eu");
    /// <summary>
    /// Static instance wrapping BELARUSIAN
    /// </summary>
    public static Languages BELARUSIAN = new("BELARUSIAN", "be");
    /// <summary>
    /// Static instance wrapping BENGALI
    /// </summary>
    public static Languages BENGALI = new("BENGALI", "bn");
    /// <summary>
    /// Static instance wrapping BIHARI
    /// </summary>
    public static Languages BIHARI = new("BIHARI", "bh");
    /// <summary>
    /// Static instance wrapping BRETON
    /// </summary>
    public static Languages BRETON = new("BRETON", "br");
    /// <summary>
    /// Static instance wrapping BULGARIAN
    /// </summary>
    public static Languages BULGARIAN = new("BULGARIAN", "bg");
    /// <summary>
    /// Static instance wrapping BURMESE
    /// </summary>
    public static Languages BURMESE = new("BURMESE", "my");
    /// <summary>
    /// Static instance wrapping CATALAN
    /// </summary>
    public static Languages CATALAN = new("CATALAN", "ca");
    /// <summary>
    /// Static instance wrapping CHEROKEE
    /// </summary>
    public static Languages CHEROKEE = new("CHEROKEE", "chr");
    /// <summary>
    /// Static instance wrapping CHINESE
    /// </summary>
    public static Languages CHINESE = new("CHINESE", "zh");
    /// <summary>
    /// Static instance wrapping CHINESE_SIMPLIFIED
    /// </summary>
    public static Languages CHINESE_SIMPLIFIED = new("CHINESE (SIMPLIFIED)", "zh-CN");
    /// <summary>
    /// Static instance wrapping CHINESE_TRADITIONAL
    /// </summary>
    public static Languages CHINESE_TRADITIONAL = new("CHINESE (TRADITIONAL)", "zh-TW");
    /// <summary>
    /// Static instance wrapping CORSICAN
    /// </summary>
    public static Languages CORSICAN = new("CORSICAN", "co");
    /// <summary>
    /// Static instance wrapping CROATIAN
    /// </summary>
    public static Languages CROATIAN = new("CROATIAN", "hr");
    /// <summary>
    /// Static instance wrapping CZECH
    /// </summary>
    public static Languages CZECH = new("CZECH", "cs");
    /// <summary>
    /// Static instance wrapping DANISH
    /// </summary>
    public static Languages DANISH = new("DANISH", "da");
    /// <summary>
    /// Static instance wrapping DHIVEHI
    /// </summary>
    public static Languages DHIVEHI = new("DHIVEHI", "dv");
    /// <summary>
    /// Static instance wrapping DUTCH
    /// </summary>
    public static Languages DUTCH = new("DUTCH", "nl");
    /// <summary>
    /// Static instance wrapping ENGLISH
    /// </summary>
    public static Languages ENGLISH = new("ENGLISH", "en");
    /// <summary>
    /// Static instance wrapping ENGLISH_AUSTRALIAN
    /// </summary>
    public static Languages ENGLISH_AUSTRALIAN = new("ENGLISH (AUSTRALIAN)", "en-AU");
    /// <summary>
    /// Static instance wrapping ENGLISH_GREATBRITAIN
    /// </summary>
    public static Languages ENGLISH_GREATBRITAIN = new("ENGLISH (GREAT BRITAIN)", "en-GB");
    /// <summary>
    /// Static instance wrapping ESPERANTO
    /// </summary>
    public static Languages ESPERANTO = new("ESPERANTO", "eo");
    /// <summary>
    /// Static instance wrapping ESTONIAN
    /// </summary>
    public static Languages ESTONIAN = new("ESTONIAN", "et");
    /// <summary>
    /// Static instance wrapping FARSI
    /// </summary>
    public static Languages FARSI = new("FARSI", "fa");
    /// <summary>
    /// Static instance wrapping FAROESE
    /// </summary>
    public static Languages FAROESE = new("FAROESE", "fo");
    /// <summary>
    /// Static instance wrapping FILIPINO
    /// </summary>
    public static Languages FILIPINO = new("FILIPINO", "tl");
    /// <summary>
    /// Static instance wrapping FINNISH
    /// </summary>
    public static Languages FINNISH = new("FINNISH", "fi");
    /// <summary>
    /// Static instance wrapping FRENCH
    /// </summary>
    public static Languages FRENCH = new("FRENCH", "fr");
    /// <summary>
    /// Static instance wrapping FRISIAN
    /// </summary>
    public static Languages FRISIAN = new("FRISIAN", "fy");
    /// <summary>
    /// Static instance wrapping GALICIAN
    /// </summary>
    public static Languages GALICIAN = new("GALICIAN", "gl");
    /// <summary>
    /// Static instance wrapping GEORGIAN
    /// </summary>
    public static Languages GEORGIAN = new("GEORGIAN", "ka");
    /// <summary>
    /// Static instance wrapping GERMAN
    /// </summary>
    public static Languages GERMAN = new("GERMAN", "de");
    /// <summary>
    /// Static instance wrapping GREEK
    /// </summary>
    public static Languages GREEK = new("GREEK", "el");
    /// <summary>
    /// Static instance wrapping GUJARATI
    /// </summary>
    public static Languages GUJARATI = new("GUJARATI", "gu");
    /// <summary>
    /// Static instance wrapping HAITIAN_CREOLE
    /// </summary>
    public static Languages HAITIAN_CREOLE = new("HAITIAN_CREOLE", "ht");
    /// <summary>
    /// Static instance wrapping HEBREW
    /// </summary>
    public static Languages HEBREW = new("HEBREW", "iw");
    /// <summary>
    /// Static instance wrapping HINDI
    /// </summary>
    public static Languages HINDI = new("HINDI", "hi");
    /// <summary>
    /// Static instance wrapping HUNGARIAN
    /// </summary>
    public static Languages HUNGARIAN = new("HUNGARIAN", "hu");
    /// <summary>
    /// Static instance wrapping ICELANDIC
    /// </summary>
    public static Languages ICELANDIC = new("ICELANDIC", "is");
    /// <summary>
    /// Static instance wrapping INDONESIAN
    /// </summary>
    public static Languages INDONESIAN = new("INDONESIAN", "id");
    /// <summary>
    /// Static instance wrapping INUKTITUT
    /// </summary>
    public static Languages INUKTITUT = new("INUKTITUT", "iu");
    /// <summary>
    /// Static instance wrapping IRISH
    /// </summary>
    public static Languages IRISH = new("IRISH", "ga");
    /// <summary>
    /// Static instance wrapping ITALIAN
    /// </summary>
    public static Languages ITALIAN = new("ITALIAN", "it");
    /// <summary>
    /// Static instance wrapping JAPANESE
    /// </summary>
    public static Languages JAPANESE = new("JAPANESE", "ja");
    /// <summary>
    /// Static instance wrapping JAVANESE
    /// </summary>
    public static Languages JAVANESE = new("JAVANESE", "jw");
    /// <summary>
    /// Static instance wrapping KANNADA
    /// </summary>
    public static Languages KANNADA = new("KANNADA", "kn");
    /// <summary>
    /// Static instance wrapping KAZAKH
    /// </summary>
    public static Languages KAZAKH = new("KAZAKH", "kk");
    /// <summary>
    /// Static instance wrapping KHMER
    /// </summary>
    public static Languages KHMER = new("KHMER", "km");
    /// <summary>
    /// Static instance wrapping KOREAN
    /// </summary>
    public static Languages KOREAN = new("KOREAN", "ko");
    /// <summary>
    /// Static instance wrapping KURDISH
    /// </summary>
    public static Languages KURDISH = new("KURDISH", "ku");
    /// <summary>
    /// Static instance wrapping KYRGYZ
    /// </summary>
    public static Languages KYRGYZ = new("KYRGYZ", "ky");
    /// <summary>
    /// Static instance wrapping LAO
    /// </summary>
    public static Languages LAO = new("LAO", "lo");
    /// <summary>
    /// Static instance wrapping LATIN
    /// </summary>
    public static Languages LATIN = new("LATIN", "la");
    /// <summary>
    /// Static instance wrapping LATVIAN
    /// </summary>
    public static Languages LATVIAN = new("LATVIAN", "lv");
    /// <summary>
    /// Static instance wrapping LITHUANIAN
    /// </summary>
    public static Languages LITHUANIAN = new("LITHUANIAN", "lt");
    /// <summary>
    /// Static instance wrapping LUXEMBOURGISH
    /// </summary>
    public static Languages LUXEMBOURGISH = new("LUXEMBOURGISH", "lb");
    /// <summary>
    /// Static instance wrapping MACEDONIAN
    /// </summary>
    public static Languages MACEDONIAN = new("MACEDONIAN", "mk");
    /// <summary>
    /// Static instance wrapping MALAY
    /// </summary>
    public static Languages MALAY = new("MALAY", "ms");
    /// <summary>
    /// Static instance wrapping MALAYALAM
    /// </summary>
    public static Languages MALAYALAM = new("MALAYALAM", "ml");
    /// <summary>
    /// Static instance wrapping MALTESE
    /// </summary>
    public static Languages MALTESE = new("MALTESE", "mt");
    /// <summary>
    /// Static instance wrapping MAORI
    /// </summary>
    public static Languages MAORI = new("MAORI", "mi");
    /// <summary>
    /// Static instance wrapping MARATHI
    /// </summary>
    public static Languages MARATHI = new("MARATHI", "mr");
    /// <summary>
    /// Static instance wrapping MONGOLIAN
    /// </summary>
    public static Languages MONGOLIAN = new("MONGOLIAN", "mn");
    /// <summary>
    /// Static instance wrapping NEPALI
    /// </summary>
    public static Languages NEPALI = new("NEPALI", "ne");
    /// <summary>
    /// Static instance wrapping NORWEGIAN
    /// </summary>
    public static Languages NORWEGIAN = new("NORWEGIAN", "no");
    /// <summary>
    /// Static instance wrapping NORWEGIAN_NYNORSK
    /// </summary>
    public static Languages NORWEGIAN_NYNORSK = new("NORWEGIAN NYNORSK", "nn");
    /// <summary>
    /// Static instance wrapping OCCITAN
    /// </summary>
    public static Languages OCCITAN = new("OCCITAN", "oc");
    /// <summary>
    /// Static instance wrapping ORIYA
    /// </summary>
    public static Languages ORIYA = new("ORIYA", "or");
    /// <summary>
    /// Static instance wrapping PASHTO
    /// </summary>
    public static Languages PASHTO = new("PASHTO", "ps");
    /// <summary>
    /// Static instance wrapping PERSIAN
    /// </summary>
    public static Languages PERSIAN = new("PERSIAN", "fa");
    /// <summary>
    /// Static instance wrapping POLISH
    /// </summary>
    public static Languages POLISH = new("POLISH", "pl");
    /// <summary>
    /// Static instance wrapping PORTUGUESE
    /// </summary>
    public static Languages PORTUGUESE = new("PORTUGUESE", "pt");
    /// <summary>
    /// Static instance wrapping PORTUGUESE_BRAZIL
    /// </summary>
    public static Languages PORTUGUESE_BRAZIL = new("PORTUGUESE (BRAZIL)", "pt-BR");
    /// <summary>
    /// Static instance wrapping PORTUGUESE_PORTUGAL
    /// </summary>
    public static Languages PORTUGUESE_PORTUGAL = new("PORTUGUESE (PORTUGAL)", "pt-PT");
    /// <summary>
    /// Static instance wrapping PUNJABI
    /// </summary>
    public static Languages PUNJABI = new("PUNJAB", "pa");
    /// <summary>
    /// Static instance wrapping QUECHUA
    /// </summary>
    public static Languages QUECHUA = new("QUECHUA", "qu");
    /// <summary>
    /// Static instance wrapping ROMANSCH
    /// </summary>
    public static Languages ROMANSCH = new("ROMANSCH", "rm");
    /// <summary>
    /// Static instance wrapping ROMANIAN
    /// </summary>
    public static Languages ROMANIAN = new("ROMANIAN", "ro");
    /// <summary>
    /// Static instance wrapping RUSSIAN
    /// </summary>
    public static Languages RUSSIAN = new("RUSSIAN", "ru");
    /// <summary>
    /// Static instance wrapping SANSKRIT
    /// </summary>
    public static Languages SANSKRIT = new("SANSKRIT", "sa");
    /// <summary>
    /// Static instance wrapping SCOTS_GAELIC
    /// </summary>
    public static Languages SCOTS_GAELIC = new("SCOTS_GAELIC", "gd");
    /// <summary>
    /// Static instance wrapping SERBIAN
    /// </summary>
    public static Languages SERBIAN = new("SERBIAN", "sr");
    /// <summary>
    /// Static instance wrapping SINDHI
    /// </summary>
    public static Languages SINDHI = new("SINDHI", "sd");
    /// <summary>
    /// Static instance wrapping SINHALESE
    /// </summary>
    public static Languages SINHALESE = new("SINHALESE", "si");
    /// <summary>
    /// Static instance wrapping SLOVAK
    /// </summary>
    public static Languages SLOVAK = new("SLOVAK", "sk");
    /// <summary>
    /// Static instance wrapping SLOVENIAN
    /// </summary>
    public static Languages SLOVENIAN = new("SLOVENIAN", "sl");
    /// <summary>
    /// Static instance wrapping SPANISH
    /// </summary>
    public static Languages SPANISH = new("SPANISH", "es");
    /// <summary>
    /// Static instance wrapping SUNDANESE
    /// </summary>
    public static Languages SUNDANESE = new("SUNDANESE", "su");
    /// <summary>
    /// Static instance wrapping SWAHILI
    /// </summary>
    public static Languages SWAHILI = new("SWAHILI", "sw");
    /// <summary>
    /// Static instance wrapping SWEDISH
    /// </summary>
    public static Languages SWEDISH = new("SWEDISH", "sv");
    /// <summary>
    /// Static instance wrapping SYRIAC
    /// </summary>
    public static Languages SYRIAC = new("SYRIAC", "syr");
    /// <summary>
    /// Static instance wrapping TAGALOG
    /// </summary>
    public static Languages TAGALOG = new("TAGALOG", "tl");
    /// <summary>
    /// Static instance wrapping TAJIK
    /// </summary>
    public static Languages TAJIK = new("TAJIK", "tg");
    /// <summary>
    /// Static instance wrapping TAMIL
    /// </summary>
    public static Languages TAMIL = new("TAMIL", "ta");
    /// <summary>
    /// Static instance wrapping TATAR
    /// </summary>
    public static Languages TATAR = new("TATAR", "tt");
    /// <summary>
    /// Static instance wrapping TELUGU
    /// </summary>
    public static Languages TELUGU = new("TELUGU", "te");
    /// <summary>
    /// Static instance wrapping THAI
    /// </summary>
    public static Languages THAI = new("THAI", "th");
    /// <summary>
    /// Static instance wrapping TIBETAN
    /// </summary>
    public static Languages TIBETAN = new("TIBETAN", "bo");
    /// <summary>
    /// Static instance wrapping TONGA
    /// </summary>
    public static Languages TONGA = new("TONGA", "to");
    /// <summary>
    /// Static instance wrapping TURKISH
    /// </summary>
    public static Languages TURKISH = new("TURKISH", "tr");
    /// <summary>
    /// Static instance wrapping UKRAINIAN
    /// </summary>
    public static Languages UKRAINIAN = new("UKRAINIAN", "uk");
    /// <summary>
    /// Static instance wrapping URDU
    /// </summary>
    public static Languages URDU = new("URDU", "ur");
    /// <summary>
    /// Static instance wrapping UZBEK
    /// </summary>
    public static Languages UZBEK = new("UZBEK", "uz");
    /// <summary>
    /// Static instance wrapping UIGHUR
    /// </summary>
    public static Languages UIGHUR = new("UIGHUR", "ug");
    /// <summary>
    /// Static instance wrapping VIETNAMESE
    /// </summary>
    public static Languages VIETNAMESE = new("VIETNAMESE", "vi");
    /// <summary>
    /// Static instance wrapping WELSH
    /// </summary>
    public static Languages WELSH = new("WELSH", "cy");
    /// <summary>
    /// Static instance wrapping YIDDISH
    /// </summary>
    public static Languages YIDDISH = new("YIDDISH", "yi");
    /// <summary>
    /// Static instance wrapping YORUBA
    /// </summary>
    public static Languages YORUBA = new("YORUBA", "yo");
    /// <summary>
    /// Static instance wrapping UNKNOWN
    /// </summary>
    public static Languages UNKNOWN = new("UNKNOWN", "");

    /// <summary>
    /// Returns the Name.
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
      // Returns the full name, e.g. "CHINESE (SIMPLIFIED)", not the code.
      return Name;
    }

    /// <summary>
    /// Tests for equality between this and another instance based on name only
    /// </summary>
    /// <param name="other">Other instqnce</param>
    /// <returns>Equality</returns>
    public bool Equals(Languages other)
    {
      // A null argument is never equal.
      if (other == null) return false;
      // The same instance skips the string comparison.
      if (ReferenceEquals(this, other)) return true;
      // The name alone decides, ignoring case. Code plays no part, so FARSI and PERSIAN are
      // unequal although they share "fa".
      return string.Equals(Name, other.Name, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Tests for equality between this and another instance based on name only
    /// </summary>
    /// <param name="obj">Other instqnce</param>
    /// <returns>Equality</returns>
    public override bool Equals(object obj)
    {
      // Objects that are not Languages, including null, are unequal; everything else defers to the
      // typed overload.
      return obj is Languages language && Equals(language);
    }

    /// <summary>
    /// Returns the hash code of the name.
    /// </summary>
    public override int GetHashCode()
    {
      // Uses the same case-insensitive comparer as Equals, so names that are equal in any casing
      // hash alike. Keep the two in step if either changes.
      return StringComparer.OrdinalIgnoreCase.GetHashCode(Name);
    }
  }
}
