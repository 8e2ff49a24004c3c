using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

/// <summary>
/// Table 0508 - Variance Origination
/// Needed for SPR (OML)
/// </summary>
public class Table0508
{
    /// <summary>
    /// A list of all entered HL7 Definitions.
    /// </summary>
    public static readonly System.Collections.Generic.List<Table0508> List = new();
    /// <summary>
    /// Leukoreduced.
    /// </summary>
    public static readonly Table0508 LR = new Table0508("LR", "Leukoreduced", "Leukoreduced");
    /// <summary>
    /// Irradiated.
    /// </summary>
    public static readonly Table0508 IR = new Table0508("IR", "Irradiated", "Irradiated");
    /// <summary>
    /// CMV Safe.
    /// </summary>
    public static readonly Table0508 CS = new Table0508("CS", "CMV Safe", "CMV Safe");
    /// <summary>
    /// Fresh unit.
    /// </summary>
    public static readonly Table0508 FR = new Table0508("FR", "Fresh unit", "Fresh unit");
    /// <summary>
    /// Autologous Unit.
    /// </summary>
    public static readonly Table0508 AU = new Table0508("AU", "Autologous Unit", "Autologous Unit");
    /// <summary>
    /// Directed Unit.
    /// </summary>
    public static readonly Table0508 DI = new Table0508("DI", "Directed Unit", "Directed Unit");
    /// <summary>
    /// HLA Matched.
    /// </summary>
    public static readonly Table0508 HL = new Table0508("HL", "HLA Matched", "HLA Matched");
    /// <summary>
    /// CMV Negative.
    /// </summary>
    public static readonly Table0508 CM = new Table0508("CM", "CMV Negative", "CMV Negative");
    /// <summary>
    /// Hemoglobin S Negative.
    /// </summary>
    public static readonly Table0508 HB = new Table0508("HB", "Hemoglobin S Negative", "Hemoglobin S Negative");
    /// <summary>
    /// Washed.
    /// </summary>
    public static readonly Table0508 WA = new Table0508("WA", "Washed", "Washed");
    /// <summary>
    /// IgA Deficient.
    /// </summary>
    public static readonly Table0508 IG = new Table0508("IG", "IgA Deficient", "IgA Deficient");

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
    public Table0508(string value, string description, string germanInterpretation)
    {
        // List must be initialized before these entries; keep its field above them, or
        // construction hits a null list during type initialization.
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        // Each instance adds itself, so the list holds the eleven entries in declaration order
        // plus any created later.
        if (!List.Contains(this))
            List.Add(this);
    }

    /// <summary>
    /// Gets the HL7 definition from the table by the name or description.
    /// </summary>
    /// <param name="matchname">The formal name or the Description</param>
    /// <returns>A HL7 definition for the Table 0508</returns>
    public static Table0508? GetTable0508(string matchname)
    {
        // Null or empty input returns null. Matching is on the two-letter code or the full
        // description, ignoring case: "ir" and "irradiated" both return IR. The first match in
        // list order wins.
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
        // Only the code is written out, for example "LR".
        return Value;
    }
}
