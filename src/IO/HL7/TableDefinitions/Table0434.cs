using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// HL7 Table 0434
    /// </summary>
    public class Table0434
    {
        /// <summary>
        /// A complete list of the entries defined within this table.
        /// This collection is automatically maintained and updated as new entries are created.
        /// </summary>
        public static readonly System.Collections.Generic.List<Table0434> List = new System.Collections.Generic.List<Table0434>();

        /// <summary>Satisfactory</summary>
        public static readonly Table0434 Satisfactory = new Table0434(value: "A", description: "Satisfactory", germanInterpretation: "zufriedenstellend");

        /// <summary>Critical</summary>
        public static readonly Table0434 Critical = new Table0434(value: "C", description: "Critical", germanInterpretation: "kritisch");

        /// <summary>Other</summary>
        public static readonly Table0434 Other = new Table0434(value: "O", description: "Other", germanInterpretation: "sonstiges");

        /// <summary>Poor</summary>
        public static readonly Table0434 Poor = new Table0434(value: "P", description: "Poor", germanInterpretation: "schlecht");

        /// <summary>Stable</summary>
        public static readonly Table0434 Stable = new Table0434(value: "S", description: "Stable", germanInterpretation: "stabil");

        /// <summary>Unknown</summary>
        public static readonly Table0434 Unknown = new Table0434(value: "U", description: "Unknown", germanInterpretation: "unbekannt");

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
        /// Creates a new instance of the Table0434 class.
        /// </summary>
        /// <param name="value">The value to parse to assign to this code value.</param>
        /// <param name="description">The description to assign.</param>
        /// <param name="germanInterpretation">The German interpretation of the code value.</param>
        public Table0434(string value, string description, string germanInterpretation)
        {
            // The static entries run this constructor while the class initializes. List therefore
            // has to be initialized first, which its earlier declaration ensures.
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            // Contains checks reference identity, so repeated codes from extra constructor calls
            // accumulate in the list.
            if (!List.Contains(this)) { List.Add(this); }
        }

        /// <summary>
        /// Searches the collection of values defined within the HL7 standards trying to find an item within the collection, that has a matching value for either its HL7 'value', or its 'description'.
        /// </summary>
        /// <param name="matchname">Specify either value or description to find the representing item within the collection.</param>
        /// <returns>The matching code value from the collection if found, otherwise null.</returns>
        public static Table0434 GetTable0434(string matchname)
        {
            // A null or empty argument yields null. No trimming is applied.
            if (string.IsNullOrEmpty(matchname)) { return null; }
            // "a" or "satisfactory" returns Satisfactory, because the match is case-insensitive on
            // code or description. German text such as "stabil" is not matched. The first match in
            // List order wins.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// String representation of the code value.
        /// </summary>
        /// <returns>The code value itself.</returns>
        public override string ToString() { return Value; }
    }
}
