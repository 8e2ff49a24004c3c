/*
 * Represents the active and inactive staff status codes with English and German labels. Each
 * constant registers in List while the type initializes, so GetTable0183 can resolve text to the
 * shared instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0183
    {
        /// <summary>
        /// Initialized ahead of the constants below, because static initializers run top to bottom.
        /// </summary>
        public static readonly List<Table0183> List = new List<Table0183>();
        public readonly string Value, Description, GermanInterpretation;
        public Table0183(string value, string description, string germanInterpretation)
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
        /// Usage:  Table0183 yourConstant = Table0183.GetTable0183("YOUR_CONSTANT_NAME");
        /// </summary>
        public static Table0183 GetTable0183(string matchname)
        {
            // Null or empty input gives null before any scan.
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }
            // "a" or "Active Staff" matches A, and "i" or "inactive staff" matches I. The German
            // labels are not searched.
            var matchingItems = List
                .Where(item => item != null)
                .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                              string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase));

            return matchingItems.FirstOrDefault();
        }
        public override string ToString()
        {
            // Yields "A" or "I", the code alone.
            return this.Value;
        }
        public static readonly Table0183 A = new Table0183("A", "Active Staff", "Aktiver Mitarbeiter");
        public static readonly Table0183 I = new Table0183("I", "Inactive Staff", "Inaktiver / beurlaubter Mitarbeiter");
    }
}
