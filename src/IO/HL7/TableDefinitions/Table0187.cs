/*
 * Holds the two billing arrangement codes, institution bills for the provider or provider does its
 * own billing, with English and German texts. Constants register in List at type initialization,
 * and GetTable0187 resolves text to them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0187
    {
        public static readonly List<Table0187> List = new List<Table0187>();
        public readonly string Value, Description, GermanInterpretation;
        public Table0187(string value, string description, string germanInterpretation)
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
        /// Usage:  Table0187 yourConstant = Table0187.GetTable0187("YOUR_CONSTANT_NAME");
        /// </summary>
        public static Table0187 GetTable0187(string matchname)
        {
            // Null or empty short-circuits to null.
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }
            // Lookup is by code or English description, ignoring case. "p" returns P, while "Haus
            // rechnet ab" returns null because German labels are not compared.
            var matchingItems = List
                .Where(item => item != null)
                .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                              string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase));

            return matchingItems.FirstOrDefault();
        }
        public override string ToString()
        {
            // Returns "I" or "P", the code only.
            return this.Value;
        }
        public static readonly Table0187 I = new Table0187("I", "Institution bills for provider", "Haus rechnet ab");
        public static readonly Table0187 P = new Table0187("P", "Provider does own billing", "Eigene Abrechnung");
    }
}
