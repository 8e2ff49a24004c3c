using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// HL7 Table 0442
    /// </summary>
    public class Table0442
    {
        /// <summary>
        /// A complete list of the entries defined within this table.
        /// This collection is automatically maintained and updated as new entries are created.
        /// </summary>
        public static readonly System.Collections.Generic.List<Table0442> List = new System.Collections.Generic.List<Table0442>();

        /// <summary>Diagnostic</summary>
        public static readonly Table0442 D = new Table0442(value: "D", description: "Diagnostic", germanInterpretation: "Diagnostic");

        /// <summary>Therapeutic</summary>
        public static readonly Table0442 T = new Table0442(value: "T", description: "Therapeutic", germanInterpretation: "Therapeutic");

        /// <summary>Primary Care</summary>
        public static readonly Table0442 P = new Table0442(value: "P", description: "Primary Care", germanInterpretation: "Primary Care");

        /// <summary>Emergency Room Casualty</summary>
        public static readonly Table0442 E = new Table0442(value: "E", description: "Emergency Room Casualty", germanInterpretation: "Emergency Room Casualty");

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
        /// Creates a new instance of the Table0442 class.
        /// </summary>
        /// <param name="value">The value to parse to assign to this code value.</param>
        /// <param name="description">The description to assign.</param>
        /// <param name="germanInterpretation">The German interpretation of the code value.</param>
        public Table0442(string value, string description, string germanInterpretation)
        {
            // The static entries call this constructor, so List must be initialized before them.
            // Keep its declaration first.
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            // Only the same reference is rejected. A new instance reusing a code such as "E" is
            // still added.
            if (!List.Contains(this)) { List.Add(this); }
        }

        /// <summary>
        /// Searches the collection of values defined within the HL7 standards trying to find an item within the collection, that has a matching value for either its HL7 'value', or its 'description'.
        /// </summary>
        /// <param name="matchname">Specify either value or description to find the representing item within the collection.</param>
        /// <returns>The matching code value from the collection if found, otherwise null.</returns>
        public static Table0442 GetTable0442(string matchname)
        {
            // A null or empty argument returns null. Untrimmed input is compared as is.
            if (string.IsNullOrEmpty(matchname)) { return null; }
            // Either the single-letter code or the complete English description matches, ignoring
            // case. "e" and "emergency room casualty" both return E. The earliest registered match
            // wins.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// String representation of the code value.
        /// </summary>
        /// <returns>The code value itself.</returns>
        public override string ToString() { return Value; }
    }
}
