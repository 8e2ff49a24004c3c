/*
 * Holds three codes, "031", "163" and "181", each with a description, appended to List as their
 * static fields initialize. GetTable0466 resolves a code or full description, ignoring case, to
 * its entry, or returns null for null, empty or unmatched input.
 */
namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0466
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    public Table0466(string value, string description, string germanInterpretation)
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
    /// What matters is that this is declared above the entries; where it sits relative to the
    /// constructor does not. Static initializers run in textual order, so List exists before the
    /// first entry's constructor appends to it.
    /// </summary>
    public static readonly List<Table0466> List = [];

    public static readonly Table0466 DentalProcedures =
        new(
            "031",
            "Dental procedures",
            "Dental procedures");

    public static readonly Table0466 ExcisionBiopsy =
        new(
            "163",
            "Excision/biopsy",
            "Excision/biopsy");

    public static readonly Table0466 Level1SkinRepair =
        new(
            "181",
            "Level 1 skin repair.",
            "Level 1 skin repair.");

    /// <summary>
    /// Comparison is textual, so "31" does not find "031", and the description "Level 1 skin
    /// repair." must include its trailing period.
    /// </summary>
    public static Table0466? GetTable0466(string matchname)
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
