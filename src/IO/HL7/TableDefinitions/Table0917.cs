/*
 * Defines two static entries, supplemental and loading, that register in List on construction, so
 * GetTable0917 can resolve either code or description to an entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0917
    {
        public static readonly List<Table0917> List = new List<Table0917>();

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0917(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;


            if (!List.Contains(this))
                List.Add(this);
        }

        public static Table0917 GetTable0917(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
                return null;

            // Whole-string, case-insensitive match on code or description: "c" and "SUPPLEMENTAL"
            // both yield Supplemental, while "S" yields null.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }

        /// <summary>
        /// The code "C" is not the field's initial letter, so callers must pass the code or the
        /// description.
        /// </summary>
        public static readonly Table0917 Supplemental = new Table0917("C", "Supplemental", "Supplemental");
        public static readonly Table0917 Loading = new Table0917("L", "Loading", "Loading");

    }
}
