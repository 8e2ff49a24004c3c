/*
 * Holds three line-item codes, "0", "1" and "2", behind fields DRC0 to DRC2; the constructor
 * appends each to List as the static fields initialize in order. GetTable0460 maps a code or an
 * exact English description, compared ordinally and case-insensitively, to its entry. It returns
 * null otherwise, including for null or empty input, and ToString returns the code.
 */
namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0460
{
    public static readonly List<Table0460> List = [];

    public static readonly Table0460 DRC0 =
        new(
            "0",
            "Line item not denied or rejected",
            "Line item not denied or rejected");

    public static readonly Table0460 DRC1 =
        new(
            "1",
            "Line item denied or rejected",
            "Line item denied or rejected");

    /// <summary>
    /// Two sentences with a trailing period form one description, so a lookup by text needs the
    /// whole string.
    /// </summary>
    public static readonly Table0460 DRC2 =
        new(
            "2",
            "Line item is on a multiple-day claim. The line item is not denied or rejected, but occurs on a day that has been denied or rejected.",
            "Line item is on a multiple-day claim. The line item is not denied or rejected, but occurs on a day that has been denied or rejected.");

    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    public Table0460(string value, string description, string germanInterpretation)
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
    /// The code "0" here and the code "0" in Table0459 are separate entries, since each class
    /// searches only its own List.
    /// </summary>
    public static Table0460? GetTable0460(string matchname)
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
