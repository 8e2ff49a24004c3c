/*
 * Five reason entries with single-letter codes register in List when the static fields are
 * initialized, and GetTable0868 resolves a letter or description to one of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0868
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0868(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;

            // The check uses reference equality, so it passes for every new object and the entry
            // is always added; lookups then return the earliest entry for a repeated code.
            if (!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// Codes are single letters, so "r" returns OnRequest and "n" returns NoLongerInService, as
        /// does the full description "No longer in service".
        /// </summary>
        public static Table0868? GetTable0868(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
                return null;
            return List
                .Where(item => (item is not null))
                .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                               string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        #region Static

        public static readonly List<Table0868> List = new List<Table0868>();

        public static readonly Table0868 Moved = new Table0868("M", "Moved", "Moved");
        public static readonly Table0868 AddedInError = new Table0868("E", "Added in error", "Added in error");
        public static readonly Table0868 OnRequest = new Table0868("R", "On request", "On request");
        public static readonly Table0868 Corrected = new Table0868("C", "Corrected", "Corrected");
        public static readonly Table0868 NoLongerInService = new Table0868("N", "No longer in service", "No longer in service");
        #endregion

        public override string ToString()
        {
            return Value;
        }
    }
}
