/*
 * Holds the two result codes that say whether the record named by an MFE segment was posted
 * successfully, with English and German texts, and finds one by code or English description. Each
 * constant adds itself to List during type initialization, in declaration order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0181
    {
        public static readonly List<Table0181> List = new List<Table0181>();
        public readonly string Value, Description, GermanInterpretation;
        public Table0181(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            // Registration happens here, so every instance joins List, including any built later
            // through this public constructor.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }
        /// <summary>
        /// This method provides access to your constants on runtime
        /// Usage:  Table0181 yourConstant = Table0181.GetTable0181("YOUR_CONSTANT_NAME");
        /// </summary>
        public static Table0181 GetTable0181(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }
            // Ignores case but not surrounding spaces: "s" returns S, while " S" matches nothing
            // and yields null.
            var matchingItems = List
                .Where(item => item != null)
                .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                              string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase));

            return matchingItems.FirstOrDefault();
        }
        public override string ToString()
        {
            // Returns the single-letter code, so S prints as "S".
            return this.Value;
        }
        public static readonly Table0181 S = new Table0181("S", "Successful posting of the record defined by the MFE segment", "Erfolgreiche Übernahme des Datensatzes");
        public static readonly Table0181 U = new Table0181("U", "Unsuccessful posting of the record defined by the MFE segment", "Übernahme des Datensatzes nicht erfolgreich");
    }
}
