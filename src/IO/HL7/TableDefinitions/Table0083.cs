/*
 * Holds a fixed set of coded entries, each with a code, an English description and a German text.
 * Every instance registers itself in a shared static list, which the lookup method searches by
 * code or by description.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0083
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0083(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            // Equals is not overridden here, so Contains compares references and a newly built
            // instance is never already present, which means each construction appends. If List
            // were still null, the ?? true makes the condition false and skips registration.
            if (!(List?.Contains(this) ?? true))
            {
                List?.Add(this);
            }
        }

        public static readonly List<Table0083> List = new List<Table0083>();

        public static Table0083 GetTable0083(string? matchname)
        {
            if (String.IsNullOrEmpty(matchname))
            {
                return null;
            }

            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }

        public static readonly Table0083 C = new Table0083(value: "C", description: "Outlier cost", germanInterpretation: "Ausreißerkosten");
        public static readonly Table0083 D = new Table0083(value: "D", description: "Outlier days", germanInterpretation: "Ausreißertage");
    }
}
