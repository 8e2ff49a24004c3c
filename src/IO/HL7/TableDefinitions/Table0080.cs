/*
 * Defines the codes for the population a normal range is based on as self-registering static
 * instances, looked up by code or English description in declaration order, with ToString
 * returning the code.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// User-Defined Table 0080 - Nature of Abnormal Testing
    /// </summary>
    public class Table0080
    {
        public readonly String Value;
        public readonly String Description;
        public readonly String GermanInterpretation;

        /// <summary>
        /// Appends the new instance to List; Contains compares references, so the instance is added
        /// even if its code is already present.
        /// </summary>
        public Table0080(String value, String description, String germanInterpretation)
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
        /// Returns null for null or empty input; otherwise matches whole strings ignoring case, so
        /// "s" gives S rather than SP or ST, and "breed" gives B.
        /// </summary>
        public static Table0080 GetTable0080(string matchname)
        {

            if (String.IsNullOrEmpty(matchname)) return null;

            var result = List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();

            return result;
        }

        public override string ToString()
        {
            return Value;
        }

        /// <summary>
        /// Must stay above the entries so it exists when their constructors add to it.
        /// </summary>
        public static readonly List<Table0080> List = new List<Table0080>();

        public static readonly Table0080 A = new Table0080("A", "An age-based population", "Altersabhängig");
        public static readonly Table0080 B = new Table0080("B", "Breed", "abhängig von Rasse oder Zucht");
        public static readonly Table0080 N = new Table0080("N", "None - generic normal range", "Genereller Normalwert");
        public static readonly Table0080 R = new Table0080("R", "A race-based population", "Rasseabhängig");
        public static readonly Table0080 S = new Table0080("S", "A sex-based population", "Geschlechtsabhängig");
        public static readonly Table0080 SP = new Table0080("SP", "Species", "abhängig von Spezies");
        public static readonly Table0080 ST = new Table0080("ST", "Strain", "abhängig von Bakterienstamm");

    }
}
