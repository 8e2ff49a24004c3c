using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// HL7 Table 0432
    /// </summary>
    public class Table0432
    {
        /// <summary>
        /// A complete list of the entries defined within this table.
        /// This collection is automatically maintained and updated as new entries are created.
        /// </summary>
        public static readonly System.Collections.Generic.List<Table0432> List = new System.Collections.Generic.List<Table0432>();

        /// <summary>Acute</summary>
        public static readonly Table0432 Acute = new Table0432(value: "AC", description: "Acute", germanInterpretation: "akut");

        /// <summary>Chronic</summary>
        public static readonly Table0432 Chronic = new Table0432(value: "CH", description: "Chronic", germanInterpretation: "chronisch");

        /// <summary>Comatose</summary>
        public static readonly Table0432 Comatose = new Table0432(value: "CO", description: "Comatose", germanInterpretation: "komatös");

        /// <summary>Critical</summary>
        public static readonly Table0432 Critical = new Table0432(value: "CR", description: "Critical", germanInterpretation: "kritisch");

        /// <summary>Improved</summary>
        public static readonly Table0432 Improved = new Table0432(value: "IM", description: "Improved", germanInterpretation: "verbessert");

        /// <summary>Moribund</summary>
        public static readonly Table0432 Moribund = new Table0432(value: "MO", description: "Moribund", germanInterpretation: "Moribund");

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
        /// Creates a new instance of the Table0432 class.
        /// </summary>
        /// <param name="value">The value to parse to assign to this code value.</param>
        /// <param name="description">The description to assign.</param>
        /// <param name="germanInterpretation">The German interpretation of the code value.</param>
        public Table0432(string value, string description, string germanInterpretation)
        {
            // Static initialization order matters here. The entries above call this constructor,
            // which uses List, so List has to be declared before them.
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            // Only a repeat of the very same reference is skipped. A new object carrying an
            // existing code such as "AC" is still appended.
            if (!List.Contains(this)) { List.Add(this); }
        }

        /// <summary>
        /// Searches the collection of values defined within the HL7 standards trying to find an item within the collection, that has a matching value for either its HL7 'value', or its 'description'.
        /// </summary>
        /// <param name="matchname">Specify either value or description to find the representing item within the collection.</param>
        /// <returns>The matching code value from the collection if found, otherwise null.</returns>
        public static Table0432 GetTable0432(string matchname)
        {
            // A null or empty argument gives null. Leading or trailing whitespace makes the lookup
            // fail.
            if (string.IsNullOrEmpty(matchname)) { return null; }
            // This accepts the two-letter code or the English description in any casing. Both "co"
            // and "COMATOSE" return Comatose. The first matching entry in registration order is
            // returned, and the German text is never matched.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// String representation of the code value.
        /// </summary>
        /// <returns>The code value itself.</returns>
        public override string ToString() { return Value; }
    }
}
