/*
 * Four unit entries, "CS", "BX", "EA" and "SET", collect into List as their static fields
 * initialize, and GetTable0818 finds one by code or description.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0818
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        /// <summary>
        /// Every instance, including any made outside the class, is appended to List, because
        /// Contains compares references.
        /// </summary>
        public Table0818(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;

            if (!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// For "set", both Value "SET" and Description "Set" of the same entry match, and
        /// FirstOrDefault returns that one entry; when two entries share a code, the one declared
        /// earlier wins.
        /// </summary>
        public static Table0818? GetTable0818(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
                return null;
            return List
                .Where(item => (item is not null))
                .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                               string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        #region Static

        public static readonly List<Table0818> List = new List<Table0818>();

        public static readonly Table0818 Case = new Table0818("CS", "Case", "Case");
        public static readonly Table0818 Box = new Table0818("BX", "Box", "Box");
        public static readonly Table0818 Each = new Table0818("EA", "Each", "Each");
        public static readonly Table0818 Set = new Table0818("SET", "Set", "Set");
        #endregion

        public override string ToString()
        {
            return Value;
        }
    }
}
