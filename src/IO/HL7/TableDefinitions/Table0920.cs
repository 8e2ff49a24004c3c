/*
 * Holds two static entries, preferred and alternate, that register themselves in List.
 * GetTable0920 resolves text to one of them, and ToString writes its code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0920
    {
        /// <summary>
        /// Must precede the entries so it is non-null when their constructors add to it.
        /// </summary>
        public static readonly List<Table0920> List = new List<Table0920>();

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0920(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;


            if (!List.Contains(this))
                List.Add(this);
        }

        public static Table0920 GetTable0920(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
                return null;

            // Matches the whole code or description, ignoring case: "a" or "ALTERNATE" gives
            // Alternate, and anything else gives null.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }

        /// <summary>
        /// The code "P" belongs to Preferred; the lookup never consults the field name.
        /// </summary>
        public static readonly Table0920 Preferred = new Table0920("P", "Preferred", "Preferred");
        public static readonly Table0920 Alternate = new Table0920("A", "Alternate", "Alternate");
    }
}
