/*
 * Defines three codes as static entries, each registered by its constructor in the shared List and
 * found by GetTable0503 through a case-insensitive match on Value or Description. Here
 * GermanInterpretation holds the code letter again rather than a text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0503
    {
        public Table0503(string value, string description, string germanInterpretation)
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

        public static readonly List<Table0503> List = [];

        public static Table0503 GetTable0503(string matchname)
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
        /// "c" and "cyclical" both select this entry; "C" in GermanInterpretation plays no part in
        /// the lookup.
        /// </summary>
        public static readonly Table0503 C = new Table0503(
            "C",
            "Cyclical",
            "C");

        /// <summary>
        /// This entry is registered and searchable like the others, so "R" or "reserved for future
        /// use" return it.
        /// </summary>
        public static readonly Table0503 R = new Table0503(
            "R",
            "Reserved for future use",
            "R");

        public static readonly Table0503 S = new Table0503(
            "S",
            "Sequential",
            "S");

    }
}
