using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

/// <summary>
/// Table 0516 – Error/warning severity
/// Needed in ACK 
/// </summary>
public class Table0516
{
    /// <summary>
    /// A list of all entered HL7 Definitions.
    /// </summary>
    public static readonly System.Collections.Generic.List<Table0516> List = new();
    /// <summary>
    /// Transaction successful, but there may be issues.
    /// </summary>
    public static readonly Table0516 W = new Table0516("W", "Transaction successful, but there may be issues", "Warnung");
    /// <summary>
    /// Transaction was successful but includes information.
    /// </summary>
    public static readonly Table0516 I = new Table0516("I", "Transaction was successful but includes information", "Information");
    /// <summary>
    /// Transaction was unsuccessful.
    /// </summary>
    public static readonly Table0516 E = new Table0516("E", "Transaction was unsuccessful", "Fehler");
    /// <summary>
    /// Message not processed due to application or network failure condition.
    /// </summary>
    public static readonly Table0516 F = new Table0516("F", "Message not processed due to application or network failure condition", "Message not processed due to application or network failure condition");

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
    public Table0516(string value, string description, string germanInterpretation)
    {
        // List has to be initialized before the four entries; keep its declaration above them.
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        // Each new instance is appended, so the lookup sees W, I, E, F in that order.
        if (!List.Contains(this))
            List.Add(this);
    }

    /// <summary>
    /// Gets the HL7 definition from the table by the name or description.
    /// </summary>
    /// <param name="matchname">The formal name or the Description</param>
    /// <returns>A HL7 definition for the Table 0516</returns>
    public static Table0516? GetTable0516(string matchname)
    {
        // Null or empty gives null. Only Value and Description are compared, never
        // GermanInterpretation, so "Fehler" or "Warnung" returns null. "e" or "Transaction was
        // unsuccessful" returns E.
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
        // Returns the severity letter, not the German text, so messages carry for example "E".
        return Value;
    }
}
