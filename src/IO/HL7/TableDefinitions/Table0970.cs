// This file contains the definition of a Table "0970"

namespace BRARETIA.IO.HL7.TableDefinitions
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// These are insurance card check results. Each description holds English and German text in
    /// one string, and the German description repeats it.
    /// </summary>
    public class Table0970
    {
        #region static Fields

        /// <summary>
        /// Contains all instances created for HL7 Table 0970.
        /// </summary>
        public static readonly List<Table0970> List = new List<Table0970>();

        /// <summary>
        /// English: Update of insurance information on card German: Aktualisierung VSD auf eGK durchgeführt
        /// </summary>
        public static readonly Table0970 VerificationResult1 = new Table0970("1", "English: Update of insurance information on card German: Aktualisierung VSD auf eGK durchgeführt", "English: Update of insurance information on card German: Aktualisierung VSD auf eGK durchgeführt");

        /// <summary>
        /// English: update of insurance information on card not necessary German: Keine Aktualisierung VSD auf eGK erforderlich
        /// </summary>
        public static readonly Table0970 VerificationResult2 = new Table0970("2", "English: update of insurance information on card not necessary German: Keine Aktualisierung VSD auf eGK erforderlich", "English: update of insurance information on card not necessary German: Keine Aktualisierung VSD auf eGK erforderlich");

        /// <summary>
        /// English: An unrecoverable error occurred during the update or verification of the insurance information German: Aktualisierung VSD auf eGK war nicht möglich
        /// </summary>
        public static readonly Table0970 VerificationResult3 = new Table0970("3", "English: An unrecoverable error occurred during the update or verification of the insurance information German: Aktualisierung VSD auf eGK war nicht möglich", "English: An unrecoverable error occurred during the update or verification of the insurance information German: Aktualisierung VSD auf eGK war nicht möglich");

        /// <summary>
        /// The Table's value.
        /// </summary>
        public readonly string Value;

        /// <summary>
        /// The Table entry's description.
        /// </summary>
        public readonly string Description;

        /// <summary>
        /// The Table entry's description in German.
        /// </summary>
        public readonly string GermanInterpretation;

        #endregion

        #region Constructor

        /// <summary>
        /// Instance constructor.
        /// </summary>
        /// <param name="value">The Table's value.</param>
        /// <param name="description">The Table entry's description.</param>
        /// <param name="germanInterpretation">The Table entry's description in German.</param>
        public Table0970(string value, string description, string germanInterpretation)
        {
            // Value is a numeric string ("1" to "3"), not a number. Lookups compare it as text, so
            // "01" does not match "1".
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            // Reference equality only. Another instance with Value "1" would be added after
            // VerificationResult1.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Return a Table0970 instance based on a given string. Lookup is case insensitive.
        /// </summary>
        /// <param name="matchname">The String to be converted to a Table0970.</param>
        /// <returns>A Table0970 instance matching the string.</returns>
        public static Table0970 GetTable0970(string matchname)
        {
            // Null or empty input returns null, which is distinct from any result code.
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // "2" finds VerificationResult2. Description lookup needs the full combined
            // English-and-German string.
            return List
                .Where(item => item != null)
                .Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();
        }

        /// <summary>
        /// Returns the Table's Value.
        /// </summary>
        /// <returns>The Table's Value.</returns>
        public override string ToString()
        {
            // Returns the digit string, for example "3".
            return Value;
        }

        #endregion

    }
}
