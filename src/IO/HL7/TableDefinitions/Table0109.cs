/*
 * Two priority codes, R and S, are static instances registered in a shared list. A
 * case-insensitive lookup maps a code or English description to the matching instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0109
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0109(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            if (!(List?.Contains(this) ?? true))
            {
                List?.Add(this);
            }
        }

        public static readonly List<Table0109> List = new List<Table0109>();

        public static Table0109 GetTable0109(string? matchname)
        {
            if (String.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // For example, "stat" returns S through its description and "routine" returns R.
            // "Eilig", S's German text, returns null because only Value and Description are
            // compared.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }

        public static readonly Table0109 R = new Table0109(value: "R", description: "Routine", germanInterpretation: "Routine");
        /// <summary>
        /// S's German text differs from its English description, while R's German text is the same
        /// as its description.
        /// </summary>
        public static readonly Table0109 S = new Table0109(value: "S", description: "Stat", germanInterpretation: "Eilig");
    }
}
