/*
 * Keeps four administration-status codes as self-registering static instances and maps text back
 * to them through GetTable0322. Entry order in List follows the order of the declarations below.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0322
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    public Table0322(string value, string description, string germanInterpretation)
    {
        this.Value = value;
        this.Description = description;
        // Registration happens inside the constructor, so it depends on List already being
        // initialized; that holds because List is declared above the entries.
        this.GermanInterpretation = germanInterpretation;
        if (!List.Contains(this))
        {
            List.Add(this);
        }
    }

    public static Table0322 GetTable0322(string matchname)
    {
        if (string.IsNullOrEmpty(matchname))
        {
            return null;
        }

        // "partially administered" returns PartiallyAdministered and "re" returns Refused;
        // anything else returns null.
        return List
            .Where(item => item is not null)
            .Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase))
            .FirstOrDefault();
    }

    public override string ToString() => this.Value;

    public static readonly List<Table0322> List = [];

    public static readonly Table0322 Complete = new("CP", "Complete", "CP");

    public static readonly Table0322 Refused = new("RE", "Refused", "RE");

    public static readonly Table0322 NotAdministered = new("NA", "Not Administered", "NA");

    public static readonly Table0322 PartiallyAdministered = new("PA", "Partially Administered", "PA");
}
