using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// HL7 table 0270
    /// </summary>
    public class Table0270
    {
        /// <summary>
        /// Value
        /// </summary>
        public readonly string Value;

        /// <summary>
        /// Description
        /// </summary>
        public readonly string Description;

        /// <summary>
        /// German translation
        /// </summary>
        public readonly string GermanInterpretation;

        /// <summary>
        /// Initializes an instance of the <see cref="Table0270"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="description">The description.</param>
        /// <param name="germanInterpretation">The German translation.</param>
        public Table0270(string value, string description, string germanInterpretation)
        {
            // Fields are set before the instance is visible in List.
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            // Reference equality means every new instance is appended, even if its code repeats
            // one already present.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// HL7 table 0270
        /// </summary>
        public static readonly List<Table0270> List = new List<Table0270>();

        /// <summary>
        /// Autopsy report
        /// </summary>
        public static readonly Table0270 AR = new Table0270("AR", "Autopsy report", "AR");

        /// <summary>
        /// Cardiodiagnostics
        /// </summary>
        public static readonly Table0270 CD = new Table0270("CD", "Cardiodiagnostics", "CD");

        /// <summary>
        /// Consultation
        /// </summary>
        public static readonly Table0270 CN = new Table0270("CN", "Consultation", "CN");

        /// <summary>
        /// Diagnostic imaging
        /// </summary>
        public static readonly Table0270 DI = new Table0270("DI", "Diagnostic imaging", "DI");

        /// <summary>
        /// Discharge summary
        /// </summary>
        public static readonly Table0270 DS = new Table0270("DS", "Discharge summary", "DS");

        /// <summary>
        /// Emergency department report
        /// </summary>
        public static readonly Table0270 ED = new Table0270("ED", "Emergency department report", "ED");

        /// <summary>
        /// History and physical examination
        /// </summary>
        public static readonly Table0270 HP = new Table0270("HP", "History and physical examination", "HP");

        /// <summary>
        /// Operative report
        /// </summary>
        public static readonly Table0270 OP = new Table0270("OP", "Operative report", "OP");

        /// <summary>
        /// Psychiatric consultation
        /// </summary>
        public static readonly Table0270 PC = new Table0270("PC", "Psychiatric consultation", "PC");

        /// <summary>
        /// Psychiatric history and physical examination
        /// </summary>
        public static readonly Table0270 PH = new Table0270("PH", "Psychiatric history and physical examination", "PH");

        /// <summary>
        /// Procedure note
        /// </summary>
        public static readonly Table0270 PN = new Table0270("PN", "Procedure note", "PN");

        /// <summary>
        /// Progress note
        /// </summary>
        public static readonly Table0270 PR = new Table0270("PR", "Progress note", "PR");

        /// <summary>
        /// Surgical pathology
        /// </summary>
        public static readonly Table0270 SP = new Table0270("SP", "Surgical pathology", "SP");

        /// <summary>
        /// Transfer summary
        /// </summary>
        public static readonly Table0270 TS = new Table0270("TS", "Transfer summary", "TS");

        /// <summary>
        /// Return the Table0270 for the matchname
        /// </summary>
        public static Table0270 GetTable0270(string matchname)
        {
            // A null or empty input returns null.
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // Either the two-letter code or the full description is accepted, ignoring case. For
            // example, "cn" or "consultation" returns CN, while "psychiatric consultation" returns
            // PC. "Consultation" cannot reach PC, because whole strings are compared. Codes and
            // descriptions here do not collide, so the order of the entries decides nothing for
            // these values. It matters only for entries added later.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// To the string.
        /// </summary>
        public override string ToString()
        {
            // Returns the code such as "DS".
            return Value;
        }
    }

}
