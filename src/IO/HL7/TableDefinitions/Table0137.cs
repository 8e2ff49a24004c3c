/*
 * Defines five codes for parties such as employer, guarantor, insurance company or patient, with
 * English and German text. They are registered into List in declaration order and are resolved by
 * GetTable0137 from a code or English description, ignoring case.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0137
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;
        public Table0137(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }
        public static Table0137 GetTable0137(string matchname)
        {
            if (string.IsNullOrEmpty(matchname)) return null;

            // "Guarantor" returns G, but the German "Zahlungspflichtiger" returns null because
            // GermanInterpretation is never compared.
            return List.Where(item => item != null).Where(item =>
                 String.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || String.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString() => Value;

        /// <summary>
        /// The constructors below fill it in the order E, G, I, O, P, and that order decides
        /// enumeration.
        /// </summary>
        public static readonly List<Table0137> List = new List<Table0137>();
        public static readonly Table0137 E = new Table0137("E", "Employer", "Arbeitgeber");
        public static readonly Table0137 G = new Table0137("G", "Guarantor", "Zahlungspflichtiger");
        public static readonly Table0137 I = new Table0137("I", "Insurance company", "Versicherung / Krankenkasse");
        public static readonly Table0137 O = new Table0137("O", "Other", "andere");
        public static readonly Table0137 P = new Table0137("P", "Patient", "Patient / Selbstzahler");
    }
}
