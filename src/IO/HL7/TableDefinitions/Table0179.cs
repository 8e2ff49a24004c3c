/*
 * Provides the acknowledgment modes that tell a receiver when to return MFA segments for a
 * master-file message: always, on errors, on success, or never. Each constant is created once
 * during type initialization and added to List, which GetTable0179 searches.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0179
    {
        /// <summary>
        /// Declared before the constants so that it exists when their constructors add to it.
        /// Reordering the declarations would make the first constructor throw.
        /// </summary>
        public static readonly List<Table0179> List = new List<Table0179>();
        public readonly string Value, Description, GermanInterpretation;
        public Table0179(string value, string description, string germanInterpretation)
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
        /// Usage:  Table0179 yourConstant = Table0179.GetTable0179("YOUR_CONSTANT_NAME");
        /// </summary>
        public static Table0179 GetTable0179(string matchname)
        {
            // A null or empty name short-circuits to null without scanning the list.
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }
            // Uses a case-insensitive ordinal comparison on the code or the English description,
            // so "ne" and "NE" both resolve to NE. The long English descriptions must match in
            // full to count as a hit.
            var matchingItems = List
                .Where(item => item != null)
                .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                              string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase));

            return matchingItems.FirstOrDefault();
        }
        public override string ToString()
        {
            // Returns only the two-letter code, e.g. "AL".
            return this.Value;
        }
        public static readonly Table0179 AL = new Table0179("AL", "Always. All MFA segments (whether denoting errors or not) must be returned via the application-level acknowledgment message", "Rückmeldung immer erforderlich");
        public static readonly Table0179 ER = new Table0179("ER", "Error/Reject conditions only. Only MFA segments denoting errors must be returned via the application-level acknowledgment for this message", "Rückmeldung bei auftretenden Fehlern");
        public static readonly Table0179 NE = new Table0179("NE", "Never. No application-level response needed", "Keine Rückmeldung erforderlich");
        public static readonly Table0179 SU = new Table0179("SU", "Success. Only MFA segments denoting success must be returned via the application-level acknowledgment for this message", "Rückmeldung bei erfolgreicher Verarbeitung");
    }
}
