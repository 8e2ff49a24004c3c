/*
 * Seven hazard entries keyed by three-letter codes, from "COR" to "UNK", add themselves to List as
 * they are constructed. GetTable0871 turns a code or description into the entry, and ToString
 * returns the code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0871
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0871(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;

            if (!List.Contains(this))
                List.Add(this);
        }

        public static Table0871? GetTable0871(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
                return null;
            // The first Where drops null elements, the second keeps those whose Value or
            // Description equals matchname ignoring case, and FirstOrDefault returns the earliest
            // match or null; "tox" yields Toxic, "injury" yields null.
            return List
                .Where(item => (item is not null))
                .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                               string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        #region Static

        /// <summary>
        /// Declared above the entries because each constructor calls Contains and Add on it; if it
        /// came later it would still be null at that point.
        /// </summary>
        public static readonly List<Table0871> List = new List<Table0871>();

        public static readonly Table0871 Corrosive = new Table0871("COR", "Corrosive", "Corrosive");
        public static readonly Table0871 Flammable = new Table0871("FLA", "Flammable", "Flammable");
        public static readonly Table0871 Explosive = new Table0871("EXP", "Explosive", "Explosive");
        public static readonly Table0871 InjuryHazard = new Table0871("INJ", "Injury Hazard", "Injury Hazard");
        public static readonly Table0871 Toxic = new Table0871("TOX", "Toxic", "Toxic");
        public static readonly Table0871 Radioactive = new Table0871("RAD", "Radioactive", "Radioactive");
        public static readonly Table0871 Unknown = new Table0871("UNK", "Unknown", "Unknown");
        #endregion

        public override string ToString()
        {
            return Value;
        }
    }
}
