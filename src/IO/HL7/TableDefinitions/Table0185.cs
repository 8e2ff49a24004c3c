/*
 * Defines telecommunication equipment type codes (beeper, cell phone, e-mail, fax, home, office)
 * with English and German texts. Each constant is appended to List by its constructor during type
 * initialization. GetTable0185 resolves a code or English description to that shared instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0185
    {
        public static readonly List<Table0185> List = new List<Table0185>();
        public readonly string Value, Description, GermanInterpretation;
        public Table0185(string value, string description, string germanInterpretation)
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
        /// Usage:  Table0185 yourConstant = Table0185.GetTable0185("YOUR_CONSTANT_NAME");
        /// </summary>
        public static Table0185 GetTable0185(string matchname)
        {
            // Null or empty yields null.
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }
            // Single letters match case-insensitively, so "c" returns C. A description must match
            // whole: "fax number" returns F, but "Fax" returns null because only Value and
            // Description are compared.
            var matchingItems = List
                .Where(item => item != null)
                .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                              string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase));

            return matchingItems.FirstOrDefault();
        }
        public override string ToString()
        {
            // Returns the code, e.g. "H" for home phone.
            return this.Value;
        }
        public static readonly Table0185 B = new Table0185("B", "Beeper Number", "Beeper");
        public static readonly Table0185 C = new Table0185("C", "Cellular Phone Number", "Handy");
        public static readonly Table0185 E = new Table0185("E", "E-Mail Address (for backward compatibility)", "E-Mail-Adresse");
        public static readonly Table0185 F = new Table0185("F", "FAX Number", "Fax");
        public static readonly Table0185 H = new Table0185("H", "Home Phone Number", "private Telefonnummer");
        public static readonly Table0185 O = new Table0185("O", "Office Phone Number", "Dienstliche Telefonnummer");
    }
}
