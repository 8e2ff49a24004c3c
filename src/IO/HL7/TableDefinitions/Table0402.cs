/*
 * Holds four one-letter codes, D, G, M and U, as static instances that add themselves to the
 * shared List in declaration order during static initialization; List must stay declared first or
 * it would still be null when they register. GetTable0402 returns the first entry whose code or
 * English name equals the input, ignoring case. It returns null for null, empty or unmatched text,
 * and ToString yields the code.
 */
namespace BRARETIA.IO.HL7.TableDefinitions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class Table0402
    {
        public static readonly List<Table0402> List = new List<Table0402>();

        public static readonly Table0402 D = new Table0402("D", "Dental", "Dental");

        public static readonly Table0402 G = new Table0402("G", "Graduate", "Graduate");

        /// <summary>
        /// Worked example: "m", "M" and "medical" all return this entry, while " m" returns null,
        /// because the input is not trimmed.
        /// </summary>
        public static readonly Table0402 M = new Table0402("M", "Medical", "Medical");

        public static readonly Table0402 U = new Table0402("U", "Undergraduate", "Undergraduate");

        public readonly string Description;

        public readonly string GermanInterpretation;

        public readonly string Value;

        public Table0402(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        public static Table0402? GetTable0402(string? matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            return List.Where(item => item != null)
                       .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase)
                                      || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                       .FirstOrDefault();
        }

        public override string ToString()
        {
            return this.Value;
        }
    }
}
