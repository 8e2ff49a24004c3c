/*
 * Two comparison codes, B and L, are created as static instances that join a shared list on
 * construction. A lookup finds them from the code or the English description, regardless of case.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0107
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0107(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            if (!(List?.Contains(this) ?? true))
            {
                List?.Add(this);
            }
        }

        public static readonly List<Table0107> List = new List<Table0107>();

        public static Table0107 GetTable0107(string? matchname)
        {
            if (String.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // For example, "later than the date/time specified" returns L, while "Later than"
            // alone returns null because the whole description must match.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }

        /// <summary>
        /// Both entries reuse the code letter as their German text.
        /// </summary>
        public static readonly Table0107 B = new Table0107(value: "B", description: "Before the Date/Time specified", germanInterpretation: "B");
        public static readonly Table0107 L = new Table0107(value: "L", description: "Later than the Date/Time specified", germanInterpretation: "L");
    }
}
