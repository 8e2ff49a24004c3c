/*
 * Defines the two ways a master-file message can be applied, replacing the whole file or changing
 * individual records, each with English and German text. Constants register themselves in List
 * during type initialization, and GetTable0178 finds one by code or English description.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0178
    {
        public static readonly List<Table0178> List = new List<Table0178>();
        public readonly string Value, Description, GermanInterpretation;
        public Table0178(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            // Each constructor call appends the new entry, so List grows with every instance
            // created, whether declared here or not.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }
        /// <summary>
        /// This method provides access to your constants on runtime
        /// Usage:  Table0178 yourConstant = Table0178.GetTable0178("YOUR_CONSTANT_NAME");
        /// </summary>
        public static Table0178 GetTable0178(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }
            // The first match in List order wins. "rep" returns REP, while the long English
            // sentence for UPD matches only when it is spelled exactly, apart from case.
            var matchingItems = List
                .Where(item => item != null)
                .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                              string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase));

            return matchingItems.FirstOrDefault();
        }
        public override string ToString()
        {
            // Returns the code, e.g. "UPD", which is what gets written out.
            return this.Value;
        }
        public static readonly Table0178 REP = new Table0178("REP", "Replace current version of this master file with the version contained in this message", "Ersetzen der gesamten Datei");
        public static readonly Table0178 UPD = new Table0178("UPD", "Change file records as defined in the record-level event codes for each record that follows", "Änderung einzelner Sätze");
    }
}
