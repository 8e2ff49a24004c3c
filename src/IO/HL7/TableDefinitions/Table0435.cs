using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// HL7 Table 0435
    /// </summary>
    public class Table0435
    {
        /// <summary>
        /// A complete list of the entries defined within this table.
        /// This collection is automatically maintained and updated as new entries are created.
        /// </summary>
        public static readonly System.Collections.Generic.List<Table0435> List = new System.Collections.Generic.List<Table0435>();

        /// <summary>Do not resuscitate</summary>
        public static readonly Table0435 DNR = new Table0435(value: "DNR", description: "Do not resuscitate", germanInterpretation: "DNR");

        /// <summary>No directive</summary>
        public static readonly Table0435 N = new Table0435(value: "N", description: "No directive", germanInterpretation: "N");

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
        /// Creates a new instance of the Table0435 class.
        /// </summary>
        /// <param name="value">The value to parse to assign to this code value.</param>
        /// <param name="description">The description to assign.</param>
        /// <param name="germanInterpretation">The German interpretation of the code value.</param>
        public Table0435(string value, string description, string germanInterpretation)
        {
            // List must already exist when the two entries above register themselves, so it stays
            // declared at the top.
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            // Because Contains compares references, another "DNR" instance created elsewhere is
            // appended too. Lookups keep returning the first one.
            if (!List.Contains(this)) { List.Add(this); }
        }

        /// <summary>
        /// Searches the collection of values defined within the HL7 standards trying to find an item within the collection, that has a matching value for either its HL7 'value', or its 'description'.
        /// </summary>
        /// <param name="matchname">Specify either value or description to find the representing item within the collection.</param>
        /// <returns>The matching code value from the collection if found, otherwise null.</returns>
        public static Table0435 GetTable0435(string matchname)
        {
            // A null or empty input returns null.
            if (string.IsNullOrEmpty(matchname)) { return null; }
            // Either "dnr" or "do not resuscitate" returns DNR, in any casing, since both Value
            // and Description are checked. The earliest registered match is returned.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// String representation of the code value.
        /// </summary>
        /// <returns>The code value itself.</returns>
        public override string ToString() { return Value; }
    }
}
