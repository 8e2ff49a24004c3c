/*
 * Holds one entry coded SUGGESTION, added to this class's own List when the type initializes.
 * Table0452 and Table0454 use the same code, but each class keeps a separate static List, so
 * GetTable0453("suggestion") returns only this class's entry. Null, empty or unmatched input
 * returns null, and ToString returns the code.
 */
namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0453
{
    public static readonly List<Table0453> List = [];

    public static readonly Table0453 SUGGESTION =
        new(
            "SUGGESTION",
            "ANSI ASC X12 Health Care Provider Taxonomy, Level 2 - Classification",
            "ANSI ASC X12 Health Care Provider Taxonomy, Level 2 - Classification");

    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    public Table0453(string value, string description, string germanInterpretation)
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
    /// The description must match in full, including "Level 2 - Classification", ignoring case.
    /// </summary>
    public static Table0453? GetTable0453(string matchname)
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
