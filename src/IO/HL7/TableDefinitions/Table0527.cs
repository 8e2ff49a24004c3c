using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

/// <summary>
/// Table 0527 - Time Selection Criteria
/// Needed for SCH, SPR(OML), RGV(OSR)
/// </summary>
public class Table0527
{
    /// <summary>
    /// A list of all entered HL7 Definitions.
    /// </summary>
    public static readonly System.Collections.Generic.List<Table0527> List = new();
    /// <summary>
    /// Day of the month.
    /// </summary>
    public static readonly Table0527 DM = new Table0527("DM", "day of the month", "DM");
    /// <summary>
    /// Day of the week (begins with Monday).
    /// </summary>
    public static readonly Table0527 DW = new Table0527("DW", "day of the week (begins with Monday)", "DW");
    /// <summary>
    /// Day of the year.
    /// </summary>
    public static readonly Table0527 DY = new Table0527("DY", "day of the year", "DY");
    /// <summary>
    /// Hour of the day.
    /// </summary>
    public static readonly Table0527 HD = new Table0527("HD", "hour of the day", "HD");
    /// <summary>
    /// Month of the year.
    /// </summary>
    public static readonly Table0527 MY = new Table0527("MY", "month of the year", "MY");
    /// <summary>
    /// Minute of the hour.
    /// </summary>
    public static readonly Table0527 NH = new Table0527("NH", "minute of the hour", "NH");
    /// <summary>
    /// Second of the minute.
    /// </summary>
    public static readonly Table0527 SN = new Table0527("SN", "second of the minute", "SN");
    /// <summary>
    /// Week of the year.
    /// </summary>
    public static readonly Table0527 WY = new Table0527("WY", "week of the year", "WY");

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
    public Table0527(string value, string description, string germanInterpretation)
    {
        // List must be initialized before the entries register; keep it declared above them.
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        // Entries are appended in declaration order, DM through WY.
        if (!List.Contains(this))
            List.Add(this);
    }

    /// <summary>
    /// Gets the HL7 definition from the table by the name or description.
    /// </summary>
    /// <param name="matchname">The formal name or the Description</param>
    /// <returns>A HL7 definition for the Table 0527</returns>
    public static Table0527? GetTable0527(string matchname)
    {
        // Null or empty returns null. Descriptions are stored lowercase but compared ignoring
        // case, so "Hour of the day" finds HD. Minute of the hour is coded NH, so "MH" returns
        // null.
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
        // Returns the two-letter code, for example "DW".
        return Value;
    }
}
