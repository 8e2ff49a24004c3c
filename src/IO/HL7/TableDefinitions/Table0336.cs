/*
 * Defines four reason codes as static instances that add themselves to List when constructed.
 * GetTable0336 finds an entry by its one-letter code or its description.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0336
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    public Table0336(string value, string description, string germanInterpretation)
    {
        this.Value = value;
        this.Description = description;
        this.GermanInterpretation = germanInterpretation;
        if (!List.Contains(this))
        {
            List.Add(this);
        }
    }

    public static Table0336 GetTable0336(string matchname)
    {
        if (string.IsNullOrEmpty(matchname))
        {
            return null;
        }

        // "w" and "work load" both return WorkLoad, but "workload" returns null because the
        // description contains a space.
        return List
            .Where(item => item is not null)
            .Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase))
            .FirstOrDefault();
    }

    public override string ToString() => this.Value;

    public static readonly List<Table0336> List = [];

    /// <summary>
    /// The interpretation text repeats the description, so for every entry here
    /// GermanInterpretation equals Description.
    /// </summary>
    public static readonly Table0336 SecondOpinion = new("S", "Second Opinion", "Second Opinion");

    public static readonly Table0336 PatientPreference = new("P", "Patient Preference", "Patient Preference");

    public static readonly Table0336 ProviderOrdered = new("O", "Provider Ordered", "Provider Ordered");

    public static readonly Table0336 WorkLoad = new("W", "Work Load", "Work Load");
}
