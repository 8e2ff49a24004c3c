/*
 * Holds a single predefined entry, CNTM, which registers itself in the static List, and lets
 * GetTable0374 resolve it by code or description and ToString render its code.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0374
    {

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;
        /// <summary>
        /// Placed above CNTM so that the list exists before CNTM's constructor adds to it.
        /// </summary>
        public static readonly List<Table0374> List = new List<Table0374>();
        public static readonly Table0374 CNTM = new Table0374("CNTM", "Present, type of contamination unspecified", "Present, type of contamination unspecified");

        public Table0374(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            if (!List.Contains(this)) { List.Add(this); }
        }

        /// <summary>
        /// With only one predefined entry, this returns CNTM for "cntm" or for the full description
        /// in any case, and null for anything else, including null or empty input.
        /// </summary>
        public static Table0374 GetTable0374(string matchname)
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
