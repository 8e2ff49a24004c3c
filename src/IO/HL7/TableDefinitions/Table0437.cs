using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// HL7 Table 0437
    /// </summary>
    public class Table0437
    {
        /// <summary>
        /// A complete list of the entries defined within this table.
        /// This collection is automatically maintained and updated as new entries are created.
        /// </summary>
        public static readonly System.Collections.Generic.List<Table0437> List = new System.Collections.Generic.List<Table0437>();

        /// <summary>Bracelet</summary>
        public static readonly Table0437 B = new Table0437(value: "B", description: "Bracelet", germanInterpretation: "Armband");

        /// <summary>Necklace</summary>
        public static readonly Table0437 N = new Table0437(value: "N", description: "Necklace", germanInterpretation: "Kette");

        /// <summary>Wallet Card</summary>
        public static readonly Table0437 W = new Table0437(value: "W", description: "Wallet Card", germanInterpretation: "Wallet Card");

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
        /// Creates a new instance of the Table0437 class.
        /// </summary>
        /// <param name="value">The value to parse to assign to this code value.</param>
        /// <param name="description">The description to assign.</param>
        /// <param name="germanInterpretation">The German interpretation of the code value.</param>
        public Table0437(string value, string description, string germanInterpretation)
        {
            // This relies on List being initialized above the entries, because static initializers
            // run in declaration order.
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            // Duplicates by code are not detected. Only the identical reference is skipped.
            if (!List.Contains(this)) { List.Add(this); }
        }

        /// <summary>
        /// Searches the collection of values defined within the HL7 standards trying to find an item within the collection, that has a matching value for either its HL7 'value', or its 'description'.
        /// </summary>
        /// <param name="matchname">Specify either value or description to find the representing item within the collection.</param>
        /// <returns>The matching code value from the collection if found, otherwise null.</returns>
        public static Table0437 GetTable0437(string matchname)
        {
            // A null or empty argument gives null.
            if (string.IsNullOrEmpty(matchname)) { return null; }
            // "w" or "wallet card" returns W, in any casing. A German description such as "Kette"
            // does not match, because only Value and Description are compared. The earliest match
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
