/*
 * Holds five claim-level codes, "0" through "4", stored as strings behind fields named OCDC0 to
 * OCDC4 and registered into List in declaration order by the constructor. GetTable0457 turns a
 * code or a full English description into the entry, ignoring case, and returns null for null,
 * empty or unmatched input. ToString returns the numeric string.
 */
namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0457
{
    public static readonly List<Table0457> List = [];

    /// <summary>
    /// Values are strings, so lookups compare text: "0" finds this entry, but "00" or " 0" do not.
    /// </summary>
    public static readonly Table0457 OCDC0 =
        new(
            "0",
            "No edits present on claim",
            "No edits present on claim");

    public static readonly Table0457 OCDC1 =
        new(
            "1",
            "Only edits present are for line item denial or rejection",
            "Only edits present are for line item denial or rejection");

    public static readonly Table0457 OCDC2 =
        new(
            "2",
            "Multiple-day claim with one or more days denied or rejected",
            "Multiple-day claim with one or more days denied or rejected");

    /// <summary>
    /// This description differs from OCDC4's only in post versus pre payment, so a lookup by
    /// description must be exact to tell them apart.
    /// </summary>
    public static readonly Table0457 OCDC3 =
        new(
            "3",
            "Claim denied, rejected, suspended or returned to provider with only post payment edits",
            "Claim denied, rejected, suspended or returned to provider with only post payment edits");

    public static readonly Table0457 OCDC4 =
        new(
            "4",
            "Claim denied, rejected, suspended or returned to provider with only pre payment edits",
            "Claim denied, rejected, suspended or returned to provider with only pre payment edits");

    public readonly string Value;
    public readonly string Description;
    /// <summary>
    /// For every entry here, this holds the same text as the English description.
    /// </summary>
    public readonly string GermanInterpretation;

    public Table0457(string value, string description, string germanInterpretation)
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
    /// Field names are not searched, so "OCDC3" returns null while "3" returns OCDC3.
    /// </summary>
    public static Table0457? GetTable0457(string matchname)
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
