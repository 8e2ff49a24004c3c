using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// HL7 table 0257
    /// </summary>
    public class Table0257
    {
        /// <summary>
        /// Value
        /// </summary>
        public readonly string Value;

        /// <summary>
        /// Description
        /// </summary>
        public readonly string Description;

        /// <summary>
        /// German translation
        /// </summary>
        public readonly string GermanInterpretation;

        /// <summary>
        /// Initializes an instance of the <see cref="Table0257"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="description">The description.</param>
        /// <param name="germanInterpretation">The German translation.</param>
        public Table0257(string value, string description, string germanInterpretation)
        {
            // Fields are assigned before registration, so the entry is complete before it becomes
            // visible through List.
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            // Contains compares by reference because Equals is not overridden. A new instance is
            // therefore always appended, even if it repeats the code of an existing entry.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// HL7 table 0257
        /// </summary>
        public static readonly List<Table0257> List = new List<Table0257>();

        /// <summary>
        /// Fasting (no calorie intake) for the period specified in the time component of the term, e.g., 1H POST CFST
        /// </summary>
        public static readonly Table0257 CFST = new Table0257("CFST", "Fasting (no calorie intake) for the period specified in the time component of the term, e.g., 1H POST CFST", "CFST");

        /// <summary>
        /// Exercise undertaken as challenge (can be quantified)
        /// </summary>
        public static readonly Table0257 EXCZ = new Table0257("EXCZ", "Exercise undertaken as challenge (can be quantified)", "EXCZ");

        /// <summary>
        /// No fluid intake for the period specified in the time component of the term
        /// </summary>
        public static readonly Table0257 FFST = new Table0257("FFST", "No fluid intake for the period specified in the time component of the term", "FFST");

        /// <summary>
        /// Return the Table0257 for the matchname
        /// </summary>
        public static Table0257 GetTable0257(string matchname)
        {
            // A null or empty match name returns null rather than throwing.
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // Matches the code or the full description with ordinal, case-insensitive equality;
            // partial text does not match. For example, "cfst" finds CFST. When several entries
            // match, the first in List order wins, so the built-in entries take precedence over
            // any added later.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// To the string.
        /// </summary>
        public override string ToString()
        {
            // Returns the code, so "CFST" is what a message would carry.
            return Value;
        }
    }
}
