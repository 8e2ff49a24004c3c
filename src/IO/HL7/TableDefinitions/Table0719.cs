/*
 * Holds a small set of coded reasons, each pairing a short code with an English description,
 * registered in the static List in declaration order as the fields initialize. GetTable0719
 * resolves either the code or the full description, ignoring case, to the shared instance, and
 * ToString writes the code back.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0719
    {
        public readonly string Value;

        public readonly string Description;

        public readonly string GermanInterpretation;

        public static readonly List<Table0719> List = new List<Table0719>();

        /// <summary>
        /// Because descriptions are matched as well, both "pat" and "PATIENT REQUEST" return this
        /// entry.
        /// </summary>
        public static readonly Table0719 PAT = new Table0719("PAT", "Patient Request", "Patient Request");

        public static readonly Table0719 PHY = new Table0719("PHY", "Physician Request", "Physician Request");

        public static readonly Table0719 REG = new Table0719("REG", "Regulatory requirement", "Regulatory requirement");

        public static readonly Table0719 ORG = new Table0719("ORG", "Organizational policy or requirement", "Organizational policy or requirement");

        public static readonly Table0719 EMP = new Table0719("EMP", "Employee of this organization", "Employee of this organization");

        public static readonly Table0719 DIA = new Table0719("DIA", "Diagnosis-related", "Diagnosis-related");

        public static readonly Table0719 VIP = new Table0719("VIP", "Very important person or celebrity", "Very important person or celebrity");

        public Table0719(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        public static Table0719 GetTable0719(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }
            // Descriptions must match in full: "Patient" alone equals neither string of any entry,
            // so the result is null.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString() => Value;

    }
}
