/*
 * Defines five code-check results keyed by the digits "0" to "4". Each entry registers itself in
 * List during static initialization, GetTable0731 resolves a digit or a description to that shared
 * instance, and ToString returns the digit.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0731
    {
        public readonly string Value;

        public readonly string Description;

        public readonly string GermanInterpretation;

        public static readonly List<Table0731> List = new List<Table0731>();

        public static readonly Table0731 ValidCode = new Table0731("0", "Valid code", "Valid code");

        public static readonly Table0731 InvalidCode = new Table0731("1", "Invalid code", "Invalid code");

        /// <summary>
        /// A description must be matched as a whole: "two primary diagnosis codes" returns this
        /// entry, while "primary diagnosis" returns null.
        /// </summary>
        public static readonly Table0731 TwoPrimaryDiagnosisCodes = new Table0731("2", "Two primary diagnosis codes", "Two primary diagnosis codes");

        public static readonly Table0731 InvalidForThisGender = new Table0731("3", "Invalid for this gender", "Invalid for this gender");

        public static readonly Table0731 InvalidForThisAge = new Table0731("4", "Invalid for this age", "Invalid for this age");

        public Table0731(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        public static Table0731 GetTable0731(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }
            // Null or empty input returns null, and so does text that equals no Value or
            // Description, so the result alone does not tell these cases apart.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString() => Value;

    }
}
