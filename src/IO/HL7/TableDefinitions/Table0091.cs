/*
 * Two coded entries, D and I, each register themselves in a static list on construction. A lookup
 * resolves either the code or its English description back to the matching instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0091
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0091(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            if (!(List?.Contains(this) ?? true))
            {
                List?.Add(this);
            }
        }

        public static readonly List<Table0091> List = new List<Table0091>();

        public static Table0091 GetTable0091(string? matchname)
        {
            if (String.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // Accepts "d", "D" or "deferred" for D and "immediate" for I; any other text,
            // including the German texts, yields null.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString()
        {
            // Callers that write this instance into a message get the bare code.
            return Value;
        }

        public static readonly Table0091 D = new Table0091(value: "D", description: "Deferred", germanInterpretation: "Zeitverzögert");
        public static readonly Table0091 I = new Table0091(value: "I", description: "Immediate", germanInterpretation: "Sofort");
    }
}
