/*
 * Three sterilization-method entries with codes "EOG", "PCA" and "STM" add themselves to List
 * during static initialization. GetTable0806 maps a code or description to the entry, and ToString
 * maps it back to the code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0806
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0806(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;

            if (!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// Comparison is ordinal with case ignored, so "Peracetic Acid" matches PeraceticAcid
        /// although its Description is written "Peracetic acid".
        /// </summary>
        public static Table0806? GetTable0806(string matchname)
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
        /// Initialized before the three entries because it is declared first; the constructors rely
        /// on it being non-null.
        /// </summary>
        public static readonly List<Table0806> List = new List<Table0806>();

        public static readonly Table0806 EthyleneOxideGas = new Table0806("EOG", "Ethylene Oxide Gas", "Ethylene Oxide Gas");
        public static readonly Table0806 PeraceticAcid = new Table0806("PCA", "Peracetic acid", "Peracetic acid");
        public static readonly Table0806 Steam = new Table0806("STM", "Steam", "Steam");
        #endregion

        public override string ToString()
        {
            return Value;
        }
    }
}
