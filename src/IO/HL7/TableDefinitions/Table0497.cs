/*
 * Holds three single-letter codes as static entries, each appended by the constructor to the
 * shared List in declaration order. GetTable0497 scans that list for a case-insensitive
 * whole-string match on Value or Description.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0497
    {
        public Table0497(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public static readonly List<Table0497> List = [];

        /// <summary>
        /// Returns null for null or empty input and when nothing matches, so callers must check the
        /// result.
        /// </summary>
        public static Table0497 GetTable0497(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
                return null;

            return List
                .Where(item => item != null)
                .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();
        }

        public override string ToString() => Value;

        /// <summary>
        /// "v", "V" and "verbal" all return this entry; "Verbally" returns null because only whole
        /// strings match.
        /// </summary>
        public static readonly Table0497 Verbal = new Table0497(
            "V",
            "Verbal",
            "Verbal");

        public static readonly Table0497 Written = new Table0497(
            "W",
            "Written",
            "Written");

        public static readonly Table0497 Telephone = new Table0497(
            "T",
            "Telephone",
            "Telephone");

    }
}
