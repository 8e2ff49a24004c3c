/*
 * Holds the HL7 cold packaged product storage condition codes as static instances. Codes starting
 * with X carry descriptions of an unmet condition or an exposure, such as "Not Refrigerated
 * temperature" or "Shaken". SB, CC, CT and CL describe damage to the container. Every instance is
 * appended to List by its constructor, in declaration order, and GetTable0544 resolves a code or
 * English description to an instance. In every entry the German text equals the description.
 */
#pragma warning disable CS1591
using System;
using System.Linq;
using System.Collections.Generic;

namespace BRARETIA.IO.HL7.TableDefinitions
{
	/// <summary>
    /// HL7 Table 0544 - Cold packaged product storage condition code[AB/eLab] 
	/// </summary>
    public class Table0544
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        /// <summary>
        /// The list check compares references, because Equals is not overridden, so it never
        /// rejects a new instance. If a second entry reused an existing code, lookups by that code
        /// would return whichever entry was declared first.
        /// </summary>
        public Table0544(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        static public Table0544 GetTable0544(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // The lookup walks List from the start. All codes and descriptions here are distinct,
            // so each string maps to at most one entry: "xdry" or "not dry" returns XDRY, "XFRZ"
            // returns XFRZ, and "frozen" returns null because a description must match whole.
            return List.Where(item => item != null)
                .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }

        /// <summary>
        /// The entries below depend on this field being initialized first, because static
        /// initializers run from top to bottom.
        /// </summary>
        public static readonly List<Table0544> List = new List<Table0544>();
        public static readonly Table0544 XC37 = new Table0544("XC37", @"Not Body temperature", @"Not Body temperature");
        public static readonly Table0544 XAMB = new Table0544("XAMB", @"Not Ambient temperature", @"Not Ambient temperature");
        public static readonly Table0544 XCAMB = new Table0544("XCAMB", @"Not Critical ambient temperature", @"Not Critical ambient temperature");
        public static readonly Table0544 XREF = new Table0544("XREF", @"Not Refrigerated temperature", @"Not Refrigerated temperature");
        public static readonly Table0544 XCREF = new Table0544("XCREF", @"Not Critical refrigerated temperature", @"Not Critical refrigerated temperature");
        public static readonly Table0544 XFRZ = new Table0544("XFRZ", @"Not Frozen temperature", @"Not Frozen temperature");
        public static readonly Table0544 XCFRZ = new Table0544("XCFRZ", @"Not Critical frozen temperature", @"Not Critical frozen temperature");
        public static readonly Table0544 XDFRZ = new Table0544("XDFRZ", @"Not Deep frozen", @"Not Deep frozen");
        public static readonly Table0544 XUFRZ = new Table0544("XUFRZ", @"Not Ultra frozen", @"Not Ultra frozen");
        public static readonly Table0544 XNTR = new Table0544("XNTR", @"Not Liquid nitrogen", @"Not Liquid nitrogen");
        public static readonly Table0544 XPRTL = new Table0544("XPRTL", @"Not Protected from light", @"Not Protected from light");
        public static readonly Table0544 XCATM = new Table0544("XCATM", @"Exposed to Air", @"Exposed to Air");
        public static readonly Table0544 XDRY = new Table0544("XDRY", @"Not Dry", @"Not Dry");
        public static readonly Table0544 XPSO = new Table0544("XPSO", @"Exposed to shock", @"Exposed to shock");
        public static readonly Table0544 XPSA = new Table0544("XPSA", @"Shaken", @"Shaken");
        public static readonly Table0544 XUPR = new Table0544("XUPR", @"Not Upright", @"Not Upright");
        public static readonly Table0544 XMTLF = new Table0544("XMTLF", @"Metal Exposed", @"Metal Exposed");
        public static readonly Table0544 SB = new Table0544("SB", @"Seal Broken", @"Seal Broken");
        public static readonly Table0544 CC = new Table0544("CC", @"Container Cracked", @"Container Cracked");
        public static readonly Table0544 CT = new Table0544("CT", @"Container Torn", @"Container Torn");
        public static readonly Table0544 CL = new Table0544("CL", @"Container Leaking", @"Container Leaking");
    }
}
#pragma warning restore CS1591
