/*
 * Holds three appropriateness ratings, Preferred, Appropriate and Inappropriate, coded "P", "A"
 * and "I". Each constructor call appends to the shared List. GetTable0492 maps a letter or full
 * word, in any case, to the matching instance, or to null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0492
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0492(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        public static Table0492 GetTable0492(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // The first match in List order is returned. "i" and "inappropriate" both reach
            // Inappropriate, while "X" falls through to FirstOrDefault and yields null.
            return List.Where(item => item != null)
                .Where(item =>
                    string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }

        /// <summary>
        /// Must be initialized before the three ratings below, which add themselves to it.
        /// </summary>
        public static readonly List<Table0492> List = new List<Table0492>();

        public static readonly Table0492 Preferred = new Table0492("P", "Preferred", "Preferred");

        public static readonly Table0492 Appropriate = new Table0492("A", "Appropriate",
            "Appropriate");

        public static readonly Table0492 Inappropriate = new Table0492("I", "Inappropriate",
            "Inappropriate");
    }
}
