using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

/// <summary>
/// Table 0506 - RESULT EQUIVALENCE CLASS
/// Needed for SRR, SPR
/// </summary>
public class Table0506
{
    /// <summary>
    /// A list of all entered HL7 Definitions.
    /// </summary>
    public static readonly System.Collections.Generic.List<Table0506> List = new();
    /// <summary>
    /// Compound.
    /// </summary>
    public static readonly Table0506 Compound = new Table0506("C", "Compound", "Compound");
    /// <summary>
    /// Exclusive.
    /// </summary>
    public static readonly Table0506 Exclusive = new Table0506("E", "Exclusive", "Exclusive");
    /// <summary>
    /// Nurse prerogative.
    /// </summary>
    public static readonly Table0506 NursePrerogative = new Table0506("N", "Nurse prerogative", "Nurse prerogative");
    /// <summary>
    /// Simultaneous.
    /// </summary>
    public static readonly Table0506 Simultaneous = new Table0506("S", "Simultaneous", "Simultaneous");
    /// <summary>
    /// Tapering.
    /// </summary>
    public static readonly Table0506 Tapering = new Table0506("T", "Tapering", "Tapering");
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
    public Table0506(string value, string description, string germanInterpretation)
    {
        // List sits above the entries because field initializers run in order; an entry created
        // first would meet a null List.
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        // Each new instance is added once at construction; the order of the fields below fixes
        // lookup order.
        if (!List.Contains(this))
            List.Add(this);
    }

    /// <summary>
    /// Gets the HL7 definition from the table by the name or description.
    /// </summary>
    /// <param name="matchname">The formal name or the Description</param>
    /// <returns>A HL7 definition for the Table 0506</returns>
    public static Table0506? GetTable0506(string matchname)
    {
        // Null or empty returns null. "c", "C" and "compound" all find Compound, since case is
        // ignored for both code and description. Unknown text returns null, not an exception.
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
        // Returns the code alone, for example "S" for Simultaneous, which is what goes into the
        // message field.
        return Value;
    }
}
