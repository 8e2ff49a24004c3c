/*
 * Six status entries keyed by three-letter codes add themselves to List in declaration order,
 * "ONH" through "TRN". GetTable0905 resolves a code or description to an entry, and ToString turns
 * it back into the code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0905
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0905(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;

            if (!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// Null or empty input short-circuits to null; otherwise each call scans List again, so
        /// "ttl" and "Triaged to Lab" both return TTL.
        /// </summary>
        public static Table0905? GetTable0905(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
                return null;
            return List
                .Where(item => (item is not null))
                .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                               string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        #region Static

        /// <summary>
        /// Declared first so it is initialized before the six constructor calls use it; placing it
        /// after them would leave it null when Add runs.
        /// </summary>
        public static readonly List<Table0905> List = new List<Table0905>();

        public static readonly Table0905 ONH = new Table0905("ONH", "On Hold", "On Hold");
        public static readonly Table0905 INV = new Table0905("INV", "Inventoried", "Inventoried");
        public static readonly Table0905 PRC = new Table0905("PRC", "Processing", "Processing");
        public static readonly Table0905 REJ = new Table0905("REJ", "Rejected", "Rejected");
        public static readonly Table0905 TTL = new Table0905("TTL", "Triaged to Lab", "Triaged to Lab");
        public static readonly Table0905 TRN = new Table0905("TRN", "In Transit", "In Transit");
        #endregion

        public override string ToString()
        {
            return Value;
        }
    }
}
