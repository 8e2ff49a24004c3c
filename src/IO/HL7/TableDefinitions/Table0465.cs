namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0465
{
    public static readonly List<Table0465> List = [];

    public static readonly Table0465 A =
        new(
            "A",
            "Alphabetic",
            "alphabetisch");

    public static readonly Table0465 I =
        new(
            "I",
            "Ideographic",
            "ideographisch");

    public static readonly Table0465 P =
        new(
            "P",
            "Phonetic",
            "phonetisch");

    public readonly string Value;
    public readonly string Description;
    /// <summary>
    /// GetTable0465 does not consult this field.
    /// </summary>
    public readonly string GermanInterpretation;

    public Table0465(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        if (!List.Contains(this))
        {
            List.Add(this);
        }
    }

    public static Table0465? GetTable0465(string matchname)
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
