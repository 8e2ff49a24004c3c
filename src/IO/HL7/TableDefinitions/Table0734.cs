/*
 * Lists ten grouping outcome codes, the digits "0" to "9", with English descriptions, and List
 * receives them in that order as the static fields initialize. GetTable0734 turns a digit or a
 * full description into the shared entry, ignoring case, and ToString returns the digit.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0734
    {
        public readonly string Value;

        public readonly string Description;

        public readonly string GermanInterpretation;

        public static readonly List<Table0734> List = new List<Table0734>();

        public static readonly Table0734 NormalGrouping = new Table0734("0", "Normal grouping", "Normal grouping");

        public static readonly Table0734 InvalidOrMissingPrimaryDiagnosis = new Table0734("1", "Invalid or missing primary diagnosis", "Invalid or missing primary diagnosis");

        public static readonly Table0734 DiagnosisIsNotAllowed = new Table0734("2", "Diagnosis is not allowed to be primary", "Diagnosis is not allowed to be primary");

        public static readonly Table0734 DataDoesNotFulfillDRGCriteria = new Table0734("3", "Data does not fulfill DRG criteria", "Data does not fulfill DRG criteria");

        /// <summary>
        /// The description is a long compound text, so a lookup by description must reproduce all
        /// of it, commas and spaces included; the code "4" is the simpler key.
        /// </summary>
        public static readonly Table0734 InvalidAge = new Table0734("4", "Invalid age, admission date, date of birth or discharge date", "Invalid age, admission date, date of birth or discharge date");

        public static readonly Table0734 InvalidGender = new Table0734("5", "Invalid gender", "Invalid gender");

        public static readonly Table0734 InvalidDischargeStatus = new Table0734("6", "Invalid discharge status", "Invalid discharge status");

        public static readonly Table0734 InvalidWeightAdAdmission = new Table0734("7", "Invalid weight ad admission", "Invalid weight ad admission");

        public static readonly Table0734 InvalidLengthOfStay = new Table0734("8", "Invalid length of stay", "Invalid length of stay");

        /// <summary>
        /// The description contains literal double quotes, so matching it by text needs Invalid
        /// field "same day" with the quotes included; without them the result is null.
        /// </summary>
        public static readonly Table0734 InvalidField_SameDay = new Table0734("9", "Invalid field \"same day\"", "Invalid field \"same day\"");

        public Table0734(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        public static Table0734 GetTable0734(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }
            // Elements are checked in order and the first match wins; every code and description
            // in this table is distinct, so no input can match two entries.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString() => Value;

    }
}
