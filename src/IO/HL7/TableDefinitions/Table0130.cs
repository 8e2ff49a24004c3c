/*
 * Provides four codes (HO, MO, PH, TE) with English descriptions, and the German field repeats
 * each code. The instances register themselves in List, and GetTable0130 matches the input against
 * code or description, ignoring case.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0130
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;
        public Table0130(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }
        public static Table0130 GetTable0130(string matchname)
        {
            if (string.IsNullOrEmpty(matchname)) return null;

            // "Mobile Unit" and "mo" both return MO, but "Mobile" returns null because only
            // equality of the whole string counts.
            return List.Where(item => item != null).Where(item =>
                 String.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || String.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// Gives the bare code, e.g. "TE".
        /// </summary>
        public override string ToString() => Value;

        /// <summary>
        /// Must precede the entries, whose constructors append to it.
        /// </summary>
        public static readonly List<Table0130> List = new List<Table0130>();
        public static readonly Table0130 HO = new Table0130("HO", "Home", "HO");
        public static readonly Table0130 MO = new Table0130("MO", "Mobile Unit", "MO");
        public static readonly Table0130 PH = new Table0130("PH", "Phone", "PH");
        public static readonly Table0130 TE = new Table0130("TE", "Teaching", "TE");
    }
}
