/*
 * Defines the HL7 duration units as static instances that add themselves to List and are found
 * again by GetTable0529 from a code or an English description.
 */
#pragma warning disable CS1591
using System;
using System.Linq;
using System.Collections.Generic;

namespace BRARETIA.IO.HL7.TableDefinitions
{
	/// <summary>
    /// HL7 Table 0529 - Duration 
	/// </summary>
    public class Table0529
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0529(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        static public Table0529 GetTable0529(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // Each item is tested on Value and on Description, ignoring case. "m" returns M
            // (Minute), so a month must be asked for as "L" or "month". German text such as "Tag"
            // finds nothing.
            return List.Where(item => item != null)
                .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }

        /// <summary>
        /// Initialized before D through Y because static initializers follow declaration order;
        /// otherwise the constructor would add to a null list while the type is being initialized.
        /// </summary>
        public static readonly List<Table0529> List = new List<Table0529>();
        public static readonly Table0529 D = new Table0529("D", @"Day", @"Tag");
        public static readonly Table0529 H = new Table0529("H", @"Hour", @"Stunde");
        public static readonly Table0529 L = new Table0529("L", @"Month", @"Monat");
        public static readonly Table0529 M = new Table0529("M", @"Minute", @"Minute");
        public static readonly Table0529 S = new Table0529("S", @"Second", @"Sekunde");
        public static readonly Table0529 Y = new Table0529("Y", @"Year", @"Jahr");
    }
}
#pragma warning restore CS1591
