/*
 * Defines eight single-letter codes for contacts such as emergency contact, employer or
 * next-of-kin, each with English and German text. They are kept in a shared list that the
 * constructor fills as the static fields initialize in order. GetTable0131 returns the first entry
 * whose code or English description equals the input, ignoring case.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0131
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;
        public Table0131(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }
        public static Table0131 GetTable0131(string matchname)
        {
            if (string.IsNullOrEmpty(matchname)) return null;

            // "n" returns N, and so does "NEXT-OF-KIN", because the hyphenated description is
            // compared as a whole string, ignoring case.
            return List.Where(item => item != null).Where(item =>
                 String.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || String.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString() => Value;

        /// <summary>
        /// Readonly protects only the reference; any caller can still add or remove entries, and
        /// that changes later lookups.
        /// </summary>
        public static readonly List<Table0131> List = new List<Table0131>();
        public static readonly Table0131 C = new Table0131("C", "Emergency Contact", "Ansprechpartner in Notfällen");
        public static readonly Table0131 E = new Table0131("E", "Employer", "Arbeitgeber");
        public static readonly Table0131 F = new Table0131("F", "Federal Agency", "Bundesbehörde");
        public static readonly Table0131 I = new Table0131("I", "Insurance Company", "Versicherung");
        public static readonly Table0131 N = new Table0131("N", "Next-of-Kin", "Kontaktperson");
        public static readonly Table0131 O = new Table0131("O", "Other", "andere");
        public static readonly Table0131 S = new Table0131("S", "State Agency", "Landesbehörde");
        public static readonly Table0131 U = new Table0131("U", "Unknown", "unbekannt");
    }
}
