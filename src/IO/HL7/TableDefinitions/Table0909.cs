/*
 * Defines the share-timing codes as static instances that register themselves in List on
 * construction. GetTable0909 resolves text to an entry by code or full description, and ToString
 * returns the code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0909
    {
        public static readonly List<Table0909> List = new List<Table0909>();

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0909(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;


            if (!List.Contains(this))
                List.Add(this);
        }

        public static Table0909 GetTable0909(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
                return null;

            // Exact, case-insensitive match on Value or Description, first in List order. "sid"
            // yields SID but not SIDC, and a description matches only when spelled exactly as
            // stored, e.g. "Share In1 Day".
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }

        /// <summary>
        /// Declaration order here is List order, which would decide the winner if two entries ever
        /// shared a code or description.
        /// </summary>
        public static readonly Table0909 STBD = new Table0909("STBD", "Share To Be Determined", "Share To Be Determined");
        public static readonly Table0909 SIMM = new Table0909("SIMM", "Share Immediately", "Share Immediately");
        public static readonly Table0909 SWNL = new Table0909("SWNL", "Share Within Normal Limits", "Share Within Normal Limits");
        public static readonly Table0909 SID = new Table0909("SID", "Share In1 Day", "Share In1 Day");
        public static readonly Table0909 SIDC = new Table0909("SIDC", "Share in 1 Day Conditionally", "Share in 1 Day Conditionally");
        public static readonly Table0909 SWTH = new Table0909("SWTH", "Share Withhold", "Share Withhold");
    }
}
