/*
 * Enumerates record-level event codes for master-file updates (add, update, delete, deactivate,
 * reactivate) as shared instances with English and German texts. Constructing each constant
 * appends it to List, and GetTable0180 later resolves incoming text against that list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0180
    {
        public static readonly List<Table0180> List = new List<Table0180>();
        public readonly string Value, Description, GermanInterpretation;
        public Table0180(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            // The instance registers itself as part of construction, so once the type is
            // initialized List holds MAC, MAD, MDC, MDL and MUP in that order.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }
        /// <summary>
        /// This method provides access to your constants on runtime
        /// Usage:  Table0180 yourConstant = Table0180.GetTable0180("YOUR_CONSTANT_NAME");
        /// </summary>
        public static Table0180 GetTable0180(string matchname)
        {
            // Null or empty input never matches and returns null.
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }
            // Checks Value, then Description, for each entry. Both "mad" and "Add record to master
            // file" yield MAD, and unknown text yields null.
            var matchingItems = List
                .Where(item => item != null)
                .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                              string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase));

            return matchingItems.FirstOrDefault();
        }
        public override string ToString()
        {
            // Gives the three-letter code, e.g. "MUP".
            return this.Value;
        }
        public static readonly Table0180 MAC = new Table0180("MAC", "Reactivate deactivated record", "Datensatz wieder aktivieren");
        public static readonly Table0180 MAD = new Table0180("MAD", "Add record to master file", "Datensatz hinzufügen");
        public static readonly Table0180 MDC = new Table0180("MDC", "Deactivate: discontinue using record in master file, but do not delete from database", "Deactivate: discontinue using record in master file, but do not delete from database");
        public static readonly Table0180 MDL = new Table0180("MDL", "Delete record from master file", "Datensatz löschen");
        public static readonly Table0180 MUP = new Table0180("MUP", "Update record for master file", "Datensatz ändern");
    }
}
