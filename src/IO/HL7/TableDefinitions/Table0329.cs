/*
 * Defines two count-type codes as self-registering static instances and looks them up by code or
 * description. List is declared above them so their constructors can add to it.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0329
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    public Table0329(string value, string description, string germanInterpretation)
    {
        this.Value = value;
        this.Description = description;
        this.GermanInterpretation = germanInterpretation;
        if (!List.Contains(this))
        {
            List.Add(this);
        }
    }

    public static Table0329 GetTable0329(string matchname)
    {
        if (string.IsNullOrEmpty(matchname))
        {
            return null;
        }

        // "a" or "actual count" returns ActualCount, "e" returns Estimated, and null or empty
        // input returns null before the scan.
        return List
            .Where(item => item is not null)
            .Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase))
            .FirstOrDefault();
    }

    public override string ToString() => this.Value;

    public static readonly List<Table0329> List = [];

    public static readonly Table0329 ActualCount = new("A", "Actual count", "Actual count");

    public static readonly Table0329 Estimated = new("E", "Estimated", "Estimated");
}
