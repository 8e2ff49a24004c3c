/*
 * Holds the HL7 financial status codes as static instances. Their field names spell out the
 * meaning, while Value keeps the one-letter code. Each instance adds itself to List, and
 * GetTable0536 maps a string back to an instance.
 */
#pragma warning disable CS1591
using System;
using System.Linq;
using System.Collections.Generic;

namespace BRARETIA.IO.HL7.TableDefinitions
{
	/// <summary>
    /// HL7 Table 0536 - Financial status code Financial status code 
	/// </summary>
    public class Table0536
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0536(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        static public Table0536 GetTable0536(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // Searches Value and Description only, not field names. "V" and "active/valid" return
            // Valid, but "valid" alone returns null. "Revoked" returns Revoked through its
            // description, and "e" returns Expired through its code.
            return List.Where(item => item != null)
                .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();
        }

        public override string ToString()
        {
            // Returns the letter code, for example "R" for Revoked, not the field name.
            return Value;
        }

        public static readonly List<Table0536> List = new List<Table0536>();
        public static readonly Table0536 Provisional = new Table0536("P", @"Provisional", @"Provisional");
        public static readonly Table0536 Revoked = new Table0536("R", @"Revoked", @"zurückgezogen");
        public static readonly Table0536 Valid = new Table0536("V", @"Active/Valid", @"aktiv/gültig");
        public static readonly Table0536 Expired = new Table0536("E", @"Expired", @"abgelaufen");
        public static readonly Table0536 Inactive = new Table0536("I", @"Inactive", @"inaktiv");
    }
}
#pragma warning restore CS1591
