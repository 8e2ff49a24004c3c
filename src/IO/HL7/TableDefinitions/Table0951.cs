// This file contains the definition of a Table "0951"

namespace BRARETIA.IO.HL7.TableDefinitions
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// These are follow-up reason codes. Some ask for action on a specimen or on earlier results;
    /// the others mark orders for process improvement.
    /// </summary>
    public class Table0951
    {
        #region static Fields

        /// <summary>
        /// Contains all instances created for HL7 Table 0951.
        /// </summary>
        public static readonly List<Table0951> List = new List<Table0951>();

        /// <summary>
        /// Requests that the specimen should be stored long term
        /// </summary>
        public static readonly Table0951 BS



             = new Table0951("BS", "Requests that the specimen should be stored long term", "Requests that the specimen should be stored long term");

        /// <summary>
        /// Requests verification of previously reported results
        /// </summary>
        public static readonly Table0951 CR



             = new Table0951("CR", "Requests verification of previously reported results", "Requests verification of previously reported results");

        /// <summary>
        /// Requests that the specimen should be saved for a short duration until follow up is completed
        /// </summary>
        public static readonly Table0951 FP



             = new Table0951("FP", "Requests that the specimen should be saved for a short duration until follow up is completed", "Requests that the specimen should be saved for a short duration until follow up is completed");

        /// <summary>
        /// Requests interpretation of previously reported results
        /// </summary>
        public static readonly Table0951 IN



             = new Table0951("IN", "Requests interpretation of previously reported results", "Requests interpretation of previously reported results");

        /// <summary>
        /// Requests comparison of previously reported results amongst themselves
        /// </summary>
        public static readonly Table0951 IR



             = new Table0951("IR", "Requests comparison of previously reported results amongst themselves", "Requests comparison of previously reported results amongst themselves");

        /// <summary>
        /// For process improvement work this code can be used to identify when an incorrect test was performed for the target order
        /// </summary>
        public static readonly Table0951 IT



             = new Table0951("IT", "For process improvement work this code can be used to identify when an incorrect test was performed for the target order", "For process improvement work this code can be used to identify when an incorrect test was performed for the target order");

        /// <summary>
        /// For process improvement work this code can be used to identify orders and the respective results, where problems occurred during ordering
        /// </summary>
        public static readonly Table0951 OP



             = new Table0951("OP", "For process improvement work this code can be used to identify orders and the respective results, where problems occurred during ordering", "For process improvement work this code can be used to identify orders and the respective results, where problems occurred during ordering");

        /// <summary>
        /// For process improvement work this code can be used to identify when a patient identification issue has occurred on the target order
        /// </summary>
        public static readonly Table0951 PI



             = new Table0951("PI", "For process improvement work this code can be used to identify when a patient identification issue has occurred on the target order", "For process improvement work this code can be used to identify when a patient identification issue has occurred on the target order");

        /// <summary>
        /// Requests verification of previously reported results due to suspected interference
        /// </summary>
        public static readonly Table0951 SI



             = new Table0951("SI", "Requests verification of previously reported results due to suspected interference", "Requests verification of previously reported results due to suspected interference");

        /// <summary>
        /// For process improvement work this code can be used to identify orders, where problems occurred during sample collection
        /// </summary>
        public static readonly Table0951 SP



             = new Table0951("SP", "For process improvement work this code can be used to identify orders, where problems occurred during sample collection", "For process improvement work this code can be used to identify orders, where problems occurred during sample collection");

        /// <summary>
        /// For process improvement work this code can be used to identify orders, where problems occurred during sample transport
        /// </summary>
        public static readonly Table0951 TP



             = new Table0951("TP", "For process improvement work this code can be used to identify orders, where problems occurred during sample transport", "For process improvement work this code can be used to identify orders, where problems occurred during sample transport");

        /// <summary>
        /// For process improvement work this code can be used to identify results with excessive reporting delay
        /// </summary>
        public static readonly Table0951 TT



             = new Table0951("TT", "For process improvement work this code can be used to identify results with excessive reporting delay", "For process improvement work this code can be used to identify results with excessive reporting delay");

        /// <summary>
        /// For process improvement work this code can be used to identify when incorrect result were reported for the target order
        /// </summary>
        public static readonly Table0951 XR



             = new Table0951("XR", "For process improvement work this code can be used to identify when incorrect result were reported for the target order", "For process improvement work this code can be used to identify when incorrect result were reported for the target order");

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
        public Table0951(string value, string description, string germanInterpretation)
        {
            // The long sentence goes into both description fields unchanged; Value stays the
            // two-letter code.
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            // The duplicate check compares references, so entries sharing a code with an existing
            // one are still appended.
            if (!List.Contains(this))
            {
                // Lookups scan in this order, so BS is found first and XR last. Cost grows
                // linearly with the number of entries.
                List.Add(this);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Return a Table0951 instance based on a given string. Lookup is case insensitive.
        /// </summary>
        /// <param name="matchname">The String to be converted to a Table0951.</param>
        /// <returns>A Table0951 instance matching the string.</returns>
        public static Table0951 GetTable0951(string matchname)
        {
            // Null or empty input returns null.
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // A description match needs the entire sentence, including punctuation, with only case
            // ignored. Partial text never matches.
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
            // Returns the code, for example "FP".
            return Value;
        }

        #endregion

    }
}
