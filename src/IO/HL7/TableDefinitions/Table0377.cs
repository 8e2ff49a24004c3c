/*
 * Keeps two predefined entries, ATM and A60, in the shared static List that their constructors
 * fill, and resolves text to them through GetTable0377 by code or description; ToString gives the
 * code.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0377
    {

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;
        /// <summary>
        /// Needed before ATM and A60 are created, since their constructors add to this list.
        /// </summary>
        public static readonly List<Table0377> List = new List<Table0377>();
        public static readonly Table0377 ATM = new Table0377("ATM", "Opened container, atmosphere and duration unspecified", "Opened container, atmosphere and duration unspecified");
        public static readonly Table0377 A60 = new Table0377("A60", "Opened container, indoor atmosphere, 60 minutes duration", "Opened container, indoor atmosphere, 60 minutes duration");

        public Table0377(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            if (!List.Contains(this)) { List.Add(this); }
        }

        /// <summary>
        /// Null or empty input returns null. "a60" returns A60, and so does the full description in
        /// any case; a partial phrase such as "Opened container" matches neither entry and returns
        /// null.
        /// </summary>
        public static Table0377 GetTable0377(string matchname)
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
