/*
 * Five answer entries register in List during static initialization, and GetTable0895 resolves a
 * code or English description to one of them. Only Yes carries a German text that differs from its
 * English one.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0895
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0895(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;

            if (!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// GermanInterpretation is not compared, so "Ja" returns null while "Y" and "yes" return
        /// Yes.
        /// </summary>
        public static Table0895? GetTable0895(string matchname)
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
        /// Filled before the five entries are created, because static initializers run in the order
        /// they appear.
        /// </summary>
        public static readonly List<Table0895> List = new List<Table0895>();

        public static readonly Table0895 Yes = new Table0895("Y", "Yes", "Ja");
        public static readonly Table0895 No = new Table0895("N", "No", "No");
        public static readonly Table0895 Unknown = new Table0895("U", "Unknown", "Unknown");
        /// <summary>
        /// The code is "W", not "N", which belongs to No, so a lookup for "N" returns No.
        /// </summary>
        public static readonly Table0895 NotApplicable = new Table0895("W", "Not applicable", "Not applicable");
        public static readonly Table0895 Exempt = new Table0895("E", "Exempt", "Exempt");
        #endregion

        public override string ToString()
        {
            return Value;
        }
    }
}
