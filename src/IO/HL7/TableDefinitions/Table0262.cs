using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// HL7 table 0262
    /// </summary>
    public class Table0262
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
        /// Initializes an instance of the <see cref="Table0262"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="description">The description.</param>
        /// <param name="germanInterpretation">The German translation.</param>
        public Table0262(string value, string description, string germanInterpretation)
        {
            // Assignments come before registration so lookups see complete entries.
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            // Contains uses reference equality, so this never filters out a new instance.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// HL7 table 0262
        /// </summary>
        public static readonly List<Table0262> List = new List<Table0262>();

        /// <summary>
        /// Isolation
        /// </summary>
        public static readonly Table0262 F = new Table0262("F", "Isolation", "F");

        /// <summary>
        /// Private room
        /// </summary>
        public static readonly Table0262 P = new Table0262("P", "Private room", "P");

        /// <summary>
        /// Private room - medically justified
        /// </summary>
        public static readonly Table0262 J = new Table0262("J", "Private room - medically justified", "J");

        /// <summary>
        /// Private room - due to overflow
        /// </summary>
        public static readonly Table0262 Q = new Table0262("Q", "Private room - due to overflow", "Q");

        /// <summary>
        /// Semi-private room
        /// </summary>
        public static readonly Table0262 S = new Table0262("S", "Semi-private room", "S");

        /// <summary>
        /// Ward 
        /// </summary>
        public static readonly Table0262 W = new Table0262("W", "Ward ", "W");

        /// <summary>
        /// Return the Table0262 for the matchname
        /// </summary>
        public static Table0262 GetTable0262(string matchname)
        {
            // A null or empty name gives null.
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // The whole code or description is matched, ignoring case. W's description is "Ward "
            // with a trailing space, so "ward" finds nothing by description, while "w" finds W by
            // code. "Private room" matches only P, not J or Q, because partial text is not
            // matched.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// To the string.
        /// </summary>
        public override string ToString()
        {
            // The code is the string form, e.g. "S".
            return Value;
        }
    }

}
