/*
 * Keeps four single-letter entries, O, R, D and F, which add themselves to the static List in that
 * order as their fields are initialised. GetTable0389 resolves a letter or a full description,
 * ignoring case, and ToString returns the letter.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0389
    {

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;
        /// <summary>
        /// Must precede the four entries, whose constructors append to it during static
        /// initialisation.
        /// </summary>
        public static readonly List<Table0389> List = new List<Table0389>();
        public static readonly Table0389 O = new Table0389("O", "Original, first run", "Original, first run");
        public static readonly Table0389 R = new Table0389("R", "Repeated without dilution", "Repeated without dilution");
        public static readonly Table0389 D = new Table0389("D", "Repeated with dilution", "Repeated with dilution");
        public static readonly Table0389 F = new Table0389("F", "Reflex test", "Reflex test");

        public Table0389(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            if (!List.Contains(this)) { List.Add(this); }
        }

        /// <summary>
        /// Returns null for null or empty input or no match. "d" returns D and "reflex test"
        /// returns F; "Repeated" alone returns null, because only a whole description or code
        /// matches.
        /// </summary>
        public static Table0389 GetTable0389(string matchname)
        {
            if (string.IsNullOrEmpty(matchname)) { return null; }
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }
    }
}
