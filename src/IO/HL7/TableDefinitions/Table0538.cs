/*
 * Defines the HL7 personnel employment status codes as static instances that record themselves in
 * List when created. GetTable0538 turns a code or a description into one of them.
 */
#pragma warning disable CS1591
using System;
using System.Linq;
using System.Collections.Generic;

namespace BRARETIA.IO.HL7.TableDefinitions
{
	/// <summary>
    /// HL7 Table 0538 - Diem Personnel employment status 
	/// </summary>
    public class Table0538
    {
        /// <summary>
        /// Value and Description are the two fields compared in lookups; GermanInterpretation is
        /// stored alongside them but GetTable0538 does not compare it.
        /// </summary>
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0538(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        static public Table0538 GetTable0538(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // For example, "con" returns CON by code, "Consultant" returns CST by description, and
            // "Angestellter" returns null.
            return List.Where(item => item != null)
                .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }

        public static readonly List<Table0538> List = new List<Table0538>();
        public static readonly Table0538 EMP = new Table0538("EMP", @"Employee", @"Angestellter");
        public static readonly Table0538 VOL = new Table0538("VOL", @"Volunteer", @"Volunteer");
        public static readonly Table0538 CON = new Table0538("CON", @"Contractor", @"Contractor");
        public static readonly Table0538 CST = new Table0538("CST", @"Consultant", @"Consultant");
    }
}
#pragma warning restore CS1591
