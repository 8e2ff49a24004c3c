/*
 * Holds a fixed set of marital status codes with English descriptions and German readings, and
 * finds an entry by code or by description. The static entries are created in declaration order
 * after List, and each constructor call adds the new instance to List. GetTable0002 searches List
 * in that same order. Because the constructor is public, more entries can be created at run time;
 * they are appended after the built-in ones.
 */
namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0002
    {

        public static readonly List<Table0002> List = [];
        public static readonly Table0002 A = new("A", "Separated", "getrennt lebend");
        public static readonly Table0002 B = new("B", "Unmarried", "ledig");
        public static readonly Table0002 C = new("C", "Common law", "eheähnliche Gemeinschaft");
        public static readonly Table0002 D = new("D", "Divorced", "geschieden");
        public static readonly Table0002 E = new("E", "Legally Separated", "rechtskräftig getrennt");
        public static readonly Table0002 G = new("G", "Living together", "zusammenlebend");
        public static readonly Table0002 I = new("I", "Interlocutory", "I");
        public static readonly Table0002 M = new("M", "Married", "verheiratet");
        public static readonly Table0002 N = new("N", "Annulled", "annulliert");
        public static readonly Table0002 O = new("O", "Other", "sonstiges");
        public static readonly Table0002 P = new("P", "Domestic partner", "häuslicher Partner");
        public static readonly Table0002 R = new("R", "Registered domestic partner", "R");
        public static readonly Table0002 S = new("S", "Single", "allein lebend");
        public static readonly Table0002 T = new("T", "Unreported", "keine Angabe");
        public static readonly Table0002 U = new("U", "Unknown", "unbekannt");
        public static readonly Table0002 W = new("W", "Widowed", "verwitwet");
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;
        public Table0002(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            // Without an Equals override, Contains checks references, so each new instance is
            // added.
            if (!List.Contains(this))
                List.Add(this);
        }
        public static Table0002? GetTable0002(string matchname)
        {
            // Returns null for null or empty input. Otherwise it matches Value or Description
            // ignoring case, so "d" or "divorced" gives D, and it returns null when nothing
            // matches.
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
