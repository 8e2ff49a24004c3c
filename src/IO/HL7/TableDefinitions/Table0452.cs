/*
 * Holds a single entry whose code is the literal text SUGGESTION, registered into List as the type
 * initializes. GetTable0452 returns it when the input equals that code or its full description,
 * ignoring case, and returns null for any other input, including null or empty. ToString returns
 * the code text.
 */
namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0452
{
    public static readonly List<Table0452> List = [];

    public static readonly Table0452 SUGGESTION =
        new(
            "SUGGESTION",
            "ANSI ASC X12 Health Care Provider Taxonomy, Level 1 - Type",
            "ANSI ASC X12 Health Care Provider Taxonomy, Level 1 - Type");

    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    public Table0452(string value, string description, string germanInterpretation)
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
    /// Only whole-string matches count, so "Level 1" alone returns null.
    /// </summary>
    public static Table0452? GetTable0452(string matchname)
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
