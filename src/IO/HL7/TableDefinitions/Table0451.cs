/*
 * Holds one entry, ALL, registered into List when the type initializes, so List holds a single
 * item unless callers construct more. GetTable0451 accepts "all" in any case or the full
 * description and returns that entry; any other input, including null or empty, returns null.
 * ToString returns "ALL".
 */
namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0451
{
    public static readonly List<Table0451> List = [];

    public static readonly Table0451 ALL =
        new(
            "ALL",
            "Used for query of all inventory items",
            "Used for query of all inventory items");

    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    /// <summary>
    /// Each new instance, even one reusing the code ALL, is appended after the built-in entry, so
    /// while that entry stays ahead in List, a lookup of "ALL" returns the built-in one.
    /// </summary>
    public Table0451(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        if (!List.Contains(this))
        {
            List.Add(this);
        }
    }

    public static Table0451? GetTable0451(string matchname)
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
