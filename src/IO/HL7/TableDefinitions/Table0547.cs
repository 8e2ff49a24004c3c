/*
 * Defines the HL7 geographic division codes for county, state and country as static instances kept
 * in List and looked up by GetTable0547.
 */
#pragma warning disable CS1591
using System;
using System.Linq;
using System.Collections.Generic;

namespace BRARETIA.IO.HL7.TableDefinitions
{
	/// <summary>
    /// HL7 Table 0547 - Geographic division 
	/// </summary>
    public class Table0547
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0547(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        static public Table0547 GetTable0547(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // Compares against the code and the English description only, ignoring case. "n" or
            // "country" returns N, whereas the German "Land" or "Bundesland" returns null.
            return List.Where(item => item != null)
                .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();
        }

        public override string ToString()
        {
            // Converting an entry to a string gives its one-letter code, for example "S".
            return Value;
        }

        /// <summary>
        /// Holds C, S and N in declaration order; the constructor fills it as each static entry is
        /// created.
        /// </summary>
        public static readonly List<Table0547> List = new List<Table0547>();
        public static readonly Table0547 C = new Table0547("C", @"County/Parish", @"County/Parish");
        public static readonly Table0547 S = new Table0547("S", @"State/Province", @"Bundesland");
        public static readonly Table0547 N = new Table0547("N", @"Country", @"Land");
    }
}
#pragma warning restore CS1591
