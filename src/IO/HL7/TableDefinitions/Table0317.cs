/*
 * Holds five marker codes, "9900" to "9904", as static instances that register themselves in List
 * when constructed. GetTable0317 resolves text to one of them by code or description, and List
 * must stay declared before the entries so it exists when their constructors run.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0317
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    public Table0317(string value, string description, string germanInterpretation)
    {
        this.Value = value;
        this.Description = description;
        this.GermanInterpretation = germanInterpretation;
        if (!List.Contains(this))
        {
            List.Add(this);
        }
    }

    public static Table0317 GetTable0317(string matchname)
    {
        if (string.IsNullOrEmpty(matchname))
        {
            return null;
        }

        // Matching is ordinal and ignores case, so "9902" and "sense MARKER" both return
        // SenseMarker. There is no prefix matching, so "99" returns null.
        return List
            .Where(item => item is not null)
            .Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase))
            .FirstOrDefault();
    }

    /// <summary>
    /// The code is a string, so this returns "9900" as text, not a number.
    /// </summary>
    public override string ToString() => this.Value;

    public static readonly List<Table0317> List = [];

    public static readonly Table0317 PaceSpike = new("9900", "Pace spike", "Pace spike");

    public static readonly Table0317 SASmarker = new("9901", "SAS marker", "SAS marker");

    public static readonly Table0317 SenseMarker = new("9902", "Sense marker", "Sense marker");

    public static readonly Table0317 BeatMarker = new("9903", "Beat marker", "Beat marker");

    public static readonly Table0317 Etc = new("9904", "etc.", "etc.");
}
