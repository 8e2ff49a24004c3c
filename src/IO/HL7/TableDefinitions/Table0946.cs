// This file contains the definition of a Table "0946"

namespace BRARETIA.IO.HL7.TableDefinitions
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// These are supplier type codes: D for a vendor and M for the manufacturer.
    /// </summary>
    public class Table0946
    {
        #region static Fields

        /// <summary>
        /// Contains all instances created for HL7 Table 0946.
        /// </summary>
        public static readonly List<Table0946> List = new List<Table0946>();

        /// <summary>
        /// When a vendor supplies the medical supplies on this contract
        /// </summary>
        public static readonly Table0946 D = new Table0946("D", "When a vendor supplies the medical supplies on this contract", "When a vendor supplies the medical supplies on this contract");

        /// <summary>
        /// When the Manufacturer supplies the medical supplies on this contract
        /// </summary>
        public static readonly Table0946 M = new Table0946("M", "When the Manufacturer supplies the medical supplies on this contract", "When the Manufacturer supplies the medical supplies on this contract");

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
        public Table0946(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            // Reference comparison only; duplicate single-letter codes from other instances would
            // still be added.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Return a Table0946 instance based on a given string. Lookup is case insensitive.
        /// </summary>
        /// <param name="matchname">The String to be converted to a Table0946.</param>
        /// <returns>A Table0946 instance matching the string.</returns>
        public static Table0946 GetTable0946(string matchname)
        {
            // Null or empty input returns null, with no fallback entry.
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // "d" finds D through the case-insensitive ordinal compare. Descriptions are accepted
            // as well, and null means no match.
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
            // Returns the single-letter code.
            return Value;
        }

        #endregion

    }
}
