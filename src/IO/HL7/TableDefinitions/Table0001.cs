/*
 * Holds a fixed set of sex and gender codes, each with an English description and a German
 * reading, and finds an entry by code or by description. Each instance adds itself to the shared
 * List while it is being built. List must therefore be declared before the static entries: field
 * initializers run in textual order, and a List declared later would still be null when A is
 * constructed.
 */
namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0001
    {
        public static readonly List<Table0001> List = [];
        public static readonly Table0001 A = new("A", "Ambiguous", "mehrdeutig");
        public static readonly Table0001 F = new("F", "Female", "weiblich");
        public static readonly Table0001 M = new("M", "Male", "männlich");
        public static readonly Table0001 N = new("N", "Not applicable", "nicht zutreffend");
        public static readonly Table0001 O = new("O", "Othere", "andere");
        public static readonly Table0001 U = new("U", "Unknown", "unbekannt");
        public static readonly Table0001 X = new("X", "Intended for situations where the gender or sex representation of the individual is not strictly male, or strictly female, and is driven by jurisdictional requirements, personal needs, or legal boundaries", "Intended for situations where the gender or sex representation of the individual is not strictly male, or strictly female, and is driven by jurisdictional requirements, personal needs, or legal boundaries");

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;
        public Table0001(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            // Table0001 does not override Equals, so Contains compares references and a newly
            // built instance is always appended.
            if (!List.Contains(this))
                List.Add(this);
        }
        public static Table0001? GetTable0001(string matchname)
        {
            // Null or empty input returns null. Otherwise the first entry whose code or
            // description matches, ignoring case, is returned, so "m" and "MALE" both give M.
            if (string.IsNullOrEmpty(matchname)) return null;

            return List
               .Where(item => item != null)
               .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                            string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
               .FirstOrDefault();
        }
        public override string ToString()
        {
            return Value;
        }
    }
}
