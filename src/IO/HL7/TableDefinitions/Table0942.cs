// This file contains the definition of a Table "0942"

namespace BRARETIA.IO.HL7.TableDefinitions
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// These are instrument capacity codes: test availability, output buffer, processing capacity,
    /// regular input buffer and emergency input buffer.
    /// </summary>
    public class Table0942
    {
        #region static Fields

        /// <summary>
        /// Contains all instances created for HL7 Table 0942.
        /// </summary>
        public static readonly List<Table0942> List = new List<Table0942>();

        /// <summary>
        /// Current test availability
        /// </summary>
        public static readonly Table0942 TA = new Table0942("TA", "Current test availability", "Current test availability");

        /// <summary>
        /// Current capacity of an output specimen buffer
        /// </summary>
        public static readonly Table0942 OB = new Table0942("OB", "Current capacity of an output specimen buffer", "Current capacity of an output specimen buffer");

        /// <summary>
        /// Current processing capacity of the instrument
        /// </summary>
        public static readonly Table0942 IC = new Table0942("IC", "Current processing capacity of the instrument", "Current processing capacity of the instrument");

        /// <summary>
        /// Current capacity of a regular input specimen buffer
        /// </summary>
        public static readonly Table0942 IB = new Table0942("IB", "Current capacity of a regular input specimen buffer", "Current capacity of a regular input specimen buffer");

        /// <summary>
        /// Current capacity of an emergency input specimen buffer
        /// </summary>
        public static readonly Table0942 EB = new Table0942("EB", "Current capacity of an emergency input specimen buffer", "Current capacity of an emergency input specimen buffer");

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
        public Table0942(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            // This check compares references, so duplicate codes from new instances are not
            // rejected.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Return a Table0942 instance based on a given string. Lookup is case insensitive.
        /// </summary>
        /// <param name="matchname">The String to be converted to a Table0942.</param>
        /// <returns>A Table0942 instance matching the string.</returns>
        public static Table0942 GetTable0942(string matchname)
        {
            // Returns null for null or empty input, so callers must handle null as well as an
            // unknown code.
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // Both "IB" and "ib" resolve to the same entry, as does the full description in any
            // casing. If no entry matches, the result is null.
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
            // Returns the two-letter code used in the message, for example "EB".
            return Value;
        }

        #endregion

    }
}
