using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// HL7 table 0263
    /// </summary>
    public class Table0263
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
        /// Initializes an instance of the <see cref="Table0263"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="description">The description.</param>
        /// <param name="germanInterpretation">The German translation.</param>
        public Table0263(string value, string description, string germanInterpretation)
        {
            // The fields are populated before the instance is placed in List.
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            // Contains uses reference equality, so each new instance is appended regardless of
            // code.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// HL7 table 0263
        /// </summary>
        public static readonly List<Table0263> List = new List<Table0263>();

        /// <summary>
        /// Ambulatory
        /// </summary>
        public static readonly Table0263 A = new Table0263("A", "Ambulatory", "A");

        /// <summary>
        /// Emergency
        /// </summary>
        public static readonly Table0263 E = new Table0263("E", "Emergency", "E");

        /// <summary>
        /// Isolation
        /// </summary>
        public static readonly Table0263 F = new Table0263("F", "Isolation", "F");

        /// <summary>
        /// Intensive care
        /// </summary>
        public static readonly Table0263 N = new Table0263("N", "Intensive care", "N");

        /// <summary>
        /// Critical care
        /// </summary>
        public static readonly Table0263 C = new Table0263("C", "Critical care", "C");

        /// <summary>
        /// Routine
        /// </summary>
        public static readonly Table0263 R = new Table0263("R", "Routine", "R");

        /// <summary>
        /// Surgery
        /// </summary>
        public static readonly Table0263 S = new Table0263("S", "Surgery", "S");

        /// <summary>
        /// Return the Table0263 for the matchname
        /// </summary>
        public static Table0263 GetTable0263(string matchname)
        {
            // A null or empty input returns null.
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // Either the code or the description finds an entry, ignoring case, e.g. "n" or
            // "intensive care" both return N. Whole-string ordinal comparison is used and the
            // first match in List order is returned. This table shares descriptions such as
            // "Isolation" with other tables, but each lookup searches only its own List.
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
