/*
 * Defines eleven employment-status codes as static instances whose field names add an ES_ prefix,
 * since several codes are bare digits that cannot be C# identifiers. Each instance appends itself
 * to List during type initialization, GetTable0066 converts incoming code or description text back
 * to an instance, and ToString converts an instance back to its code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0066
    {
        #region constants
        /// <summary>
        /// Has to be declared before the ES_ fields; static initializers run in source order and
        /// every constructor below adds to this list, which would still be null otherwise.
        /// </summary>
        public static readonly List<Table0066> List = new List<Table0066>();

        /// <summary>
        /// Full time employed
        /// </summary>
        public static readonly Table0066 ES_1 = new Table0066("1", "Full time employed", "Vollzeit");

        /// <summary>
        /// Part time employed
        /// </summary>
        public static readonly Table0066 ES_2 = new Table0066("2", "Part time employed", "Teilzeit");

        /// <summary>
        /// Unemployed
        /// </summary>
        public static readonly Table0066 ES_3 = new Table0066("3", "Unemployed", "Nicht erwerbstätig");

        /// <summary>
        /// Self-employed
        /// </summary>
        public static readonly Table0066 ES_4 = new Table0066("4", "Self-employed", "Selbständig");

        /// <summary>
        /// Retired
        /// </summary>
        public static readonly Table0066 ES_5 = new Table0066("5", "Retired", "Pensioniert");

        /// <summary>
        /// On active military duty
        /// </summary>
        public static readonly Table0066 ES_6 = new Table0066("6", "On active military duty", "Militärdienst");

        /// <summary>
        /// Unknown
        /// </summary>
        public static readonly Table0066 ES_9 = new Table0066("9", "Unknown", "unbekannt");

        /// <summary>
        /// Contract, per diem
        /// </summary>
        public static readonly Table0066 ES_C = new Table0066("C", "Contract, per diem", "Vertrag, Tagegeld");

        /// <summary>
        /// Leave of absence (e.g. Family leave, sabbatical, etc.)
        /// </summary>
        public static readonly Table0066 ES_L = new Table0066("L", "Leave of absence (e.g. Family leave, sabbatical, etc.)", "Beurlaubung (z.B. Familienurlaub, Sabbatical etc.)");

        /// <summary>
        /// Other
        /// </summary>
        public static readonly Table0066 ES_O = new Table0066("O", "Other", "Andere");

        /// <summary>
        /// Temporarily unemployed
        /// </summary>
        public static readonly Table0066 ES_T = new Table0066("T", "Temporarily unemployed", "zeitweise ohne Anstellung");

        #endregion

        public readonly string Value;

        public readonly string Description;

        public readonly string GermanInterpretation;

        #region Constructor
        /// <summary>
        /// Callers may build extra instances; they land at the end of List, after the predefined
        /// ones, and so lose to any earlier entry with the same code during lookup.
        /// </summary>
        public Table0066(String value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;

            // Equals is not overridden, so this is a reference check that a newly built object
            // never passes, and the instance is added regardless of its code.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }
        #endregion

        /// <summary>
        /// Null or empty text returns null; other text returns the first entry, in List order,
        /// matching by code or description, or null if none does.
        /// </summary>
        public static Table0066 GetTable0066(string matchname)
        {
            if (String.IsNullOrEmpty(matchname))
            {
                return null;
            }
            // Example: "9" and "unknown" both return ES_9, "c" returns ES_C, while "Contract"
            // returns null because C's description is "Contract, per diem" and only whole-string
            // equality counts.
            return List
                .Where(item => item != null)
                .Where(item =>
                    String.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                    String.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)
                )
                .FirstOrDefault();
        }

        /// <summary>
        /// Returns the stored code, e.g. "5" for ES_5, rather than the field name.
        /// </summary>
        public override String ToString()
        {
            return Value;
        }

    }
}
