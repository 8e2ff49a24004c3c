using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// HL7 Table 0431
    /// </summary>
    public class Table0431
    {
        /// <summary>
        /// A complete list of the entries defined within this table.
        /// This collection is automatically maintained and updated as new entries are created.
        /// </summary>
        public static readonly System.Collections.Generic.List<Table0431> List = new System.Collections.Generic.List<Table0431>();

        /// <summary>Alcohol</summary>
        public static readonly Table0431 Ambulance = new Table0431(value: "A", description: "Alcohol", germanInterpretation: "Alkohol");

        /// <summary>Tobacco - chewed</summary>
        public static readonly Table0431 TobaccoChewed = new Table0431(value: "C", description: "Tobacco - chewed", germanInterpretation: "Tabak - gekaut");

        /// <summary>Kava</summary>
        public static readonly Table0431 Kava = new Table0431(value: "K", description: "Kava", germanInterpretation: "Kava");

        /// <summary>Marijuana</summary>
        public static readonly Table0431 Marijuana = new Table0431(value: "M", description: "Marijuana", germanInterpretation: "Marihuana");

        /// <summary>Other</summary>
        public static readonly Table0431 Other = new Table0431(value: "O", description: "Other", germanInterpretation: "andere");

        /// <summary>Tobacco - smoked</summary>
        public static readonly Table0431 TobaccoSmoked = new Table0431(value: "T", description: "Tobacco - smoked", germanInterpretation: "Tabak - geraucht");

        /// <summary>Unknown</summary>
        public static readonly Table0431 Unknown = new Table0431(value: "U", description: "Unknown", germanInterpretation: "unbekannt");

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
        /// Creates a new instance of the Table0431 class.
        /// </summary>
        /// <param name="value">The value to parse to assign to this code value.</param>
        /// <param name="description">The description to assign.</param>
        /// <param name="germanInterpretation">The German interpretation of the code value.</param>
        public Table0431(string value, string description, string germanInterpretation)
        {
            // List must be initialized before the static entries that register themselves here.
            // Keep its declaration first in the class.
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            // Contains uses reference identity, so a duplicate value built through this public
            // constructor still lands in the shared list. A later lookup for that code returns
            // whichever entry was registered first.
            if (!List.Contains(this)) { List.Add(this); }
        }

        /// <summary>
        /// Searches the collection of values defined within the HL7 standards trying to find an item within the collection, that has a matching value for either its HL7 'value', or its 'description'.
        /// </summary>
        /// <param name="matchname">Specify either value or description to find the representing item within the collection.</param>
        /// <returns>The matching code value from the collection if found, otherwise null.</returns>
        public static Table0431 GetTable0431(string matchname)
        {
            // A null or empty argument short-circuits to null. No trimming is done.
            if (string.IsNullOrEmpty(matchname)) { return null; }
            // Value and Description are matched ordinally, ignoring case. "a" and "alcohol" both
            // return the entry with code "A". GermanInterpretation is not consulted. When several
            // entries match, the earliest registered one is returned.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// String representation of the code value.
        /// </summary>
        /// <returns>The code value itself.</returns>
        public override string ToString() { return Value; }
    }
}
