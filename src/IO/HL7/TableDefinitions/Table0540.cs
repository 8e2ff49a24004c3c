/*
 * Holds the HL7 personnel leave reason codes L, T and R as static instances. Each one is added to
 * List by its constructor and found again through GetTable0540.
 */
#pragma warning disable CS1591
using System;
using System.Linq;
using System.Collections.Generic;

namespace BRARETIA.IO.HL7.TableDefinitions
{
	/// <summary>
    /// HL7 Table 0540 - Diem Personnel leave reason 
	/// </summary>
    public class Table0540
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0540(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// Yields null for null or empty input, and for any string that equals neither a code nor a
        /// full description, ignoring case. "termination" or "t" returns T.
        /// </summary>
        static public Table0540 GetTable0540(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            return List.Where(item => item != null)
                .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }

        /// <summary>
        /// Declared before L, T and R so that it exists when their constructors add to it.
        /// </summary>
        public static readonly List<Table0540> List = new List<Table0540>();
        public static readonly Table0540 L = new Table0540("L", @"Leave of Absence", @"Leave of Absence");
        public static readonly Table0540 T = new Table0540("T", @"Termination", @"Termination");
        public static readonly Table0540 R = new Table0540("R", @"Retired", @"Retired");
    }
}
#pragma warning restore CS1591
