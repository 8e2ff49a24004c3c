using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

/// <summary>
///     Table 520 - Priority Override
///     Needed for ORD, ORM und RGV(OSR)
/// </summary>
public class Table0520
{
    /// <summary>
    /// A list of all entered HL7 Definitions.
    /// </summary>
    public static readonly System.Collections.Generic.List<Table0520> List = new();
    /// <summary>
    /// High.
    /// </summary>
    public static readonly Table0520 High = new Table0520("H", "High", "High");
    /// <summary>
    /// Medium.
    /// </summary>
    public static readonly Table0520 Medium = new Table0520("M", "Medium", "Medium");
    /// <summary>
    /// Low.
    /// </summary>
    public static readonly Table0520 Low = new Table0520("L", "Low", "Low");
    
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
    public Table0520(string value, string description, string germanInterpretation)
    {
        // List is declared above High, Medium and Low so it exists when they add themselves.
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        // The list gets the three priorities in declaration order.
        if (!List.Contains(this))
            List.Add(this);
    }

    /// <summary>
    /// Gets the HL7 definition from the table by the name or description.
    /// </summary>
    /// <param name="matchname">The formal name or the Description</param>
    /// <returns>A HL7 definition for the Table 0520</returns>
    public static Table0520? GetTable0520(string matchname)
    {
        // Null or empty returns null. One-letter codes and the words both match, so "h" and "high"
        // give High; any other text gives null.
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
        // Only the letter is returned, for example "M" for Medium.
        return Value;
    }
}
