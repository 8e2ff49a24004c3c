/*
 * Lists five processing codes as static instances, registered in a shared list when the class
 * initializes. The lookup turns a code or English description back into its instance, and ToString
 * returns the code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0103
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0103(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            if (!(List?.Contains(this) ?? true))
            {
                List?.Add(this);
            }
        }

        /// <summary>
        /// Filled in declaration order (D, P, T, N, V), which is also the order in which the lookup
        /// tries entries.
        /// </summary>
        public static readonly List<Table0103> List = new List<Table0103>();

        public static Table0103 GetTable0103(string? matchname)
        {
            if (String.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // Matching is ordinal and case-insensitive on the whole string, so "p" and
            // "production" give P. "Produktion" or "Routine / Produktion", the German texts, give
            // null.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }

        /// <summary>
        /// D's German text differs from its English description, and the lookup searches only the
        /// English one.
        /// </summary>
        public static readonly Table0103 D = new Table0103(value: "D", description: "Debugging", germanInterpretation: "Test");
        public static readonly Table0103 P = new Table0103(value: "P", description: "Production", germanInterpretation: "Routine / Produktion");
        public static readonly Table0103 T = new Table0103(value: "T", description: "Training", germanInterpretation: "Schulung");
        public static readonly Table0103 N = new Table0103(value: "N", description: "Non-production Data", germanInterpretation: "Ohne Produktionsdaten");
        public static readonly Table0103 V = new Table0103(value: "V", description: "Validation", germanInterpretation: "Validierung");
    }
}
