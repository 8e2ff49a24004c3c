/*
 * Two employment entries, "E" and "SE", register in List during static initialization, and
 * GetTable0882 maps a code or description back to the entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0882
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0882(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;

            if (!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// Equality is whole-string, so "E" returns Employed only and never SelfEmployed, whose
        /// code merely contains it; "se" and "self-employed" return SelfEmployed.
        /// </summary>
        public static Table0882? GetTable0882(string matchname)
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
        /// Must precede the entries, since their constructors add to it and static fields
        /// initialize in the order written.
        /// </summary>
        public static readonly List<Table0882> List = new List<Table0882>();

        public static readonly Table0882 Employed = new Table0882("E", "Employed", "Employed");
        public static readonly Table0882 SelfEmployed = new Table0882("SE", "Self-employed", "Self-employed");
        #endregion

        public override string ToString()
        {
            return Value;
        }
    }
}
