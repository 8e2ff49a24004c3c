/*
 * Holds four line-item codes, "0" to "3", behind fields RAC0 to RAC3, registered into List as they
 * are built in declaration order. GetTable0459 returns the entry whose code or complete English
 * description equals the input ignoring case, or null for null, empty or unmatched input. ToString
 * returns the code string.
 */
namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0459
{
    public static readonly List<Table0459> List = [];

    public static readonly Table0459 RAC0 = new("0", "OCE line item denial or rejection is not ignored", "OCE line item denial or rejection is not ignored");
    public static readonly Table0459 RAC1 = new("1", "OCE line item denial or rejection is ignored", "OCE line item denial or rejection is ignored");

    /// <summary>
    /// The description holds two sentences, and a lookup by description must supply both, period
    /// included, or it returns null.
    /// </summary>
    public static readonly Table0459 RAC2 =
        new(
            "2",
            "External line item denial. Line item is denied even if no OCE edits",
            "External line item denial. Line item is denied even if no OCE edits");

    public static readonly Table0459 RAC3 =
        new(
            "3",
            "External line item rejection. Line item is rejected even if no OCE edits",
            "External line item rejection. Line item is rejected even if no OCE edits");

    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    public Table0459(string value, string description, string germanInterpretation)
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
    /// Field names are not searched, so "RAC2" returns null while "2" returns RAC2.
    /// </summary>
    public static Table0459? GetTable0459(string matchname)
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
