/*
 * Defines two predefined entries, SFHB and FLUR, which add themselves to the shared static List as
 * they are initialised. GetTable0375 maps code or description text to one of them, and ToString
 * returns the code.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0375
    {

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;
        /// <summary>
        /// Must precede SFHB and FLUR so their constructors find an existing list to append to.
        /// </summary>
        public static readonly List<Table0375> List = new List<Table0375>();
        public static readonly Table0375 SFHB = new Table0375("SFHB", "Stromal free hemoglobin preparations", "Stromal free hemoglobin preparations");
        public static readonly Table0375 FLUR = new Table0375("FLUR", "Fluorocarbons", "Fluorocarbons");

        public Table0375(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            if (!List.Contains(this)) { List.Add(this); }
        }

        /// <summary>
        /// Null or empty input gives null; "flur" and "Fluorocarbons" in any case return FLUR, and
        /// text matching neither code nor description gives null.
        /// </summary>
        public static Table0375 GetTable0375(string matchname)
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
