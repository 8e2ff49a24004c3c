/*
 * Defines two coded values, MM and C, as static instances that add themselves to the shared List
 * during static initialization; List must stay declared above them or it would still be null when
 * they register. GetTable0401 matches the code or the English name, ignoring case, and returns the
 * first hit, or null. ToString gives the code.
 */
namespace BRARETIA.IO.HL7.TableDefinitions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class Table0401
    {
        public static readonly List<Table0401> List = new List<Table0401>();

        public static readonly Table0401 MM = new Table0401("MM", "Medicare", "Medicare");

        /// <summary>
        /// Lookup accepts "c" or "medi-cal" for this entry; the hyphen is part of the name, so
        /// "medical" matches nothing in this table and returns null.
        /// </summary>
        public static readonly Table0401 C = new Table0401("C", "Medi-Cal", "Medi-Cal");

        public readonly string Description;

        public readonly string GermanInterpretation;

        public readonly string Value;

        public Table0401(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        public static Table0401? GetTable0401(string? matchname)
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
