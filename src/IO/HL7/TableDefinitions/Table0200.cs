/*
 * Defines name type codes, such as legal, birth, alias, display and maiden names, each with
 * English and German texts. Every constant is constructed in declaration order while the type
 * initializes, and the constructor appends it to List. GetTable0200 searches that list by code or
 * English description and returns the first match. ToString returns the code for output.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0200
    {
        /// <summary>
        /// Must precede the constants, since static initializers run in textual order and the
        /// constructors add to it.
        /// </summary>
        public static readonly List<Table0200> List = new List<Table0200>();
        public readonly string Value, Description, GermanInterpretation;
        public Table0200(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            // Registration here is what populates List; nothing else in this class adds to it.
            GermanInterpretation = germanInterpretation;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }
        /// <summary>
        /// This method provides access to your constants on runtime
        /// Usage:  Table0200 yourConstant = Table0200.GetTable0200("YOUR_CONSTANT_NAME");
        /// </summary>
        public static Table0200 GetTable0200(string matchname)
        {
            // Null or empty names return null at once; any other text that matches nothing also
            // yields null.
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }
            // Compares both Value and Description, ignoring case: "l" and "Legal Name" both return
            // L, and "nouse" returns NOUSE. German labels are not compared, so "Geburtsname" finds
            // nothing. Because the first match in List wins, an instance built later with the same
            // code as a declared one is never returned.
            var matchingItems = List
                .Where(item => item != null)
                .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                              string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase));

            return matchingItems.FirstOrDefault();
        }
        public override string ToString()
        {
            // Returns the code, e.g. "MSK" for a masked name.
            return this.Value;
        }
        public static readonly Table0200 A = new Table0200("A", "Alias Name", "Aliasname");
        public static readonly Table0200 B = new Table0200("B", "Name at Birth", "Geburtsname");
        public static readonly Table0200 BAD = new Table0200("BAD", "Bad Name", "ungültiger Name");
        public static readonly Table0200 C = new Table0200("C", "Adopted Name", "angenommener Name");
        public static readonly Table0200 D = new Table0200("D", "Display Name", "angezeigter Name");
        public static readonly Table0200 F = new Table0200("F", "Fathers Name", "Name des Vaters");
        public static readonly Table0200 I = new Table0200("I", "Licensing Name", "I");
        public static readonly Table0200 K = new Table0200("K", "Business name", "Geschäftsname");
        public static readonly Table0200 L = new Table0200("L", "Legal Name", "gesetzlicher Name");
        public static readonly Table0200 M = new Table0200("M", "Maiden Name", "Name als ledige Person (Ledigenname)");
        public static readonly Table0200 MSK = new Table0200("MSK", "Masked", "Name ist maskiert");
        public static readonly Table0200 N = new Table0200("N", "Nickname", "Spitzname");
        public static readonly Table0200 NAV = new Table0200("NAV", "Temporarily Unavailable", "Name zeitweise nicht verfügbar");
        public static readonly Table0200 NB = new Table0200("NB", "Newborn Name", "Name zeitweise nicht verfügbar");
        public static readonly Table0200 NOUSE = new Table0200("NOUSE", "No Longer To Be Used", "nicht länger in Benutzung");
        public static readonly Table0200 P = new Table0200("P", "Name of Partner/Spouse", "Aliasname");
        public static readonly Table0200 R = new Table0200("R", "Registered Name", "Zuchtname bei Tieren");
        public static readonly Table0200 REL = new Table0200("REL", "Religious", "REL");
        public static readonly Table0200 S = new Table0200("S", "Coded Pseudo-Name", "Pseudonym (z.B. für Studien)");
        public static readonly Table0200 T = new Table0200("T", "Indigenous/Tribal/Community Name", "Stammesname");
        public static readonly Table0200 TEMP = new Table0200("TEMP", "Temporary Name", "temporärer Name");
        public static readonly Table0200 U = new Table0200("U", "Unknown", "Name unbekannt");
    }
}
