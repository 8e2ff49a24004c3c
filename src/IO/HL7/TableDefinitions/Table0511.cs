using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

/// <summary>
/// Table 0511 – Result Status
/// Needed for SPR (SPR, OML^O^36,100)
/// </summary>
public class Table0511
{
    /// <summary>
    /// A list of all entered HL7 Definitions.
    /// </summary>
    public static readonly System.Collections.Generic.List<Table0511> List = new();
    /// <summary>
    /// Record coming over is a correction and thus replaces a final status.
    /// </summary>
    public static readonly Table0511 C = new Table0511("C", "Record coming over is a correction and thus replaces a final status", "Record coming over is a correction and thus replaces a final status");
    /// <summary>
    /// Deletes the BPX record.
    /// </summary>
    public static readonly Table0511 D = new Table0511("D", "Deletes the BPX record", "Deletes the BPX record");
    /// <summary>
    /// Final status; Can only be changed with a corrected status.
    /// </summary>
    public static readonly Table0511 F = new Table0511("F", "Final status; Can only be changed with a corrected status", "Final status; Can only be changed with a corrected status");
    /// <summary>
    /// Order detail description only (no status).
    /// </summary>
    public static readonly Table0511 O = new Table0511("O", "Order detail description only (no status)", "Order detail description only (no status)");
    /// <summary>
    /// Preliminary status.
    /// </summary>
    public static readonly Table0511 P = new Table0511("P", "Preliminary status", "Preliminary status");
    /// <summary>
    /// A wrong result message has been received and this requests the updating to a same-valued prior result that was thought to have been the wrong record.
    /// </summary>
    public static readonly Table0511 W = new Table0511("W", "Post original as wrong, e.g., transmitted for wrong patient", "Post original as wrong, e.g., transmitted for wrong patient");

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
    public Table0511(string value, string description, string germanInterpretation)
    {
        // Keep List above the entries; otherwise the first entry's constructor would add to a list
        // not yet created.
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        // Entries register in declaration order, which is also the order searched by the lookup
        // below.
        if (!List.Contains(this))
            List.Add(this);
    }

    /// <summary>
    /// Gets the HL7 definition from the table by the name or description.
    /// </summary>
    /// <param name="matchname">The formal name or the Description</param>
    /// <returns>A HL7 definition for the Table 0511</returns>
    public static Table0511? GetTable0511(string matchname)
    {
        // Null or empty gives null. A single letter like "f" matches F through the code, ignoring
        // case. Description matches must be the whole text; W is found by its "Post original as
        // wrong" wording, not by its summary above.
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
        // Only the one-letter status code is returned.
        return Value;
    }
}
