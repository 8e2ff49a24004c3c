/*
 * Defines three specimen relationship codes: "A" for Aliquot, "C" for Component and "M" for
 * Modified from original specimen. Construction registers each one in the static List, which
 * GetTable0494 searches by code or description without regard to case.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0494
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0494(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        public static Table0494 GetTable0494(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // A description lookup needs the full phrase; "modified" alone returns null, while "m"
            // returns Modified.
            return List.Where(item => item != null)
                .Where(item =>
                    string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }

        /// <summary>
        /// Declared above the three entries so that it already exists when their constructors
        /// append to it.
        /// </summary>
        public static readonly List<Table0494> List = new List<Table0494>();

        public static readonly Table0494 Aliquot = new Table0494("A", "Aliquot", "Aliquot");

        public static readonly Table0494 Component = new Table0494("C", "Component",
            "Component");

        public static readonly Table0494 Modified = new Table0494("M", "Modified from original specimen",
            "Modified from original specimen");
    }
}
