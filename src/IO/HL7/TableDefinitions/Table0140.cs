/*
 * Lists eleven codes for military and public service organizations, each with an English
 * description and a German field that repeats the code. The constructor appends every instance to
 * List as the static fields initialize. GetTable0140 resolves a code or full English name to an
 * instance, ignoring case, or returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0140
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;
        public Table0140(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }
        public static Table0140 GetTable0140(string matchname)
        {
            if (string.IsNullOrEmpty(matchname)) return null;

            // Only whole strings match: "US Navy" or "usn" returns USN, while "Navy" returns null.
            // Codes that share a prefix, such as USA and USAF, never collide because the lookup
            // tests equality, not prefixes.
            return List.Where(item => item != null).Where(item =>
                 String.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || String.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString() => Value;

        public static readonly List<Table0140> List = new List<Table0140>();
        public static readonly Table0140 AUSA = new Table0140("AUSA", "Australian Army", "AUSA");
        public static readonly Table0140 AUSAF = new Table0140("AUSAF", "Australian Air Force", "AUSAF");
        public static readonly Table0140 AUSN = new Table0140("AUSN", "Australian Navy", "AUSN");
        public static readonly Table0140 NATO = new Table0140("NATO", "North Atlantic Treaty Organization", "NATO");
        public static readonly Table0140 NOAA = new Table0140("NOAA", "National Oceanic and Atmospheric Administration", "NOAA");
        public static readonly Table0140 USA = new Table0140("USA", "US Army", "USA");
        public static readonly Table0140 USAF = new Table0140("USAF", "US Air Force", "USAF");
        public static readonly Table0140 USCG = new Table0140("USCG", "US Coast Guard", "USCG");
        public static readonly Table0140 USMC = new Table0140("USMC", "US Marine Corps", "USMC");
        public static readonly Table0140 USN = new Table0140("USN", "US Navy", "USN");
        /// <summary>
        /// Last entry, so the built-in list ends here with 11 items.
        /// </summary>
        public static readonly Table0140 USPHS = new Table0140("USPHS", "US Public Health Service", "USPHS");
    }
}
