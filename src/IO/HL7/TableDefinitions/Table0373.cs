/*
 * Keeps eight predefined entries, each registering itself in the shared static List when its
 * static field is initialised, with GermanInterpretation set to the same text as the description.
 * GetTable0373 finds an entry by code or description, and ToString returns the code.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0373
    {

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;
        /// <summary>
        /// Order matters: this list must be created before the entries below, whose constructors
        /// add to it.
        /// </summary>
        public static readonly List<Table0373> List = new List<Table0373>();
        public static readonly Table0373 LDLP = new Table0373("LDLP", "LDL Precipitation", "LDL Precipitation");
        public static readonly Table0373 RECA = new Table0373("RECA", "Recalification", "Recalification");
        public static readonly Table0373 DEFB = new Table0373("DEFB", "Defibrination", "Defibrination");
        public static readonly Table0373 ACID = new Table0373("ACID", "Acidification", "Acidification");
        public static readonly Table0373 NEUT = new Table0373("NEUT", "Neutralization", "Neutralization");
        public static readonly Table0373 ALK = new Table0373("ALK", "Alkalization", "Alkalization");
        public static readonly Table0373 FILT = new Table0373("FILT", "Filtration", "Filtration");
        public static readonly Table0373 UFIL = new Table0373("UFIL", "Ultrafiltration", "Ultrafiltration");

        public Table0373(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            if (!List.Contains(this)) { List.Add(this); }
        }

        /// <summary>
        /// Returns null when the input is null or empty or when nothing matches. "ufil" and
        /// "ULTRAFILTRATION" both resolve to UFIL, because both code and description are compared
        /// ordinally with case ignored.
        /// </summary>
        public static Table0373 GetTable0373(string matchname)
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
