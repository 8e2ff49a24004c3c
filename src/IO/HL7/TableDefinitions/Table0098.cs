/*
 * Three entries, M, S and U, are built as static instances that add themselves to a shared list. A
 * lookup matches incoming text against each entry's code or English description.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0098
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0098(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            if (!(List?.Contains(this) ?? true))
            {
                List?.Add(this);
            }
        }

        public static readonly List<Table0098> List = new List<Table0098>();

        public static Table0098 GetTable0098(string? matchname)
        {
            if (String.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // The two Where filters run lazily and FirstOrDefault stops at the first match, so
            // "standard" returns S after M has been checked. Null items in the list are skipped
            // rather than dereferenced.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }

        /// <summary>
        /// The German text here is just the code letter.
        /// </summary>
        public static readonly Table0098 M = new Table0098(value: "M", description: "Maternity", germanInterpretation: "M");
        public static readonly Table0098 S = new Table0098(value: "S", description: "Standard", germanInterpretation: "S");
        public static readonly Table0098 U = new Table0098(value: "U", description: "Unified", germanInterpretation: "U");
    }
}
