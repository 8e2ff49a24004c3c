using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

/// <summary>
///     Table 0518 – Override
///     Needed for TIME and RGV(OSR)
/// </summary>
public class Table0518
{
    /// <summary>
    /// A list of all entered HL7 Definitions.
    /// </summary>
    public static readonly System.Collections.Generic.List<Table0518> List = new();
    /// <summary>
    /// Extension Override.
    /// </summary>
    public static readonly Table0518 EXTN = new Table0518("EXTN", "Extension Override", "Extension Override");
    /// <summary>
    /// Interval Override.
    /// </summary>
    public static readonly Table0518 INLV = new Table0518("INLV", "Interval Override", "Interval Override");
    /// <summary>
    /// Equivalence Override.
    /// </summary>
    public static readonly Table0518 EQV = new Table0518("EQV", "Equivalence Override", "Equivalence Override");
    
    /// <summary>
    /// Gets the value of the HL7 Definition.
    /// </summary>
    public readonly string Value;
    /// <summary>
    /// Gets the description of the HL7 Definition.
    /// </summary>
    public readonly string Description;
    /// <summary>
    /// Gets the German interpretation of the HL7 Definition.
    /// </summary>
    public readonly string GermanInterpretation;

    /// <summary>
    /// The constructor with values only.
    /// </summary>
    /// <param name="value">Single value</param>
    /// <param name="description">Description of the value</param>
    /// <param name="germanInterpretation">Optional comment</param>
    public Table0518(string value, string description, string germanInterpretation)
    {
        // List must be created before the three entries run their constructors; it is declared
        // first for that reason.
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        // Each entry registers on construction, which is the only way it becomes findable.
        if (!List.Contains(this))
            List.Add(this);
    }

    /// <summary>
    /// Gets the HL7 definition from the table by the name or description.
    /// </summary>
    /// <param name="matchname">The formal name or the Description</param>
    /// <returns>A HL7 definition for the Table 0518</returns>
    public static Table0518? GetTable0518(string matchname)
    {
        // Null or empty returns null. "eqv" and "Equivalence Override" both return EQV, since case
        // is ignored on code and description.
        return string.IsNullOrEmpty(matchname) ? null :
            List.Where(item => item != null)
                .Where(item =>
                    string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();
    }

    /// <summary>
    /// Returns the formal name of the HL7 definition.
    /// </summary>
    public override string ToString()
    {
        // Returns the code, for example "INLV".
        return Value;
    }
}
