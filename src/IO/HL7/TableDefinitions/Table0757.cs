/*
 * Defines three codes, "0" to "2", that describe which respiration figure was used for grouping,
 * collected in List as the static fields initialize. GetTable0757 finds an entry by code or
 * description, and ToString gives the code.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0757
    {
        public readonly string Value;

        public readonly string Description;

        public readonly string GermanInterpretation;

        public static readonly List<Table0757> List = new List<Table0757>();

        /// <summary>
        /// The field names number the entries, but lookup never sees them: "DRG0" returns null,
        /// while "0" or the description returns this entry.
        /// </summary>
        public static readonly Table0757 DRG0 = new Table0757("0", "Respiration minutes not used for grouping", "Respiration minutes not used for grouping");

        public static readonly Table0757 DRG1 = new Table0757("1", "Listed respiration minutes used for grouping", "Listed respiration minutes used for grouping");

        public static readonly Table0757 DRG2 = new Table0757("2", "OPS code value used for grouping", "OPS code value used for grouping");

        public Table0757(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        public static Table0757 GetTable0757(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }
            // The comparison is ordinal and ignores case, so "ops code value used for grouping"
            // returns DRG2; surrounding spaces are not trimmed and make the lookup fail.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString() => Value;

    }
}
