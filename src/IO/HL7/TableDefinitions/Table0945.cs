// This file contains the definition of a Table "0945"

namespace BRARETIA.IO.HL7.TableDefinitions
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// These are dilution codes. The factor is carried only in the description text, for example D1
    /// with 1.23; no numeric value is stored.
    /// </summary>
    public class Table0945
    {
        #region static Fields

        /// <summary>
        /// Contains all instances created for HL7 Table 0945.
        /// </summary>
        public static readonly List<Table0945> List = new List<Table0945>();

        /// <summary>
        /// Specimen pre-diluted by factor 2 applied on the instrument
        /// </summary>
        public static readonly Table0945 X2 = new Table0945("X2", "Specimen pre-diluted by factor 2 applied on the instrument", "Specimen pre-diluted by factor 2 applied on the instrument");

        /// <summary>
        /// Specimen pre-diluted by factor 5 applied on the instrument
        /// </summary>
        public static readonly Table0945 X5 = new Table0945("X5", "Specimen pre-diluted by factor 5 applied on the instrument", "Specimen pre-diluted by factor 5 applied on the instrument");

        /// <summary>
        /// Specimen pre-diluted by factor 1.23 applied on the instrument
        /// </summary>
        public static readonly Table0945 D1 = new Table0945("D1", "Specimen pre-diluted by factor 1.23 applied on the instrument", "Specimen pre-diluted by factor 1.23 applied on the instrument");

        /// <summary>
        /// Specimen pre-diluted by factor 1.45 applied on the instrument
        /// </summary>
        public static readonly Table0945 D2 = new Table0945("D2", "Specimen pre-diluted by factor 1.45 applied on the instrument", "Specimen pre-diluted by factor 1.45 applied on the instrument");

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
        public Table0945(string value, string description, string germanInterpretation)
        {
            // All three strings are stored unchanged. Here the second description equals the
            // first.
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            // The guard works by reference, so a new instance with code "X2" would become a second
            // entry and would not replace the first.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Return a Table0945 instance based on a given string. Lookup is case insensitive.
        /// </summary>
        /// <param name="matchname">The String to be converted to a Table0945.</param>
        /// <returns>A Table0945 instance matching the string.</returns>
        public static Table0945 GetTable0945(string matchname)
        {
            // Null or empty input yields null.
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // A code such as "x5" or a full description matches, ignoring case. The first
            // registered match is returned, so an earlier entry hides any later duplicate.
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
            // ToString gives the code ("D2"), not the factor.
            return Value;
        }

        #endregion

    }
}
