using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// HL7 Table 0429
    /// </summary>
    public class Table0429
    {
        /// <summary>
        /// A complete list of the entries defined within this table.
        /// This collection is automatically maintained and updated as new entries are created.
        /// </summary>
        public static readonly System.Collections.Generic.List<Table0429> List = new System.Collections.Generic.List<Table0429>();

        /// <summary>Breeding/genetic stock</summary>
        public static readonly Table0429 BR = new Table0429(value: "BR", description: "Breeding/genetic stock", germanInterpretation: "Breeding/genetic stock");

        /// <summary>Dairy</summary>
        public static readonly Table0429 DA = new Table0429(value: "DA", description: "Dairy", germanInterpretation: "Dairy");

        /// <summary>Draft</summary>
        public static readonly Table0429 DR = new Table0429(value: "DR", description: "Draft", germanInterpretation: "Draft");

        /// <summary>Dual Purpose</summary>
        public static readonly Table0429 DU = new Table0429(value: "DU", description: "Dual Purpose", germanInterpretation: "Dual Purpose");

        /// <summary>Layer, Includes Multiplier flocks</summary>
        public static readonly Table0429 LY = new Table0429(value: "LY", description: "Layer, Includes Multiplier flocks", germanInterpretation: "Layer, Includes Multiplier flocks");

        /// <summary>Meat</summary>
        public static readonly Table0429 MT = new Table0429(value: "MT", description: "Meat", germanInterpretation: "Meat");

        /// <summary>Other</summary>
        public static readonly Table0429 OT = new Table0429(value: "OT", description: "Other", germanInterpretation: "Other");

        /// <summary>Pleasure</summary>
        public static readonly Table0429 PL = new Table0429(value: "PL", description: "Pleasure", germanInterpretation: "Pleasure");

        /// <summary>Racing</summary>
        public static readonly Table0429 RA = new Table0429(value: "RA", description: "Racing", germanInterpretation: "Racing");

        /// <summary>Show</summary>
        public static readonly Table0429 SH = new Table0429(value: "SH", description: "Show", germanInterpretation: "Show");

        /// <summary>Not Applicable</summary>
        public static readonly Table0429 NA = new Table0429(value: "NA", description: "Not Applicable", germanInterpretation: "Not Applicable");

        /// <summary>Unknown</summary>
        public static readonly Table0429 U = new Table0429(value: "U", description: "Unknown", germanInterpretation: "Unknown");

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
        /// Creates a new instance of the Table0429 class.
        /// </summary>
        /// <param name="value">The value to parse to assign to this code value.</param>
        /// <param name="description">The description to assign.</param>
        /// <param name="germanInterpretation">The German interpretation of the code value.</param>
        public Table0429(string value, string description, string germanInterpretation)
        {
            // Static fields initialize in text order, so List must stay declared above the
            // entries. Moved below them, it would still be null here and the first entry would
            // throw a NullReferenceException.
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            // No Equals override is shown, so Contains compares references and a new instance is
            // always appended. Any extra constructor call, even one repeating an existing code
            // such as "BR", adds a second entry to the shared list. Contains also scans the whole
            // list on every construction.
            if (!List.Contains(this)) { List.Add(this); }
        }

        /// <summary>
        /// Searches the collection of values defined within the HL7 standards trying to find an item within the collection, that has a matching value for either its HL7 'value', or its 'description'.
        /// </summary>
        /// <param name="matchname">Specify either value or description to find the representing item within the collection.</param>
        /// <returns>The matching code value from the collection if found, otherwise null.</returns>
        public static Table0429 GetTable0429(string matchname)
        {
            // A null or empty argument returns null without touching the list. Whitespace is not
            // trimmed, so " BR" finds nothing.
            if (string.IsNullOrEmpty(matchname)) { return null; }
            // The match ignores case and is ordinal, and it tests Value and Description. "br",
            // "BR" and "breeding/genetic stock" all return BR. If more than one entry matches, the
            // earliest in List order wins. The null filter guards against nulls added from
            // outside, since List is public and writable.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// String representation of the code value.
        /// </summary>
        /// <returns>The code value itself.</returns>
        public override string ToString() { return Value; }
    }
}
