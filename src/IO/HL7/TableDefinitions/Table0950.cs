// This file contains the definition of a Table "0950"

namespace BRARETIA.IO.HL7.TableDefinitions
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// These are order expiry codes: EOE for event-based expiry and EOT for time-based expiry.
    /// </summary>
    public class Table0950
    {
        #region static Fields

        /// <summary>
        /// Contains all instances created for HL7 Table 0950.
        /// </summary>
        public static readonly List<Table0950> List = new List<Table0950>();

        /// <summary>
        /// The order status auto-expires when a specified event occurs
        /// </summary>
        public static readonly Table0950 EOE = new Table0950("EOE", "The order status auto-expires when a specified event occurs", "The order status auto-expires when a specified event occurs");

        /// <summary>
        /// The order status is timed and will auto-expire once the prescribed time interval has passed
        /// </summary>
        public static readonly Table0950 EOT = new Table0950("EOT", "The order status is timed and will auto-expire once the prescribed time interval has passed", "The order status is timed and will auto-expire once the prescribed time interval has passed");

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
        public Table0950(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            // Only the same instance is detected, never a different instance with an equal Value.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Return a Table0950 instance based on a given string. Lookup is case insensitive.
        /// </summary>
        /// <param name="matchname">The String to be converted to a Table0950.</param>
        /// <returns>A Table0950 instance matching the string.</returns>
        public static Table0950 GetTable0950(string matchname)
        {
            // Null or empty input returns null.
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // "eot" matches EOT. Description text matches too, ignoring case. Unknown input
            // returns null.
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
            // Returns "EOE" or "EOT".
            return Value;
        }

        #endregion

    }
}
