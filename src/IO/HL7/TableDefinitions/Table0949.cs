// This file contains the definition of a Table "0949"

namespace BRARETIA.IO.HL7.TableDefinitions
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// These are reasons for changing an order: cost, wrong specimen type, too little specimen
    /// volume, or test unavailable.
    /// </summary>
    public class Table0949
    {
        #region static Fields

        /// <summary>
        /// Contains all instances created for HL7 Table 0949.
        /// </summary>
        public static readonly List<Table0949> List = new List<Table0949>();

        /// <summary>
        /// Order changed based on cost
        /// </summary>
        public static readonly Table0949 CO = new Table0949("CO", "Order changed based on cost", "Order changed based on cost");

        /// <summary>
        /// Incorrect specimen type submitted for the requested test
        /// </summary>
        public static readonly Table0949 ST = new Table0949("ST", "Incorrect specimen type submitted for the requested test", "Incorrect specimen type submitted for the requested test");

        /// <summary>
        /// Provided specimen volume inadequate for testing
        /// </summary>
        public static readonly Table0949 SV = new Table0949("SV", "Provided specimen volume inadequate for testing", "Provided specimen volume inadequate for testing");

        /// <summary>
        /// Requested test not available
        /// </summary>
        public static readonly Table0949 UN = new Table0949("UN", "Requested test not available", "Requested test not available");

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
        public Table0949(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            // Reference equality only, so a second "CO" instance would still be listed.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Return a Table0949 instance based on a given string. Lookup is case insensitive.
        /// </summary>
        /// <param name="matchname">The String to be converted to a Table0949.</param>
        /// <returns>A Table0949 instance matching the string.</returns>
        public static Table0949 GetTable0949(string matchname)
        {
            // Null or empty input returns null.
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // Case-insensitive match on code or description. The first hit in registration order
            // is returned, otherwise null.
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
            // Returns the two-letter code.
            return Value;
        }

        #endregion

    }
}
