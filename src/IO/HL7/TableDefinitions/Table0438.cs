using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// HL7 Table 0438
    /// </summary>
    public class Table0438
    {
        /// <summary>
        /// A complete list of the entries defined within this table.
        /// This collection is automatically maintained and updated as new entries are created.
        /// </summary>
        public static readonly System.Collections.Generic.List<Table0438> List = new System.Collections.Generic.List<Table0438>();

        /// <summary>Unconfirmed</summary>
        public static readonly Table0438 U = new Table0438(value: "U", description: "Unconfirmed", germanInterpretation: "Unconfirmed");

        /// <summary>Pending</summary>
        public static readonly Table0438 P = new Table0438(value: "P", description: "Pending", germanInterpretation: "Pending");

        /// <summary>Suspect</summary>
        public static readonly Table0438 S = new Table0438(value: "S", description: "Suspect", germanInterpretation: "Suspect");

        /// <summary>Confirmed or verified</summary>
        public static readonly Table0438 C = new Table0438(value: "C", description: "Confirmed or verified", germanInterpretation: "Confirmed or verified");

        /// <summary>Confirmed but inactive</summary>
        public static readonly Table0438 I = new Table0438(value: "I", description: "Confirmed but inactive", germanInterpretation: "Confirmed but inactive");

        /// <summary>Erroneous</summary>
        public static readonly Table0438 E = new Table0438(value: "E", description: "Erroneous", germanInterpretation: "Erroneous");

        /// <summary>Doubt raised</summary>
        public static readonly Table0438 D = new Table0438(value: "D", description: "Doubt raised", germanInterpretation: "Doubt raised");

        /// <summary>
        /// The coded value.
        /// </summary>
        public readonly string Value;

        /// <summary>
        /// The description/explanation of the meaning of the coded value.
        /// </summary>
        public readonly string Description;

        /// <summary>
        /// German Interpretation of the meaning of the code value.
        /// </summary>
        public readonly string GermanInterpretation;

        /// <summary>
        /// Creates a new instance of the Table0438 class.
        /// </summary>
        /// <param name="value">The value to parse to assign to this code value.</param>
        /// <param name="description">The description to assign.</param>
        /// <param name="germanInterpretation">The German interpretation of the code value.</param>
        public Table0438(string value, string description, string germanInterpretation)
        {
            // The entries call this constructor during static initialization, so List must be
            // declared before them.
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            // Reference equality lets a second instance with a code like "C" be appended. Lookups
            // still resolve to the earlier instance.
            if (!List.Contains(this)) { List.Add(this); }
        }

        /// <summary>
        /// Searches the collection of values defined within the HL7 standards trying to find an item within the collection, that has a matching value for either its HL7 'value', or its 'description'.
        /// </summary>
        /// <param name="matchname">Specify either value or description to find the representing item within the collection.</param>
        /// <returns>The matching code value from the collection if found, otherwise null.</returns>
        public static Table0438 GetTable0438(string matchname)
        {
            // A null or empty argument returns null. Padded input does not match.
            if (string.IsNullOrEmpty(matchname)) { return null; }
            // Both the code and the full English description are accepted, ignoring case. "c" and
            // "confirmed or verified" both return C, but "confirmed" alone returns null. The
            // earliest registered match is returned.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// String representation of the code value.
        /// </summary>
        /// <returns>The code value itself.</returns>
        public override string ToString() { return Value; }
    }
}
