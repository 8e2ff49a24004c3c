/*
 * Holds nine codes for clinician roles such as surgeons, nurses and radiologists, each with an
 * English description and a German label. Construction appends each instance to List, and
 * GetTable0133 matches the input against code or English description, ignoring case.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0133
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;
        public Table0133(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }
        public static Table0133 GetTable0133(string matchname)
        {
            if (string.IsNullOrEmpty(matchname)) return null;

            // "Procedure MD/ Surgeon" matches PR only when passed with the space after the slash,
            // because the comparison is exact apart from case.
            return List.Where(item => item != null).Where(item =>
                 String.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || String.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString() => Value;

        public static readonly List<Table0133> List = new List<Table0133>();
        /// <summary>
        /// The German label equals the code for AN, PR and SN, so it is not always a translation.
        /// </summary>
        public static readonly Table0133 AN = new Table0133("AN", "Anesthesiologist/Anesthetist", "AN");
        public static readonly Table0133 AS = new Table0133("AS", "Assistant Surgeon", "Assistenzchirurg");
        public static readonly Table0133 CM = new Table0133("CM", "Certified Nurse Midwife", "Hebamme");
        public static readonly Table0133 NP = new Table0133("NP", "Nurse Practitioner", "Krankenschwester");
        public static readonly Table0133 PR = new Table0133("PR", "Procedure MD/ Surgeon", "PR");
        public static readonly Table0133 PS = new Table0133("PS", "Primary Surgeon", "verantwortlicher Chirurg");
        public static readonly Table0133 RD = new Table0133("RD", "Radiologist", "Radiologe");
        public static readonly Table0133 RS = new Table0133("RS", "Resident", "Krankenhausarzt");
        public static readonly Table0133 SN = new Table0133("SN", "Scrub Nurse", "SN");
    }
}
