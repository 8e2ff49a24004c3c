/*
 * Holds a fixed set of code entries for master-file kinds, each with a code, an English
 * description and a German label, and lets callers look an entry up by text at runtime. Each
 * static constant below is created during type initialization. Its constructor appends it to the
 * shared List, so List ends up holding the constants in declaration order. GetTable0175 scans that
 * list, and ToString turns an entry back into its code for output.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0175
    {
        /// <summary>
        /// Must stay declared above the constants, because static initializers run in textual
        /// order. If it were moved below them, it would still be null when the first constructor
        /// calls List.Contains.
        /// </summary>
        public static readonly List<Table0175> List = new List<Table0175>();
        public readonly string Value, Description, GermanInterpretation;
        public Table0175(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            // Registration happens in the constructor, so any instance built later through the
            // public constructor also lands in List, after the declared constants.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }
        /// <summary>
        /// This method provides access to your constants on runtime
        /// Usage:  Table0175 yourConstant = Table0175.GetTable0175("YOUR_CONSTANT_NAME");
        /// </summary>
        public static Table0175 GetTable0175(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }
            // Matches the code or the English description, ignoring case, but never
            // GermanInterpretation. For example, "cdm" returns CDM and "Clinic master file"
            // returns CLN, while "Klinikkatalog" gives null.
            var matchingItems = List
                .Where(item => item != null)
                .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                              string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase));

            return matchingItems.FirstOrDefault();
        }
        public override string ToString()
        {
            return this.Value;
        }
        public static readonly Table0175 CDM = new Table0175("CDM", "Charge description master file", "Leistungskatalog");
        public static readonly Table0175 CLN = new Table0175("CLN", "Clinic master file", "Klinikkatalog");
        public static readonly Table0175 CMA = new Table0175("CMA", "Clinical study with phases and scheduled master file", "CMA");
        public static readonly Table0175 CMB = new Table0175("CMB", "Clinical study without phases but with scheduled master file", "CMB");
        public static readonly Table0175 INV = new Table0175("INV", "Inventory master file", "INV");
        public static readonly Table0175 LOC = new Table0175("LOC", "Location master file", "LOC");
        public static readonly Table0175 MLCP = new Table0175("MLCP", "Medicare Limited Coverage Process", "MLCP");
        public static readonly Table0175 MACP = new Table0175("MACP", "Medicare Approved Coverage Process", "MACP");
        public static readonly Table0175 OMA = new Table0175("OMA", "Numerical observation master file", "OMA");
        public static readonly Table0175 OMB = new Table0175("OMB", "Categorical observation master file", "OMB");
        public static readonly Table0175 OMC = new Table0175("OMC", "Observation batteries master file", "OMC");
        public static readonly Table0175 OMD = new Table0175("OMD", "Calculated observations master file", "OMD");
        public static readonly Table0175 OME = new Table0175("OME", "Other Observation/Service Item master file", "OME");
        public static readonly Table0175 OMM = new Table0175("OMM", "Mixed type observation master file", "OMM");
        public static readonly Table0175 PRA = new Table0175("PRA", "Practitioner master file", "Ärztekatalog");
        public static readonly Table0175 STF = new Table0175("STF", "Staff master file", "Mitarbeiterkatalog");
    }
}
