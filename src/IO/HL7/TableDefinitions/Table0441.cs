using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// HL7 Table 0441
    /// </summary>
    public class Table0441
    {
        /// <summary>
        /// A complete list of the entries defined within this table.
        /// This collection is automatically maintained and updated as new entries are created.
        /// </summary>
        public static readonly System.Collections.Generic.List<Table0441> List = new System.Collections.Generic.List<Table0441>();

        /// <summary>Active</summary>
        public static readonly Table0441 A = new Table0441(value: "A", description: "Active", germanInterpretation: "Active");

        /// <summary>Inactive</summary>
        public static readonly Table0441 I = new Table0441(value: "I", description: "Inactive", germanInterpretation: "Inactive");

        /// <summary>Inactive - Lost to follow-up (cancel contract)</summary>
        public static readonly Table0441 L = new Table0441(value: "L", description: "Inactive - Lost to follow-up (cancel contract)", germanInterpretation: "Inactive - Lost to follow-up (cancel contract)");

        /// <summary>Inactive - Moved or gone elsewhere (cancel contract)</summary>
        public static readonly Table0441 M = new Table0441(value: "M", description: "Inactive - Moved or gone elsewhere (cancel contract)", germanInterpretation: "Inactive - Moved or gone elsewhere (cancel contract)");

        /// <summary>Inactive - Permanently inactive (Do not reactivate or add new entries to the record)</summary>
        public static readonly Table0441 P = new Table0441(value: "P", description: "Inactive - Permanently inactive (Do not reactivate or add new entries to the record)", germanInterpretation: "Inactive - Permanently inactive (Do not reactivate or add new entries to the record)");

        /// <summary>Other</summary>
        public static readonly Table0441 O = new Table0441(value: "O", description: "Other", germanInterpretation: "Other");

        /// <summary>Unknown</summary>
        public static readonly Table0441 U = new Table0441(value: "U", description: "Unknown", germanInterpretation: "Unknown");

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
        /// Creates a new instance of the Table0441 class.
        /// </summary>
        /// <param name="value">The value to parse to assign to this code value.</param>
        /// <param name="description">The description to assign.</param>
        /// <param name="germanInterpretation">The German interpretation of the code value.</param>
        public Table0441(string value, string description, string germanInterpretation)
        {
            // Static initialization order requires List to be declared above the entries that
            // register through this constructor.
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            // Identity-based Contains lets a repeated code from another constructor call enter the
            // list. Registration order decides which entry lookups return.
            if (!List.Contains(this)) { List.Add(this); }
        }

        /// <summary>
        /// Searches the collection of values defined within the HL7 standards trying to find an item within the collection, that has a matching value for either its HL7 'value', or its 'description'.
        /// </summary>
        /// <param name="matchname">Specify either value or description to find the representing item within the collection.</param>
        /// <returns>The matching code value from the collection if found, otherwise null.</returns>
        public static Table0441 GetTable0441(string matchname)
        {
            // A null or empty argument returns null instead of an entry.
            if (string.IsNullOrEmpty(matchname)) { return null; }
            // "p" returns P, as does its full description in any casing. The long descriptions
            // must match exactly, including the parenthetical text, so "Inactive" alone returns I,
            // not L, M or P. The first match in List order is returned.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// String representation of the code value.
        /// </summary>
        /// <returns>The code value itself.</returns>
        public override string ToString() { return Value; }
    }
}
