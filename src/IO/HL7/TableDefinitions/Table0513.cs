using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

/// <summary>
/// Table 0513 – Completion Status
/// Needed in ECR
/// </summary>
public class Table0513
{
    /// <summary>
    /// A list of all entered HL7 Definitions.
    /// </summary>
    public static readonly System.Collections.Generic.List<Table0513> List = new();
    /// <summary>
    /// Blood product was returned unused, because it is no longer needed.
    /// </summary>
    public static readonly Table0513 RA = new Table0513("RA", "Blood product was returned unused, because it is no longer needed.", "Blood product was returned unused, because it is no longer needed.");
    /// <summary>
    /// Blood product was returned unused, because it is not currently needed, but should remain linked to the patient for future use.
    /// </summary>
    public static readonly Table0513 RL = new Table0513("RL", "Blood product was returned unused, because it is not currently needed, but should remain linked to the patient for future use.", "Blood product was returned unused, because it is not currently needed, but should remain linked to the patient for future use.");
    /// <summary>
    /// The blood product is no longer viable.
    /// </summary>
    public static readonly Table0513 WA = new Table0513("WA", "The blood product is no longer viable.", "The blood product is no longer viable.");
    /// <summary>
    /// Transfusion of the blood product was interrupted and considered ended; a reason for interruption is usually also reported.
    /// </summary>
    public static readonly Table0513 TI = new Table0513("TI", "Transfusion of the blood product was interrupted and considered ended; a reason for interruption is usually also reported.", "Transfusion of the blood product was interrupted and considered ended; a reason for interruption is usually also reported.");
    /// <summary>
    /// The blood product has been transfused and it caused an adverse reaction.
    /// </summary>
    public static readonly Table0513 TR = new Table0513("TR", "The blood product has been transfused and it caused an adverse reaction.", "The blood product has been transfused and it caused an adverse reaction.");
    /// <summary>
    /// Transfusion of the blood product has been started and is in progress.
    /// </summary>
    public static readonly Table0513 TS = new Table0513("TS", "Transfusion of the blood product has been started and is in progress", "Transfusion of the blood product has been started and is in progress");
    /// <summary>
    /// The blood product has been transfused with a normal end to the transfusion.
    /// </summary>
    public static readonly Table0513 TX = new Table0513("TX", "The blood product has been transfused with a normal end to the transfusion.", "The blood product has been transfused with a normal end to the transfusion.");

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
    public Table0513(string value, string description, string germanInterpretation)
    {
        // List must already exist when each entry is built; it is declared first for that reason.
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        // Each instance joins the shared list on construction, so instances created outside this
        // class are found as well.
        if (!List.Contains(this))
            List.Add(this);
    }

    /// <summary>
    /// Gets the HL7 definition from the table by the name or description.
    /// </summary>
    /// <param name="matchname">The formal name or the Description</param>
    /// <returns>A HL7 definition for the Table 0513</returns>
    public static Table0513? GetTable0513(string matchname)
    {
        // Null or empty returns null. Descriptions here mostly end with a period and TS's does
        // not, so a description lookup must match exactly apart from case. Passing the two-letter
        // code is the dependable way.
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
        // Emits only the code, for example "TX".
        return Value;
    }
}
