using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

/// <summary>
/// Table 505 - CYCLIC ENTRY/EXIT INDICATOR
/// Needed for PCR segment
/// </summary>
public class Table0505
{
    /// <summary>
    /// A list of all entered HL7 Definitions.
    /// </summary>
    public static readonly System.Collections.Generic.List<Table0505> List = new();
    /// <summary>
    /// The first service request in a cyclic group.
    /// </summary>
    public static readonly Table0505 Frist = new Table0505("*", "The first service request in a cyclic group", "The first service request in a cyclic group");
    /// <summary>
    /// The last service request in a cyclic group.
    /// </summary>
    public static readonly Table0505 Last = new Table0505("#", "The last service request in a cyclic group", "The last service request in a cyclic group");
    /// <summary>
    /// The first service request in a cyclic group.
    /// </summary>
    public static readonly Table0505 Frist2 = new Table0505("F", "The first service request in a cyclic group", "The first service request in a cyclic group");
    /// <summary>
    /// The last service request in a cyclic group.
    /// </summary>
    public static readonly Table0505 Last2 = new Table0505("L", "The last service request in a cyclic group", "The last service request in a cyclic group");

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
    public Table0505(string value, string description, string germanInterpretation)
    {
        // The static List must stay declared above the entry fields. Static initializers run in
        // text order, so entries declared before it would find List still null and fail type
        // initialization.
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        // Every constructed instance registers itself here, including ones built outside this
        // class, so they become findable through GetTable0505.
        if (!List.Contains(this))
            List.Add(this);
    }

    /// <summary>
    /// Gets the HL7 definition from the table by the name or description.
    /// </summary>
    /// <param name="matchname">The formal name or the Description</param>
    /// <returns>A HL7 definition for the Table 0505</returns>
    public static Table0505? GetTable0505(string matchname)
    {
        // Null or empty input gives null. Otherwise it matches Value or Description, ordinal and
        // case-insensitive, and returns the first entry in registration order. Frist and Frist2
        // share a description, so a description lookup yields the "*" entry; Last and Last2
        // likewise yield "#".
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
        // Only the code is returned, so writing an entry into a message emits for example "F",
        // never its description.
        return Value;
    }
}
