/*
 * Lists how a coverage value is expressed (amount, limit, percentage or unlimited) with English
 * and German labels. The constants fill List during type initialization, and GetTable0193 maps a
 * code or English description back to one of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0193
    {
        public static readonly List<Table0193> List = new List<Table0193>();
        public readonly string Value, Description, GermanInterpretation;
        public Table0193(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            if (!List.Contains(this))
            {
                // Appends each new instance, so the list order is the declaration order: AT, LM,
                // PC, UL.
                List.Add(this);
            }
        }
        /// <summary>
        /// This method provides access to your constants on runtime
        /// Usage:  Table0193 yourConstant = Table0193.GetTable0193("YOUR_CONSTANT_NAME");
        /// </summary>
        public static Table0193 GetTable0193(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }
            // Uses a case-insensitive whole-string match. "pc" and "Percentage" both return PC,
            // while "Prozentsatz" returns null because German labels are not searched.
            var matchingItems = List
                .Where(item => item != null)
                .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                              string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase));

            return matchingItems.FirstOrDefault();
        }
        public override string ToString()
        {
            // Returns the two-letter code, e.g. "UL".
            return this.Value;
        }
        public static readonly Table0193 AT = new Table0193("AT", "Amount", "Betrag");
        public static readonly Table0193 LM = new Table0193("LM", "Limit", "Höchstbetrag");
        public static readonly Table0193 PC = new Table0193("PC", "Percentage", "Prozentsatz");
        public static readonly Table0193 UL = new Table0193("UL", "Unlimited", "Unbegrenzt");
    }
}
