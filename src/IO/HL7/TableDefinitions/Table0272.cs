using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// HL7 table 0272
    /// </summary>
    public class Table0272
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
        /// Initializes an instance of the <see cref="Table0272"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="description">The description.</param>
        /// <param name="germanInterpretation">The German translation.</param>
        public Table0272(string value, string description, string germanInterpretation)
        {
            // The entry is fully set before being added to List.
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            // Contains uses reference equality, so every new instance is appended.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// HL7 table 0272
        /// </summary>
        public static readonly List<Table0272> List = new List<Table0272>();

        /// <summary>
        /// Very restricted
        /// </summary>
        public static readonly Table0272 V = new Table0272("V", "Very restricted", "Sehr eingeschränkt");

        /// <summary>
        /// Restricted
        /// </summary>
        public static readonly Table0272 R = new Table0272("R", "Restricted", "Eingeschränkt");

        /// <summary>
        /// Usual control
        /// </summary>
        public static readonly Table0272 U = new Table0272("U", "Usual control", "Übliche Kontrolle");

        /// <summary>
        /// Return the Table0272 for the matchname
        /// </summary>
        public static Table0272 GetTable0272(string matchname)
        {
            // A null or empty name returns null.
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // "r" or "restricted" returns R, and "very restricted" returns V. Whole-string ordinal
            // matching keeps the two apart. German labels are not searched, so "Eingeschränkt"
            // returns null.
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
