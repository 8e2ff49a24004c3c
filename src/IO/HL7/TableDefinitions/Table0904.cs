/*
 * Three entries with codes "BCV", "CCS" and "VID" register in List as they are constructed, and
 * GetTable0904 matches a code or description to one of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0904
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        /// <summary>
        /// Every call appends, since Contains compares references and a new object is never already
        /// present.
        /// </summary>
        public Table0904(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;

            if (!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// Matches Value or Description exactly apart from case, taking the first match in List
        /// order; "version id" returns VID and "VERSION" returns null.
        /// </summary>
        public static Table0904? GetTable0904(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
                return null;
            return List
                .Where(item => (item is not null))
                .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                               string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        #region Static

        public static readonly List<Table0904> List = new List<Table0904>();

        public static readonly Table0904 BCV = new Table0904("BCV", "Bank Card Validation Number", "Bank Card Validation Number");
        public static readonly Table0904 CCS = new Table0904("CCS", "Credit Card Security code", "Credit Card Security code");
        public static readonly Table0904 VID = new Table0904("VID", "Version ID", "Version ID");
        #endregion

        /// <summary>
        /// Returns the three-letter code, so BCV formats as "BCV".
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }
}
