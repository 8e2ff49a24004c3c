using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

/// <summary>
/// Table 0523 – UNIT OF MEASUREMENT CODE
/// Needed for RGV
/// </summary>
public class Table0523
{
    /// <summary>
    /// A list of all entered HL7 Definitions.
    /// </summary>
    public static readonly System.Collections.Generic.List<Table0523> List = new();
    /// <summary>
    /// Indicates a percent change.
    /// </summary>
    public static readonly Table0523 P = new Table0523("%", "Indicates a percent change", "%");
    /// <summary>
    /// Absolute Change.
    /// </summary>
    public static readonly Table0523 A = new Table0523("a", "Absolute Change", "a");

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
    public Table0523(string value, string description, string germanInterpretation)
    {
        // List must precede the entries in the file because static initializers run in order.
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        // Both entries register here, "%" first and then "a".
        if (!List.Contains(this))
            List.Add(this);
    }

    /// <summary>
    /// Gets the HL7 definition from the table by the name or description.
    /// </summary>
    /// <param name="matchname">The formal name or the Description</param>
    /// <returns>A HL7 definition for the Table 0523</returns>
    public static Table0523? GetTable0523(string matchname)
    {
        // Null or empty returns null. Case is ignored, so "A" also returns the "a" entry, and "%"
        // matches only the percent entry.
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
        // Returns the symbol itself, "%" or "a".
        return Value;
    }
}
