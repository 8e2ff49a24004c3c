using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// HL7 table 0260
    /// </summary>
    public class Table0260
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
        /// Initializes an instance of the <see cref="Table0260"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="description">The description.</param>
        /// <param name="germanInterpretation">The German translation.</param>
        public Table0260(string value, string description, string germanInterpretation)
        {
            // Fields are set first, so the instance is complete when it is added.
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            // Contains uses reference equality, so every new instance is appended and List is not
            // deduplicated by code.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// HL7 table 0260
        /// </summary>
        public static readonly List<Table0260> List = new List<Table0260>();

        /// <summary>
        /// Nursing Unit
        /// </summary>
        public static readonly Table0260 N = new Table0260("N", "Nursing Unit", "N");

        /// <summary>
        /// Room
        /// </summary>
        public static readonly Table0260 R = new Table0260("R", "Room", "R");

        /// <summary>
        /// Bed
        /// </summary>
        public static readonly Table0260 B = new Table0260("B", "Bed", "B");

        /// <summary>
        /// Exam Room
        /// </summary>
        public static readonly Table0260 E = new Table0260("E", "Exam Room", "E");

        /// <summary>
        /// Operating Room
        /// </summary>
        public static readonly Table0260 O = new Table0260("O", "Operating Room", "O");

        /// <summary>
        /// Clinic
        /// </summary>
        public static readonly Table0260 C = new Table0260("C", "Clinic", "C");

        /// <summary>
        /// Department
        /// </summary>
        public static readonly Table0260 D = new Table0260("D", "Department", "D");

        /// <summary>
        /// Other Location
        /// </summary>
        public static readonly Table0260 L = new Table0260("L", "Other Location", "L");

        /// <summary>
        /// Return the Table0260 for the matchname
        /// </summary>
        public static Table0260 GetTable0260(string matchname)
        {
            // A null or empty name returns null.
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // Single-letter codes and descriptions are both searched without regard to case, e.g.
            // "b" or "bed" returns B. Matching is ordinal and on the whole string, so "room"
            // returns R, not E or O. The first match in List order is returned.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// To the string.
        /// </summary>
        public override string ToString()
        {
            // The single-letter code is the string form.
            return Value;
        }
    }

}
