using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

/// <summary>
/// Table 0510 – Disposition
/// This table defines valid values for the SPR segment, submessages “information blood bank product” and “unit dispense information"
/// </summary>
public class Table0510
{
    /// <summary>
    /// A list of all entered HL7 Definitions.
    /// </summary>
    public static readonly System.Collections.Generic.List<Table0510> List = new();
    /// <summary>
    /// Received into inventory (for specified patient).
    /// </summary>
    public static readonly Table0510 RI = new Table0510("RI", "Received into inventory (for specified patient)", "Received into inventory (for specified patient)");
    /// <summary>
    /// Reserved and ready to dispense.
    /// </summary>
    public static readonly Table0510 RD = new Table0510("RD", "Reserved and ready to dispense", "Reserved and ready to dispense");
    /// <summary>
    /// Reserved (ordered and product allocated for the patient).
    /// </summary>
    public static readonly Table0510 RS = new Table0510("RS", "Reserved (ordered and product allocated for the patient)", "Reserved (ordered and product allocated for the patient)");
    /// <summary>
    /// Released (no longer allocated for the patient).
    /// </summary>
    public static readonly Table0510 RE = new Table0510("RE", "Released (no longer allocated for the patient)", "Released (no longer allocated for the patient)");
    /// <summary>
    /// Dispensed to patient location.
    /// </summary>
    public static readonly Table0510 DS = new Table0510("DS", "Dispensed to patient location", "Dispensed to patient location");
    /// <summary>
    /// Returned unused/no longer needed.
    /// </summary>
    public static readonly Table0510 RA = new Table0510("RA", "Returned unused/no longer needed", "Returned unused/no longer needed");
    /// <summary>
    /// Returned unused/keep linked to patient for possible use later.
    /// </summary>
    public static readonly Table0510 RL = new Table0510("RL", "Returned unused/keep linked to patient for possible use later", "Returned unused/keep linked to patient for possible use later");
    /// <summary>
    /// Wasted (product no longer viable).
    /// </summary>
    public static readonly Table0510 WA = new Table0510("WA", "Wasted (product no longer viable)", "Wasted (product no longer viable)");
    /// <summary>
    /// Presumed transfused (dispensed and not returned).
    /// </summary>
    public static readonly Table0510 PT = new Table0510("PT", "Presumed transfused (dispensed and not returned)", "Presumed transfused (dispensed and not returned)");
    /// <summary>
    /// Released into inventory for general availability.
    /// </summary>
    public static readonly Table0510 CR = new Table0510("CR", "Released into inventory for general availability", "Released into inventory for general availability");
    /// <summary>
    /// Request to dispense blood product.
    /// </summary>
    public static readonly Table0510 RQ = new Table0510("RQ", "Request to dispense blood product", "Request to dispense blood product");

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
    public Table0510(string value, string description, string germanInterpretation)
    {
        // The List field is declared above the entries; static initialization runs top to bottom
        // and needs it present when each entry registers.
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        // Self-registration makes every instance visible to GetTable0510. Codes such as RA, RL and
        // WA also exist in Table0513, but each class keeps its own list, so they never collide.
        if (!List.Contains(this))
            List.Add(this);
    }

    /// <summary>
    /// Gets the HL7 definition from the table by the name or description.
    /// </summary>
    /// <param name="matchname">The formal name or the Description</param>
    /// <returns>A HL7 definition for the Table 0510</returns>
    public static Table0510? GetTable0510(string matchname)
    {
        // Null or empty returns null. Lookup compares against both code and full description,
        // ignoring case, so a description must be given exactly, parentheses included. For example
        // "Wasted (product no longer viable)" finds WA, while "Wasted" finds nothing.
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
        // Returns the two-letter code, for example "PT", as written to the message.
        return Value;
    }
}
