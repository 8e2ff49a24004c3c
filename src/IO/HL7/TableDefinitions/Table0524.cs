using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

/// <summary>
/// Table 0524 – Action Code (event submessage)
/// Needed for RGV(OSR) 
/// </summary>
public class Table0524
{
    /// <summary>
    /// A list of all entered HL7 Definitions.
    /// </summary>
    public static readonly System.Collections.Generic.List<Table0524> List = new();
    /// <summary>
    /// Repeating cycle of orders.
    /// </summary>
    public static readonly Table0524 C = new Table0524("C", "Repeating cycle of orders", null);
    /// <summary>
    /// Reserved for possible future use.
    /// </summary>
    public static readonly Table0524 R = new Table0524("R", "Reserved for possible future use", null);
    /// <summary>
    /// Sequence conditions.
    /// </summary>
    public static readonly Table0524 S = new Table0524("S", "Sequence conditions", null);
    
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
    public Table0524(string value, string description, string germanInterpretation)
    {
        // Entries here pass null as GermanInterpretation, so readers of that field must handle
        // null.
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        // Each entry adds itself; List is declared above them so it is not null at that point.
        if (!List.Contains(this))
            List.Add(this);
    }

    /// <summary>
    /// Gets the HL7 definition from the table by the name or description.
    /// </summary>
    /// <param name="matchname">The formal name or the Description</param>
    /// <returns>A HL7 definition for the Table 0524</returns>
    public static Table0524? GetTable0524(string matchname)
    {
        // Null or empty returns null. Matching covers code and description only, so the null
        // German text is never touched. "s" returns S.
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
        // Returns the code letter, for example "C".
        return Value;
    }
}
