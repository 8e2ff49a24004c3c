/*
 * Defines address type codes, such as home, office, mailing, billing and birth-related addresses,
 * each with an English description and a German label. The constants are built in declaration
 * order during type initialization, and each constructor appends its instance to List.
 * GetTable0190 resolves a code or English description against that list, and ToString gives the
 * code back for output. Parsing and writing therefore work with the same shared instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0190
    {
        /// <summary>
        /// Has to be initialized before the constants. Static field initializers run top to bottom,
        /// so it is declared first.
        /// </summary>
        public static readonly List<Table0190> List = new List<Table0190>();
        public readonly string Value, Description, GermanInterpretation;
        public Table0190(string value, string description, string germanInterpretation)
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
        /// This method provides access to your constants on runtime
        /// Usage:  Table0190 yourConstant = Table0190.GetTable0190("YOUR_CONSTANT_NAME");
        /// </summary>
        public static Table0190 GetTable0190(string matchname)
        {
            // A null or empty name returns null without searching.
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }
            // Several multi-letter codes start with the same letter as a single-letter one, but
            // only whole strings match. "b" returns B, "ba" returns BA and "bdl" returns BDL, and
            // "Home" returns H through its description.
            var matchingItems = List
                .Where(item => item != null)
                .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                              string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase));

            return matchingItems.FirstOrDefault();
        }
        public override string ToString()
        {
            // Emits the code, e.g. "SH" for a shipping address.
            return this.Value;
        }
        public static readonly Table0190 B = new Table0190("B", "Firm/Business", "Firma/Geschäft");
        public static readonly Table0190 BA = new Table0190("BA", "Bad address", "ungültige Adresse");
        public static readonly Table0190 BDL = new Table0190("BDL", "Birth delivery location (address where birth occurred)", "genauer Geburtsort");
        public static readonly Table0190 BI = new Table0190("BI", "Billing Address", "Rechnungsadresse");
        /// <summary>
        /// The German label contains a soft hyphen (U+00AD), which is invisible when displayed but
        /// is part of the string.
        /// </summary>
        public static readonly Table0190 BR = new Table0190("BR", "Residence at birth (home address at time of birth)", "Wohnort zum Zeit\u00ADpunkt der Geburt");
        public static readonly Table0190 C = new Table0190("C", "Current Or Temporary", "Derzeitige Adresse");
        public static readonly Table0190 F = new Table0190("F", "Country Of Origin", "Herkunftsland");
        public static readonly Table0190 H = new Table0190("H", "Home", "Privatadresse");
        public static readonly Table0190 L = new Table0190("L", "Legal Address", "registrierte Adresse");
        public static readonly Table0190 M = new Table0190("M", "Mailing", "Postalische Adresse");
        public static readonly Table0190 N = new Table0190("N", "Birth (nee) (birth address, not otherwise specified)", "N");
        public static readonly Table0190 O = new Table0190("O", "Office", "Büroadresse");
        public static readonly Table0190 P = new Table0190("P", "Permanent", "Dauernder Wohnsitz");
        public static readonly Table0190 RH = new Table0190("RH", "Registry home", "RH");
        public static readonly Table0190 S = new Table0190("S", "Service Location", "Leistungsort");
        public static readonly Table0190 SH = new Table0190("SH", "Shipping Address", "Versandadresse");
        public static readonly Table0190 TM = new Table0190("TM", "Tube Address", "TM");
        public static readonly Table0190 V = new Table0190("V", "Vacation", "Adresse des Ferienortes");
    }
}
