/*
 * Lists three mode entries (continuous, PCA only, and both) as static instances that add
 * themselves to List and are found by GetTable0918 through code or description.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0918
    {
        /// <summary>
        /// Created before the entries so their constructors can append to it.
        /// </summary>
        public static readonly List<Table0918> List = new List<Table0918>();

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0918(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;


            if (!List.Contains(this))
                List.Add(this);
        }

        public static Table0918 GetTable0918(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
                return null;

            // Whole-string comparison keeps "P" from matching PCAContinuous's "PC". "p" yields
            // PCAOnly and "pc" yields PCAContinuous. A lookup by "PCA + Continuous" must include
            // the plus sign and spaces.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }

        public static readonly Table0918 Continuous = new Table0918("C", "Continuous", "Continuous");
        public static readonly Table0918 PCAOnly = new Table0918("P", "PCA Only", "PCA Only");
        public static readonly Table0918 PCAContinuous = new Table0918("PC", "PCA + Continuous", "PCA + Continuous");
    }
}
