/*
 * Offers three codes, M, Y and N, with English and German text. Their constructors collect them in
 * List, and GetTable0135 matches them by code or English description, ignoring case.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0135
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;
        public Table0135(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }
        public static Table0135 GetTable0135(string matchname)
        {
            if (string.IsNullOrEmpty(matchname)) return null;

            // "yes" returns Y and "modified assignment" returns M, but "Ja" returns null.
            return List.Where(item => item != null).Where(item =>
                 String.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || String.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString() => Value;

        public static readonly List<Table0135> List = new List<Table0135>();
        /// <summary>
        /// M is declared first, so it comes first in List and in any enumeration of it.
        /// </summary>
        public static readonly Table0135 M = new Table0135("M", "Modified assignment", "Sonderabmachung");
        public static readonly Table0135 Y = new Table0135("Y", "Yes", "Ja");
        public static readonly Table0135 N = new Table0135("N", "No", "Nein");
    }
}
