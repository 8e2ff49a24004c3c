using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

/// <summary>
/// Entries are registered into List in declaration order.
/// </summary>
public class Table0315 //living will
{
    /// <summary>
    /// Must precede the entry fields so it is initialized before registration.
    /// </summary>
    public static readonly List<Table0315> List = [];
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    public Table0315(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;

        if (!List.Contains(this))
        {
            List.Add(this);
        }
    }

    /// <summary>
    /// Matches the one-letter code or the full English sentence, ignoring case. A partial sentence
    /// such as "Yes" matches nothing and returns null.
    /// </summary>
    public static Table0315 GetTable0315(string matchname)
    {
        if (string.IsNullOrEmpty(matchname)) return null;
        return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
    }
    /// <summary>
    /// F and Y both mean a living will exists. F additionally records that it is not on file.
    /// </summary>
    public static readonly Table0315 F = new Table0315("F", "Yes, patient has a living will but it is not on file", "F"); // Yes, patient has a living will but it is not on file
    public static readonly Table0315 I = new Table0315("I", "No, patient does not have a living will but information was provided", "I"); // No, patient does not have a living will but information was provided
    public static readonly Table0315 N = new Table0315("N", "No, patient does not have a living will and no information was provided", "N"); // No, patient does not have a living will and no information was provided
    public static readonly Table0315 U = new Table0315("U", "Unknown", "U"); // Unknown
    public static readonly Table0315 Y = new Table0315("Y", "Yes, patient has a living will", "Y"); // Yes, patient has a living will
    public override string ToString() { return Value; }
}
