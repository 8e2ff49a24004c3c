using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// HL7 Table 0433
    /// </summary>
    public class Table0433
    {
        /// <summary>
        /// A complete list of the entries defined within this table.
        /// This collection is automatically maintained and updated as new entries are created.
        /// </summary>
        public static readonly System.Collections.Generic.List<Table0433> List = new System.Collections.Generic.List<Table0433>();

        /// <summary>Aggressive</summary>
        public static readonly Table0433 A = new Table0433(value: "A", description: "Aggressive", germanInterpretation: "agressiv");

        /// <summary>Blind</summary>
        public static readonly Table0433 B = new Table0433(value: "B", description: "Blind", germanInterpretation: "blind");

        /// <summary>Confused</summary>
        public static readonly Table0433 C = new Table0433(value: "C", description: "Confused", germanInterpretation: "konfus");

        /// <summary>Deaf</summary>
        public static readonly Table0433 D = new Table0433(value: "D", description: "Deaf", germanInterpretation: "taub");

        /// <summary>On IV</summary>
        public static readonly Table0433 I = new Table0433(value: "I", description: "On IV", germanInterpretation: "I");

        /// <summary>No-code (i.e. Do not resuscitate)</summary>
        public static readonly Table0433 Moribund = new Table0433(value: "N", description: "No-code (i.e. Do not resuscitate)", germanInterpretation: "N");

        /// <summary>Other</summary>
        public static readonly Table0433 O = new Table0433(value: "O", description: "Other", germanInterpretation: "sonstiges");

        /// <summary>Paraplegic</summary>
        public static readonly Table0433 P = new Table0433(value: "P", description: "Paraplegic", germanInterpretation: "querschnittgelähmt");

        /// <summary>Unknown</summary>
        public static readonly Table0433 U = new Table0433(value: "U", description: "Unknown", germanInterpretation: "unbekannt");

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
        /// Creates a new instance of the Table0433 class.
        /// </summary>
        /// <param name="value">The value to parse to assign to this code value.</param>
        /// <param name="description">The description to assign.</param>
        /// <param name="germanInterpretation">The German interpretation of the code value.</param>
        public Table0433(string value, string description, string germanInterpretation)
        {
            // List is used during static initialization of the entries, so its declaration must
            // stay above them.
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            // Identity comparison means a separately constructed entry with an existing code, like
            // "N", is added again rather than merged.
            if (!List.Contains(this)) { List.Add(this); }
        }

        /// <summary>
        /// Searches the collection of values defined within the HL7 standards trying to find an item within the collection, that has a matching value for either its HL7 'value', or its 'description'.
        /// </summary>
        /// <param name="matchname">Specify either value or description to find the representing item within the collection.</param>
        /// <returns>The matching code value from the collection if found, otherwise null.</returns>
        public static Table0433 GetTable0433(string matchname)
        {
            // A null or empty argument returns null. Untrimmed input is compared as given.
            if (string.IsNullOrEmpty(matchname)) { return null; }
            // Matching ignores case and checks code and description. "n" and "no-code (i.e. do not
            // resuscitate)" both return the entry with code "N". The description must match
            // exactly apart from case, so a partial text such as "No-code" finds nothing. The
            // earliest match wins.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// String representation of the code value.
        /// </summary>
        /// <returns>The code value itself.</returns>
        public override string ToString() { return Value; }
    }
}
