/*
 * Holds two event-type codes, LOG and SER, each registered into the shared List when its static
 * field is built. GetTable0450 returns the first entry whose code or English description matches
 * the input ignoring case, so "log event" resolves to LOG, and returns null for null, empty or
 * unknown text. ToString returns the code.
 */
namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0450
{
    public static readonly List<Table0450> List = [];

    public static readonly Table0450 LOG =
        new(
            "LOG",
            "Log Event",
            "Log Event");

    public static readonly Table0450 SER =
        new(
            "SER",
            "Service Event",
            "Service Event");

    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    /// <summary>
    /// Because this appends to List, List sits above the entries in the class.
    /// </summary>
    public Table0450(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        if (!List.Contains(this))
        {
            List.Add(this);
        }
    }

    public static Table0450? GetTable0450(string matchname)
    {
        return string.IsNullOrEmpty(matchname)
            ? null
            : List.Where(item => item != null)
                .Where(
                    item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                            string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();
    }

    public override string ToString()
    {
        return Value;
    }
}
