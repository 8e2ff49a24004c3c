/*
 * Holds four reporting-party codes as static instances that join the shared List when built.
 * GetTable0331 looks up an entry by its one-letter code or by its full description.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0331
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    public Table0331(string value, string description, string germanInterpretation)
    {
        this.Value = value;
        this.Description = description;
        this.GermanInterpretation = germanInterpretation;
        if (!List.Contains(this))
        {
            List.Add(this);
        }
    }

    public static Table0331 GetTable0331(string matchname)
    {
        if (string.IsNullOrEmpty(matchname))
        {
            return null;
        }

        // "m" returns Manufacturer. Partial descriptions fail: "Agent" returns null, because the
        // description of Agent is longer.
        return List
            .Where(item => item is not null)
            .Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase))
            .FirstOrDefault();
    }

    public override string ToString() => this.Value;

    public static readonly List<Table0331> List = [];

    public static readonly Table0331 User = new("U", "User", "User");

    public static readonly Table0331 Manufacturer = new("M", "Manufacturer", "Manufacturer");

    public static readonly Table0331 Distributor = new("D", "Distributor", "Distributor");

    /// <summary>
    /// The interpretation repeats the full description, which is the only text besides "A" that
    /// finds this entry.
    /// </summary>
    public static readonly Table0331 Agent = new("A", "Agent for a foreign manufacturer", "Agent for a foreign manufacturer");
}
