/*
 * Holds one entry coded SUGGESTION, registered into List during type initialization. GetTable0454
 * compares the input ordinally and case-insensitively with the code and the English description,
 * returning the entry on a match and null for null, empty or other text. The description must
 * match whole, including "Level 3 - specialization". ToString returns the code.
 */
namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0454
{
    public static readonly List<Table0454> List = [];

    public static readonly Table0454 SUGGESTION =
        new(
            "SUGGESTION",
            "ANSI ASC X12 Health Care Provider Taxonomy, Level 3 - specialization",
            "ANSI ASC X12 Health Care Provider Taxonomy, Level 3 - specialization");

    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    /// <summary>
    /// List must be declared above the entry, because this constructor appends to it.
    /// </summary>
    public Table0454(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        if (!List.Contains(this))
        {
            List.Add(this);
        }
    }

    public static Table0454? GetTable0454(string matchname)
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
