// This file contains the definition of a Table "0971"

namespace BRARETIA.IO.HL7.TableDefinitions
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// These are error codes for card checks. The codes "1" to "4" overlap the result codes in
    /// Table0970 but live in a separate list, so they never collide.
    /// </summary>
    public class Table0971
    {
        #region static Fields

        /// <summary>
        /// Contains all instances created for HL7 Table 0971.
        /// </summary>
        public static readonly List<Table0971> List = new List<Table0971>();

        /// <summary>
        /// English: update of insurance date on card technically not possible German: Aktualisierung VSD auf eGK technisch nicht möglich
        /// </summary>
        public static readonly Table0971 ErrorCode1 = new Table0971("1", "English: update of insurance date on card technically not possible German: Aktualisierung VSD auf eGK technisch nicht möglich", "English: update of insurance date on card technically not possible German: Aktualisierung VSD auf eGK technisch nicht möglich");

        /// <summary>
        /// English: authentication certificate is invalid German: Authentifizierungszertifikat eGK ungültig
        /// </summary>
        public static readonly Table0971 ErrorCode2 = new Table0971("2", "English: authentication certificate is invalid German: Authentifizierungszertifikat eGK ungültig", "English: authentication certificate is invalid German: Authentifizierungszertifikat eGK ungültig");

        /// <summary>
        /// English:  online verification of authentication certificate is technically not possible German: Onlineprüfung des Authentifizierungszerti-fikats technisch nicht möglich
        /// </summary>
        public static readonly Table0971 ErrorCode3 = new Table0971("3", "English: online verification of authentication certificate is technically not possible German: Onlineprüfung des Authentifizierungszerti-fikats technisch nicht möglich", "English: online verification of authentication certificate is technically not possible German: Onlineprüfung des Authentifizierungszerti-fikats technisch nicht möglich");

        /// <summary>
        /// English: update of insurance date is technically not possible due to maximum offline time exceeded German: Aktualisierung VSD auf eGK technisch nicht möglich weil maximaler Offline-Zeitraum überschritten
        /// </summary>
        public static readonly Table0971 ErrorCode4 = new Table0971("4", "English: update of insurance date is technically not possible due to maximum offline time exceeded German: Aktualisierung VSD auf eGK technisch nicht möglich weil maximaler Offline-Zeitraum überschritten", "English: update of insurance date is technically not possible due to maximum offline time exceeded German: Aktualisierung VSD auf eGK technisch nicht möglich weil maximaler Offline-Zeitraum überschritten");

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
        public Table0971(string value, string description, string germanInterpretation)
        {
            // The combined English and German text is stored unchanged in both description fields.
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            // This only prevents adding the same instance twice.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Return a Table0971 instance based on a given string. Lookup is case insensitive.
        /// </summary>
        /// <param name="matchname">The String to be converted to a Table0971.</param>
        /// <returns>A Table0971 instance matching the string.</returns>
        public static Table0971 GetTable0971(string matchname)
        {
            // Null or empty input returns null.
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // Matching is ordinal and ignores case, on Value ("4") or on the full description.
            // Anything else returns null.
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
            // Returns the digit string code.
            return Value;
        }

        #endregion

    }
}
