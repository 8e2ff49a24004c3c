// This file contains the definition of a Table "0940"

namespace BRARETIA.IO.HL7.TableDefinitions
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// These are coverage policy codes, each held as one shared static instance with its code, its
    /// description and a second description.
    /// </summary>
    public class Table0940
    {
        #region static Fields

        /// <summary>
        /// Contains all instances created for HL7 Table 0940.
        /// </summary>
        public static readonly List<Table0940> List = new List<Table0940>();

        /// <summary>
        /// Limited Coverage Policy
        /// </summary>
        public static readonly Table0940 LCP



             = new Table0940("LCP", "Limited Coverage Policy", "Limited Coverage Policy");

        /// <summary>
        /// Non-FDA Approved Diagnostic Procedure
        /// </summary>
        public static readonly Table0940 NFDA



             = new Table0940("NFDA", "Non-FDA Approved Diagnositic Procedure", "Non-FDA Approved Diagnositic Procedure");

        /// <summary>
        /// Frequency Limited Diagnostics Procedure
        /// </summary>
        public static readonly Table0940 FLDP



             = new Table0940("FLDP", "Frequency Limited Diagnostics Procedure", "Frequency Limited Diagnostics Procedure");

        /// <summary>
        /// New Test - Limited Diagnostic History
        /// </summary>
        public static readonly Table0940 NT



             = new Table0940("NT", "New Test - Limited Diagnostic History", "New Test - Limited Diagnostic History");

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
        public Table0940(string value, string description, string germanInterpretation)
        {
            // The stored Description is the string passed in here, not the summary text.
            // Description lookups match this exact spelling, ignoring case only.
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            // This only skips the same instance. Another instance with Value "LCP" would be
            // appended after the existing entry.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Return a Table0940 instance based on a given string. Lookup is case insensitive.
        /// </summary>
        /// <param name="matchname">The String to be converted to a Table0940.</param>
        /// <returns>A Table0940 instance matching the string.</returns>
        public static Table0940 GetTable0940(string matchname)
        {
            // Null or empty input returns null straight away.
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // Matching is against Value or Description, case-insensitive. The earliest registered
            // match is returned, or null when nothing matches.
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
            return Value;
        }

        #endregion

    }
}
