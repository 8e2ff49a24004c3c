/*
 * Three status entries, with codes "A", "P" and "I", are built as static fields and added to List
 * as they are constructed; GetTable0776 looks them up by code or description.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0776
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0776(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;

            if (!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// "a" returns Active because case is ignored, while "Pending" returns null since only
        /// whole-string equality counts.
        /// </summary>
        public static Table0776? GetTable0776(string matchname)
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
        /// Public and mutable: readonly fixes only the reference, and any further Table0776 built
        /// elsewhere through the public constructor is appended here and becomes findable.
        /// </summary>
        public static readonly List<Table0776> List = new List<Table0776>();

        public static readonly Table0776 Active = new Table0776("A", "Active", "Active");
        public static readonly Table0776 PendingInactive = new Table0776("P", "Pending Inactive", "Pending Inactive");
        public static readonly Table0776 Inactive = new Table0776("I", "Inactive", "Inactive");
        #endregion

        public override string ToString()
        {
            return Value;
        }
    }
}
