/*
 * Holds two name-order codes, G and F, each with English and German text, collected into List as
 * they are constructed in declaration order. GetTable0444 returns the first entry whose code or
 * English description equals the input ignoring case, for example "g" returns G, and returns null
 * for null, empty or unmatched input.
 */
namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0444
{
    public static readonly List<Table0444> List = [];

    public static readonly Table0444 G =
        new(
            "G",
            "Prefix Given Middle Family Suffix",
            "Familienname hinten");

    public static readonly Table0444 F =
        new(
            "F",
            "Prefix Family Middle Given Suffix",
            "Familienname zuerst");

    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    /// <summary>
    /// Entries join List as they are built, so List must be declared before them.
    /// </summary>
    public Table0444(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        if (!List.Contains(this))
        {
            List.Add(this);
        }
    }

    public static Table0444? GetTable0444(string matchname)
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
