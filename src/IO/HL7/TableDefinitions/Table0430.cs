using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// HL7 Table 0430
    /// </summary>
    public class Table0430
    {
        /// <summary>
        /// A complete list of the entries defined within this table.
        /// This collection is automatically maintained and updated as new entries are created.
        /// </summary>
        public static readonly System.Collections.Generic.List<Table0430> List = new System.Collections.Generic.List<Table0430>();

        /// <summary>Ambulance</summary>
        public static readonly Table0430 Ambulance = new Table0430(value: "A", description: "Ambulance", germanInterpretation: "Krankenwagen");

        /// <summary>Car</summary>
        public static readonly Table0430 Car = new Table0430(value: "C", description: "Car", germanInterpretation: "Auto");

        /// <summary>On foot</summary>
        public static readonly Table0430 OnFoot = new Table0430(value: "F", description: "On foot", germanInterpretation: "zu Fuß");

        /// <summary>Helicopter</summary>
        public static readonly Table0430 Helicopter = new Table0430(value: "H", description: "Helicopter", germanInterpretation: "Helicopter");

        /// <summary>Other</summary>
        public static readonly Table0430 Other = new Table0430(value: "O", description: "Other", germanInterpretation: "andere");

        /// <summary>Public Transport</summary>
        public static readonly Table0430 PublicTransport = new Table0430(value: "P", description: "Public Transport", germanInterpretation: "öffentliche Verkehrsmitte");

        /// <summary>Unknown</summary>
        public static readonly Table0430 Unknown = new Table0430(value: "U", description: "Unknown", germanInterpretation: "unbekannt");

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
        /// Creates a new instance of the Table0430 class.
        /// </summary>
        /// <param name="value">The value to parse to assign to this code value.</param>
        /// <param name="description">The description to assign.</param>
        /// <param name="germanInterpretation">The German interpretation of the code value.</param>
        public Table0430(string value, string description, string germanInterpretation)
        {
            // List is declared above the entries because static initializers run top to bottom.
            // Reordering them leaves List null when the first entry is built.
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            // This check compares references, so every new instance is added, including one that
            // repeats a code already present. Entries are registered in the order they are
            // declared, which also sets lookup priority.
            if (!List.Contains(this)) { List.Add(this); }
        }

        /// <summary>
        /// Searches the collection of values defined within the HL7 standards trying to find an item within the collection, that has a matching value for either its HL7 'value', or its 'description'.
        /// </summary>
        /// <param name="matchname">Specify either value or description to find the representing item within the collection.</param>
        /// <returns>The matching code value from the collection if found, otherwise null.</returns>
        public static Table0430 GetTable0430(string matchname)
        {
            // A null or empty input returns null instead of scanning. Surrounding spaces are kept,
            // so padded input does not match.
            if (string.IsNullOrEmpty(matchname)) { return null; }
            // Either the code or the English description is accepted, ignoring case. For example,
            // "c", "C" and "car" all return Car. German text is not searched, so "Auto" returns
            // null. The first match in List order is returned.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// String representation of the code value.
        /// </summary>
        /// <returns>The code value itself.</returns>
        public override string ToString() { return Value; }
    }
}
