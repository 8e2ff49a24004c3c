using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// HL7 table 0268
    /// </summary>
    public class Table0268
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
        /// Initializes an instance of the <see cref="Table0268"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="description">The description.</param>
        /// <param name="germanInterpretation">The German translation.</param>
        public Table0268(string value, string description, string germanInterpretation)
        {
            // Fields are assigned before the entry is added.
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            // Contains uses reference equality, so no new instance is ever rejected.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// HL7 table 0268
        /// </summary>
        public static readonly List<Table0268> List = new List<Table0268>();

        /// <summary>
        /// Override not allowed
        /// </summary>
        public static readonly Table0268 X = new Table0268("X", "Override not allowed", "X");

        /// <summary>
        /// Override allowed
        /// </summary>
        public static readonly Table0268 A = new Table0268("A", "Override allowed", "A");

        /// <summary>
        /// Override required
        /// </summary>
        public static readonly Table0268 R = new Table0268("R", "Override required", "R");

        /// <summary>
        /// Return the Table0268 for the matchname
        /// </summary>
        public static Table0268 GetTable0268(string matchname)
        {
            // A null or empty input yields null.
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // Matches the code or the full description, ignoring case, e.g. "x" or "override not
            // allowed" returns X. "Override" alone matches nothing, because partial descriptions
            // are not accepted.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// To the string.
        /// </summary>
        public override string ToString()
        {
            // Returns the single-letter code.
            return Value;
        }
    }

}
