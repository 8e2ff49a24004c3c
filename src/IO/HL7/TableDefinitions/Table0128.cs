/*
 * Holds four severity codes with English and German text. They are registered into List when the
 * type initializes and are found by GetTable0128 through a match on code or English description
 * that ignores case.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0128
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;
        public Table0128(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }
        public static Table0128 GetTable0128(string matchname)
        {
            // Null or empty input returns null, the same result as input that matches nothing, so
            // the return value alone cannot tell the two apart.
            if (string.IsNullOrEmpty(matchname)) return null;

            return List.Where(item => item != null).Where(item =>
                 String.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || String.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString() => Value;

        public static readonly List<Table0128> List = new List<Table0128>();
        public static readonly Table0128 MI = new Table0128("MI", "Mild", "Leicht");
        public static readonly Table0128 MO = new Table0128("MO", "Moderate", "Mittel");
        public static readonly Table0128 SV = new Table0128("SV", "Severe", "Lebensbedrohlich");
        /// <summary>
        /// "u" or "unknown" finds this entry; its German label just repeats the code.
        /// </summary>
        public static readonly Table0128 U = new Table0128("U", "Unknown", "U");
    }
}
