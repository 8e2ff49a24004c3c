using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

/// <summary>
/// Table 0507 - Communication Information
/// Needed for SPR (OML)
/// </summary>
public class Table0507
{
    /// <summary>
    /// A list of all entered HL7 Definitions.
    /// </summary>
    public static readonly System.Collections.Generic.List<Table0507> List = new();
    /// <summary>
    /// Film-with-patient.
    /// </summary>
    public static readonly Table0507 F = new Table0507("F", "Film-with-patient", "Film-with-patient");
    /// <summary>
    /// Notify provider when ready.
    /// </summary>
    public static readonly Table0507 N = new Table0507("N", "Notify provider when ready", "Notify provider when ready");
    /// <summary>
    /// Alert provider when abnormal.
    /// </summary>
    public static readonly Table0507 A = new Table0507("A", "Alert provider when abnormal", "Alert provider when abnormal");
    /// <summary>
    /// Copies requested.
    /// </summary>
    public static readonly Table0507 CC = new Table0507("CC", "Copies requested", "Copies requested");
    /// <summary>
    /// Blind copy.
    /// </summary>
    public static readonly Table0507 BCC = new Table0507("BCC", "Blind copy", "Blind copy");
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
    public Table0507(string value, string description, string germanInterpretation)
    {
        // List is declared before the entries so it already exists when each entry's constructor
        // adds itself.
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        // Registration happens here, so any instance created elsewhere also joins the lookup list.
        if (!List.Contains(this))
            List.Add(this);
    }

    /// <summary>
    /// Gets the HL7 definition from the table by the name or description.
    /// </summary>
    /// <param name="matchname">The formal name or the Description</param>
    /// <returns>A HL7 definition for the Table 0507</returns>
    public static Table0507? GetTable0507(string matchname)
    {
        // Null or empty gives null. Codes of different lengths such as "CC" and "BCC" are compared
        // whole, so "CC" never matches BCC; case is ignored, so "bcc" finds BCC.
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
        // Yields only the code, for example "BCC", not the description.
        return Value;
    }
}
