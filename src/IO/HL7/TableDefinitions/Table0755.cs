/*
 * Defines three codes, "0" to "2", that describe how the admission weight entered grouping. They
 * register in List in declaration order, GetTable0755 finds one by code or description while
 * ignoring case, and ToString yields the code.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0755
    {
        public readonly string Value;

        public readonly string Description;

        public readonly string GermanInterpretation;

        public static readonly List<Table0755> List = new List<Table0755>();

        public static readonly Table0755 NoWeightReported = new Table0755("0", "No weight reported at admission used for grouping", "No weight reported at admission used for grouping");

        public static readonly Table0755 WeightReported = new Table0755("1", "Weight reported at admission used for grouping", "Weight reported at admission used for grouping");

        /// <summary>
        /// The description includes "(&gt;2499g)", so a description lookup must contain those
        /// characters exactly, although letter case may differ.
        /// </summary>
        public static readonly Table0755 DefaultWeight = new Table0755("2", "Default weight (>2499g) used for grouping", "Default weight (>2499g) used for grouping");

        public Table0755(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        public static Table0755 GetTable0755(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }
            // Example: "1" returns WeightReported and "3" returns null, since only "0" to "2"
            // exist as codes.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString() => Value;

    }
}
