/*
 * Holds the HL7 expanded yes/no indicator codes, which go beyond yes and no to states such as not
 * asked, asked but unknown or temporarily unavailable. Instances add themselves to List when
 * constructed, and GetTable0532 resolves a string against their codes and English descriptions.
 */
#pragma warning disable CS1591
using System;
using System.Linq;
using System.Collections.Generic;

namespace BRARETIA.IO.HL7.TableDefinitions
{
	/// <summary>
    /// HL7 Table 0532 - Expanded yes/no indicator 
	/// </summary>
    public class Table0532
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0532(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        static public Table0532 GetTable0532(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // Matching is ordinal and case-insensitive: "na" returns NA, and "unknown" returns UNK
            // through its description. "unbekannt" returns null because the German text is never
            // compared. When nothing matches, FirstOrDefault yields null.
            return List.Where(item => item != null)
                .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();
        }

        public override string ToString()
        {
            // Converting an entry to a string gives its code, for example "NASK", not its
            // description.
            return Value;
        }

        /// <summary>
        /// Must stay above the entries, because the constructor adds to it and static fields are
        /// set in the order they appear.
        /// </summary>
        public static readonly List<Table0532> List = new List<Table0532>();
        public static readonly Table0532 Y = new Table0532("Y", @"Yes", @"Ja");
        public static readonly Table0532 N = new Table0532("N", @"No", @"Nein");
        public static readonly Table0532 NI = new Table0532("NI", @"No Information", @"keine Information");
        public static readonly Table0532 NA = new Table0532("NA", @"not applicable", @"nicht anwendbar");
        public static readonly Table0532 UNK = new Table0532("UNK", @"unknown", @"unbekannt");
        public static readonly Table0532 NASK = new Table0532("NASK", @"not asked", @"nicht erfragt");
        public static readonly Table0532 ASKU = new Table0532("ASKU", @"asked but unknown", @"gefragt, aber nicht genannt");
        public static readonly Table0532 NAV = new Table0532("NAV", @"temporarily unavailable", @"temporär nicht verfügbar");
        public static readonly Table0532 NP = new Table0532("NP", @"not present", @"not present");
    }
}
#pragma warning restore CS1591
