/*
 * Holds two status codes as self-registering static instances and resolves text to them by code or
 * description through GetTable0337.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0337
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    public Table0337(string value, string description, string germanInterpretation)
    {
        this.Value = value;
        this.Description = description;
        this.GermanInterpretation = germanInterpretation;
        if (!List.Contains(this))
        {
            List.Add(this);
        }
    }

    public static Table0337 GetTable0337(string matchname)
    {
        if (string.IsNullOrEmpty(matchname))
        {
            return null;
        }

        // "c" or "certified" returns Certified and "E" returns Eligible. Null or empty input
        // returns null without scanning the list.
        return List
            .Where(item => item is not null)
            .Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase))
            .FirstOrDefault();
    }

    public override string ToString() => this.Value;

    public static readonly List<Table0337> List = [];

    public static readonly Table0337 Certified = new("C", "Certified", "Certified");

    public static readonly Table0337 Eligible = new("E", "Eligible", "Eligible");
}
