using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// HL7 Table 0436
    /// </summary>
    public class Table0436
    {
        /// <summary>
        /// A complete list of the entries defined within this table.
        /// This collection is automatically maintained and updated as new entries are created.
        /// </summary>
        public static readonly System.Collections.Generic.List<Table0436> List = new System.Collections.Generic.List<Table0436>();

        /// <summary>Adverse Reaction (Not otherwise classified)</summary>
        public static readonly Table0436 AD = new Table0436(value: "AD", description: "Adverse Reaction (Not otherwise classified)", germanInterpretation: "Adverse Reaction (Not otherwise classified)");

        /// <summary>Allergy</summary>
        public static readonly Table0436 AL = new Table0436(value: "AL", description: "Allergy", germanInterpretation: "Allergy");

        /// <summary>Contraindication</summary>
        public static readonly Table0436 CT = new Table0436(value: "CT", description: "Contraindication", germanInterpretation: "Contraindication");

        /// <summary>Intolerance</summary>
        public static readonly Table0436 IN = new Table0436(value: "IN", description: "Intolerance", germanInterpretation: "Intolerance");

        /// <summary>Side Effect</summary>
        public static readonly Table0436 SE = new Table0436(value: "SE", description: "Side Effect", germanInterpretation: "Side Effect");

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
        /// Creates a new instance of the Table0436 class.
        /// </summary>
        /// <param name="value">The value to parse to assign to this code value.</param>
        /// <param name="description">The description to assign.</param>
        /// <param name="germanInterpretation">The German interpretation of the code value.</param>
        public Table0436(string value, string description, string germanInterpretation)
        {
            // Static field order matters here. List is declared first so it is non-null while the
            // entries are being created.
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            // Every distinct instance is added, even one that repeats an existing code, because
            // equality is by reference.
            if (!List.Contains(this)) { List.Add(this); }
        }

        /// <summary>
        /// Searches the collection of values defined within the HL7 standards trying to find an item within the collection, that has a matching value for either its HL7 'value', or its 'description'.
        /// </summary>
        /// <param name="matchname">Specify either value or description to find the representing item within the collection.</param>
        /// <returns>The matching code value from the collection if found, otherwise null.</returns>
        public static Table0436 GetTable0436(string matchname)
        {
            // A null or empty argument returns null. Whitespace is significant.
            if (string.IsNullOrEmpty(matchname)) { return null; }
            // Matching ignores case on code or description, so "al" and "allergy" both return AL.
            // The description has to match in full, including its parenthetical. The first match
            // in List order is returned.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// String representation of the code value.
        /// </summary>
        /// <returns>The code value itself.</returns>
        public override string ToString() { return Value; }
    }
}
