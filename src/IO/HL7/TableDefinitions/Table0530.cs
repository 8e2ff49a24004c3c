/*
 * Lists the HL7 entry-method codes as static instances. Each constructor call appends the new
 * instance to List, and GetTable0530 looks one up by code or by description.
 */
#pragma warning disable CS1591
using System;
using System.Linq;
using System.Collections.Generic;

namespace BRARETIA.IO.HL7.TableDefinitions
{
	/// <summary>
    /// HL7 Table 0530 - Entry method 
	/// </summary>
    public class Table0530
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        /// <summary>
        /// Public, so an instance built elsewhere at run time is appended to the same static List
        /// and becomes visible to later lookups.
        /// </summary>
        public Table0530(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        static public Table0530 GetTable0530(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // Returns the first matching entry in declaration order. For example, "visa" or "VI"
            // gives VI, and "Veterans Affairs" gives VA.
            return List.Where(item => item != null)
                .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }

        /// <summary>
        /// The readonly modifier fixes only the reference, so callers can still add entries to this
        /// public list or remove them.
        /// </summary>
        public static readonly List<Table0530> List = new List<Table0530>();
        public static readonly Table0530 AE = new Table0530("AE", @"American Express", @"American Express");
        public static readonly Table0530 DEA = new Table0530("DEA", @"Drug Enforcement Agency", @"Drug Enforcement Agency");
        public static readonly Table0530 DOD = new Table0530("DOD", @"Department of Defense", @"Department of Defense");
        public static readonly Table0530 MC = new Table0530("MC", @"Master Card", @"Master Card");
        public static readonly Table0530 VA = new Table0530("VA", @"Veterans Affairs", @"Veterans Affairs");
        public static readonly Table0530 VI = new Table0530("VI", @"Visa", @"Visa");
    }
}
#pragma warning restore CS1591
