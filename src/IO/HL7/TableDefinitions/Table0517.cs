using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

/// <summary>
/// Table 0517 – Alert Level
/// Needed in ECR
/// </summary>
public class Table0517
{
    /// <summary>
    /// A list of all entered HL7 Definitions.
    /// </summary>
    public static readonly System.Collections.Generic.List<Table0517> List = new();
    /// <summary>
    /// Inform patient.
    /// </summary>
    public static readonly Table0517 PAT = new Table0517("PAT", "Inform patient", "Inform patient");
    /// <summary>
    /// Do NOT inform patient.
    /// </summary>
    public static readonly Table0517 NPAT = new Table0517("NPAT", "Do NOT inform patient", "Do NOT inform patient");
    /// <summary>
    /// Inform User.
    /// </summary>
    public static readonly Table0517 USR = new Table0517("USR", "Inform User", "Inform User");
    /// <summary>
    /// Inform help desk.
    /// </summary>
    public static readonly Table0517 HD = new Table0517("HD", "Inform help desk", "Inform help desk");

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
    public Table0517(string value, string description, string germanInterpretation)
    {
        // The List field precedes the entries so it is non-null when they register.
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        // Instances add themselves here; the lookup depends on this list alone.
        if (!List.Contains(this))
            List.Add(this);
    }

    /// <summary>
    /// Gets the HL7 definition from the table by the name or description.
    /// </summary>
    /// <param name="matchname">The formal name or the Description</param>
    /// <returns>A HL7 definition for the Table 0517</returns>
    public static Table0517? GetTable0517(string matchname)
    {
        // Null or empty returns null. Codes compare whole and ignoring case, so "pat" finds PAT
        // but not NPAT. Descriptions must match in full, for example "Do NOT inform patient" in
        // any case.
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
        // Yields the code only, for example "NPAT".
        return Value;
    }
}
