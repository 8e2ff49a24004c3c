// This file contains the definition of a Table "0948"

namespace BRARETIA.IO.HL7.TableDefinitions
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// These codes relate a source service identifier to a target one. The direction (source versus
    /// target) is fixed by each description.
    /// </summary>
    public class Table0948
    {
        #region static Fields

        /// <summary>
        /// Contains all instances created for HL7 Table 0948.
        /// </summary>
        public static readonly List<Table0948> List = new List<Table0948>();

        /// <summary>
        /// Source universal service identifier causes/caused the outcome(s) on the target
        /// </summary>
        public static readonly Table0948 CAUS



             = new Table0948("CAUS", "Source universal service identifier causes/caused the outcome(s) on the target", "Source universal service identifier causes/caused the outcome(s) on the target");

        /// <summary>
        /// Target universal service identifier is a component of source universal identifier
        /// </summary>
        public static readonly Table0948 COMP



             = new Table0948("COMP", "Target universal service identifier is a component of source universal identifier", "Target universal service identifier is a component of source universal identifier");

        /// <summary>
        /// Source and target universal service identifier should start concurrently
        /// </summary>
        public static readonly Table0948 CONCR



             = new Table0948("CONCR", "Source and target universal service identifier should start concurrently", "Source and target universal service identifier should start concurrently");

        /// <summary>
        /// Source universal service identifier provides evidence for target universal service identifier
        /// </summary>
        public static readonly Table0948 EVID



             = new Table0948("EVID", "Source universal service identifier provides evidence for target universal service identifier", "Source universal service identifier provides evidence for target universal service identifier");

        /// <summary>
        /// Source universal service identifier interferes / interfered with fulfilment of target universal service identifier
        /// </summary>
        public static readonly Table0948 INTF



             = new Table0948("INTF", "Source universal service identifier interferes / interfered with fulfilment of target universal service identifier", "Source universal service identifier interferes / interfered with fulfilment of target universal service identifier");

        /// <summary>
        /// Source universal service identifier limits/limited the fulfillment of target universal service identifier
        /// </summary>
        public static readonly Table0948 LIMIT



             = new Table0948("LIMIT", "Source universal service identifier limits/limited the fulfillment of target universal service identifier", "Source universal service identifier limits/limited the fulfillment of target universal service identifier");

        /// <summary>
        /// Target universal service identifier should succeed (starts after end of) source universal service identifier
        /// </summary>
        public static readonly Table0948 SUCCD



             = new Table0948("SUCCD", "Target universal service identifier should succeed (starts after end of) source universal service identifier", "Target universal service identifier should succeed (starts after end of) source universal service identifier");

        /// <summary>
        /// Target universal service identifier is the object of the service identified by the source universal service identifier
        /// </summary>
        public static readonly Table0948 SVTGT



             = new Table0948("SVTGT", "Target universal service identifier is the object of the service identified by the source universal service identifier", "Target universal service identifier is the object of the service identified by the source universal service identifier");

        /// <summary>
        /// Source universal service identifier triggers action of target universal service identifier
        /// </summary>
        public static readonly Table0948 TRIG



             = new Table0948("TRIG", "Source universal service identifier triggers action of target universal service identifier", "Source universal service identifier triggers action of target universal service identifier");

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
        public Table0948(string value, string description, string germanInterpretation)
        {
            // Value holds the short code, for example "SUCCD"; the long relation wording goes only
            // into the descriptions.
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            // Contains falls back to reference equality, so only the very same instance is
            // skipped.
            if (!List.Contains(this))
            {
                // Registration order is the lookup order: CAUS is checked first and TRIG last.
                List.Add(this);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Return a Table0948 instance based on a given string. Lookup is case insensitive.
        /// </summary>
        /// <param name="matchname">The String to be converted to a Table0948.</param>
        /// <returns>A Table0948 instance matching the string.</returns>
        public static Table0948 GetTable0948(string matchname)
        {
            // Null or empty input returns null without scanning the list.
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // Input can be the code or the full description, with case ignored. Because Value and
            // Description are both checked, a string equal to one entry's code and another entry's
            // description resolves to whichever comes first.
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
            // Returns the code, for example "CONCR".
            return Value;
        }

        #endregion

    }
}
