/*
 * Holds four codes that flag unknown or aliased person data; the constructor registers each into
 * the static List as the static fields initialize from top to bottom. GetTable0445 maps a code or
 * a full English description, compared ordinally and case-insensitively, to its entry. It returns
 * null when nothing matches or the input is null or empty, and ToString returns the code.
 */
namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0445
{
    public static readonly List<Table0445> List = [];

    public static readonly Table0445 US =
        new(
            "US",
            "Unknown/Default Social Security Number",
            "Unknown/Default Social Security Number");

    public static readonly Table0445 UD =
        new(
            "UD",
            "Unknown/Default Date of Birth",
            "Unknown/Default Date of Birth");

    public static readonly Table0445 UA =
        new(
            "UA",
            "Unknown/Default Address",
            "Unknown/Default Address");

    public static readonly Table0445 AL =
        new(
            "AL",
            "Patient/Person Name is an Alias",
            "Patient/Person Name is an Alias");

    public readonly string Value;
    public readonly string Description;
    /// <summary>
    /// Here this repeats the English description for every entry.
    /// </summary>
    public readonly string GermanInterpretation;

    public Table0445(string value, string description, string germanInterpretation)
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
    /// A partial description such as "Unknown" returns null, while "ua" returns UA.
    /// </summary>
    public static Table0445? GetTable0445(string matchname)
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
