/*
 * Two registries of fixed options, one for output formats and one for languages, each entry with a
 * display name and a code. Every constructed instance adds itself to its class's static List.
 * GetFormat and GetLanguage look up an entry by either name or code, ignoring case.
 */
namespace BRARETIA.Map.OpenStreetMapAPI
{
    public class Formats
    {
        /// <summary>
        /// This must stay declared before the instances below. Static fields initialize in textual
        /// order, so moving it down would leave it null when their constructors call List.Contains.
        /// </summary>
        public static readonly List<Formats> List = [];

        public static readonly Formats HTML = new Formats("HTML", "html");

        public static readonly Formats XML = new Formats("XML", "xml");

        public static readonly Formats JSON = new Formats("JSON", "json");

        public readonly string Name;

        public readonly string Code;

        public Formats(string name, string code)
        {
            Name = name;
            Code = code;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// Returns the first registered entry whose Name or Code matches, so "xml" or "XML" both
        /// give XML. Null, empty or unknown input gives null.
        /// </summary>
        public static Formats GetFormat(string formatname)
        {
            if (string.IsNullOrEmpty(formatname))
            {
                return null;
            }
            return List!
                .Where(item => item != null)
                .Where(item => string.Equals(item.Name, formatname, StringComparison.OrdinalIgnoreCase) ||
                               string.Equals(item.Code, formatname, StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();
        }

        public override string ToString() => Name;
    }

    public class Languages
    {
        public static readonly List<Languages> List = [];

        public static readonly Languages de = new Languages("de", "de");

        public static readonly Languages enUS = new Languages("enUS", "en-US");

        public readonly string Name;

        public readonly string Code;

        public Languages(string name, string code)
        {
            Name = name;
            Code = code;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }
    
        /// <summary>
        /// Matches the same way as GetFormat, so "en-US" and "enUS" both give enUS.
        /// </summary>
        public static Languages GetLanguage(string languagename)
        {
            if (string.IsNullOrEmpty(languagename))
            {
                return null;
            }
            return List!
                .Where(item => item != null)
                .Where(item => string.Equals(item.Name, languagename, StringComparison.OrdinalIgnoreCase) ||
                               string.Equals(item.Code, languagename, StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();
        }

        public override string ToString() => Name;
    }
}
