/*
 * Holds two level codes as static instances that add themselves to List when constructed, and
 * resolves text to them by code or description through GetTable0326.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0326
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    public Table0326(string value, string description, string germanInterpretation)
    {
        this.Value = value;
        this.Description = description;
        this.GermanInterpretation = germanInterpretation;
        if (!List.Contains(this))
        {
            List.Add(this);
        }
    }

    public static Table0326 GetTable0326(string matchname)
    {
        if (string.IsNullOrEmpty(matchname))
        {
            return null;
        }

        // "a" returns AccountLevel and "visit level" returns VisitLevel. The interpretation text
        // is never compared, so the German text of VisitLevel cannot be used to find it.
        return List
            .Where(item => item is not null)
            .Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase))
            .FirstOrDefault();
    }

    public override string ToString() => this.Value;

    public static readonly List<Table0326> List = [];

    public static readonly Table0326 AccountLevel = new("A", "Account level", "Account level");

    /// <summary>
    /// Only entry here whose interpretation text differs from both its code and its description;
    /// AccountLevel repeats its description.
    /// </summary>
    public static readonly Table0326 VisitLevel = new("V", "Visit level", "Aufnahme (ambulanter Besuch, stationäre Episode)");
}
