/*
 * Holds four admission-status entries as static instances; each constructor call appends the new
 * instance to the shared List, and GetTable0759 scans that List to turn a code or English
 * description back into an instance. List is initialized before the instances are built because C#
 * runs static field initializers in textual order and List is declared first.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0759
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0759(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;

            // Contains compares references, since Equals is not overridden, so a freshly built
            // instance is always appended, even one whose Value repeats an existing entry.
            if (!List.Contains(this))
                List.Add(this);

        }

        public static Table0759? GetTable0759(string matchname)
        {
            // Null or empty input returns null without scanning the List.
            if (string.IsNullOrEmpty(matchname))
                return null;
            return List
                .Where(item => (item is not null))
                .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                               string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        #region Static

        public static readonly List<Table0759> List = new List<Table0759>();

        public static readonly Table0759 Valid_UsedForGrouping = new Table0759("0", "Admission status is valid; used for grouping", "Admission status is valid; used for grouping");
        public static readonly Table0759 Valid_NotUsedForGrouping = new Table0759("1", "Admission status is valid; not used for grouping", "Admission status is valid; not used for grouping");
        public static readonly Table0759 Invalid_UsedForGrouping = new Table0759("2", "Admission status is invalid; not used for grouping", "Admission status is invalid; not used for grouping");
        public static readonly Table0759 Invalid_NotUsedForGrouping = new Table0759("3", "Admission status is invalid; default value used for grouping", "Admission status is invalid; default value used for grouping");
        #endregion

        public override string ToString()
        {
            return Value;
        }
    }
}
