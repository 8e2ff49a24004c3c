/*
 * Lists fixed specimen rejection reason codes, such as "EX" for Expired and "QS" for Quantity not
 * sufficient. Each instance adds itself to the static List when created. GetTable0490 resolves an
 * incoming code or description to an instance by scanning that List in declaration order. ToString
 * yields the two-letter code, so an instance placed into text becomes that code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0490
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0490(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            // Reference comparison means this check only skips an object already added. A second
            // object built with "RB" therefore becomes a separate entry placed after the
            // predefined one.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// Compares both Value and Description with ordinal case-insensitive equality. "rh" and
        /// "HEMOLYSIS" both give RH, while a partial text such as "Missing" matches nothing and
        /// yields null.
        /// </summary>
        public static Table0490 GetTable0490(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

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
        /// Static initializers run top to bottom, so this must stay above the entries that add
        /// themselves to it.
        /// </summary>
        public static readonly List<Table0490> List = new List<Table0490>();

        public static readonly Table0490 EX = new Table0490("EX", "Expired", "Expired");

        public static readonly Table0490 QS = new Table0490("QS", "Quantity not sufficient",
            "Quantity not sufficient");

        public static readonly Table0490 RB = new Table0490("RB", "Broken container", "Broken container");
        public static readonly Table0490 RC = new Table0490("RC", "Clotting", "Clotting");

        public static readonly Table0490 RD = new Table0490("RD", "Missing collection date",
            "Missing collection date");

        public static readonly Table0490 RA = new Table0490("RA", "Missing patient ID number",
            "Missing patient ID number");

        public static readonly Table0490 RE = new Table0490("RE", "Missing patient name",
            "Missing patient name");

        public static readonly Table0490 RH = new Table0490("RH", "Hemolysis", "Hemolysis");
        public static readonly Table0490 RI = new Table0490("RI", "Identification problem", "Identification problem");
        public static readonly Table0490 RM = new Table0490("RM", "Labeling", "Labeling");
        public static readonly Table0490 RN = new Table0490("RN", "Contamination", "Contamination");

        public static readonly Table0490 RP = new Table0490("RP", "Missing phlebotomist ID",
            "Missing phlebotomist ID");

        public static readonly Table0490 RR = new Table0490("RR", "Improper storage", "Improper storage");
        public static readonly Table0490 RS = new Table0490("RS", "Name misspelling", "Name misspelling");
    }
}
