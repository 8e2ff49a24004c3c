/*
 * Three entries with codes "0", "1" and "2" register themselves in List during static
 * initialization, and GetTable0763 maps an incoming code or description back to one of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0763
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0763(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;

            if (!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// Scans List in insertion order and returns the first entry whose Value or Description
        /// equals matchname under ordinal, case-insensitive comparison; GermanInterpretation is not
        /// searched. For "2" the result is DRG2.
        /// </summary>
        public static Table0763? GetTable0763(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
                return null;
            return List
                .Where(item => (item is not null))
                .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                               string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }
        #region Static

        public static readonly List<Table0763> List = new List<Table0763>();

        public static readonly Table0763 DRG0 = new Table0763("0", "Neither operation relevant nor non-operation relevant procedure", "Neither operation relevant nor non-operation relevant procedure");
        public static readonly Table0763 DRG1 = new Table0763("1", "Operation relevant procedure", "Operation relevant procedure");
        public static readonly Table0763 DRG2 = new Table0763("2", "Non-operation relevant procedure", "Non-operation relevant procedure");
        #endregion

        /// <summary>
        /// Returns only the code, so DRG1 formats as "1".
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }
}
