/*
 * Maps five codes for characters, lines, pages, records and a locally defined kind, each with
 * English and German text. It uses the same self-registering list and the same lookup by code or
 * English description, ignoring case.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0126
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;
        public Table0126(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }
        public static Table0126 GetTable0126(string matchname)
        {
            if (string.IsNullOrEmpty(matchname)) return null;

            // Searching "pages" or "pg" returns PG, but "Seiten" returns null because German text
            // is never compared.
            return List.Where(item => item != null).Where(item =>
                 String.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || String.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString() => Value;

        /// <summary>
        /// Declared before the entries so that it exists when their constructors add to it.
        /// </summary>
        public static readonly List<Table0126> List = new List<Table0126>();
        public static readonly Table0126 CH = new Table0126("CH", "Characters", "Zeichen");
        public static readonly Table0126 LI = new Table0126("LI", "Lines", "Zeilen");
        public static readonly Table0126 PG = new Table0126("PG", "Pages", "Seiten");
        public static readonly Table0126 RD = new Table0126("RD", "Records", "Datensätze");
        public static readonly Table0126 ZO = new Table0126("ZO", "Locally defined", "lokal definiert");
    }
}
