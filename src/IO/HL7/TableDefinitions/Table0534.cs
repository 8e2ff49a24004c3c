/*
 * Defines the HL7 yes/no indicator codes, including last rites only, other and unknown, as static
 * instances that add themselves to List and are looked up through GetTable0534.
 */
#pragma warning disable CS1591
using System;
using System.Linq;
using System.Collections.Generic;

namespace BRARETIA.IO.HL7.TableDefinitions
{
	/// <summary>
    /// HL7 Table 0534 - Yes/no indicator 
	/// </summary>
    public class Table0534
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        /// <summary>
        /// Stores the three texts and then appends the instance to List, so the static entries Y,
        /// N, L, O and U each appear once, in declaration order.
        /// </summary>
        public Table0534(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        static public Table0534 GetTable0534(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // A null or empty argument never reaches the search. Otherwise "u" and "Unknown" both
            // return U, and "yes" returns Y.
            return List.Where(item => item != null)
                .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }

        /// <summary>
        /// Filled as the static entries below are constructed.
        /// </summary>
        public static readonly List<Table0534> List = new List<Table0534>();
        public static readonly Table0534 Y = new Table0534("Y", @"Yes", @"Ja");
        public static readonly Table0534 N = new Table0534("N", @"No", @"Nein");
        public static readonly Table0534 L = new Table0534("L", @"Last Rites only", @"Last Rites only");
        public static readonly Table0534 O = new Table0534("O", @"Other", @"Other");
        public static readonly Table0534 U = new Table0534("U", @"Unknown", @"unbekannt");
    }
}
#pragma warning restore CS1591
