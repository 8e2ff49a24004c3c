/*
 * Wraps a single code, R, as a self-registering instance, with a case-insensitive lookup over the
 * code and the English description; as the only entry, R is the only possible non-null result.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0092
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0092(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            // Once List is set, this check passes for a fresh instance, because Contains compares
            // references.
            if (!(List?.Contains(this) ?? true))
            {
                List?.Add(this);
            }
        }

        public static readonly List<Table0092> List = new List<Table0092>();

        public static Table0092 GetTable0092(string? matchname)
        {
            if (String.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // Both "r" and "re-admission" return R, while "readmission" without the hyphen returns
            // null because the match is a full ordinal string comparison.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }

        public static readonly Table0092 R = new Table0092(value: "R", description: "Re-admission", germanInterpretation: "Wiederaufnahme");
    }
}
