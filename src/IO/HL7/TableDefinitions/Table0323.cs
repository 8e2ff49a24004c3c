/*
 * Keeps four record-action codes as static instances that join List when constructed. GetTable0323
 * finds an entry by its one-letter code or its description. Here the interpretation text repeats
 * the description rather than the code.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0323
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    public Table0323(string value, string description, string germanInterpretation)
    {
        this.Value = value;
        this.Description = description;
        this.GermanInterpretation = germanInterpretation;
        if (!List.Contains(this))
        {
            List.Add(this);
        }
    }

    public static Table0323 GetTable0323(string matchname)
    {
        if (string.IsNullOrEmpty(matchname))
        {
            return null;
        }

        // Case is ignored, so "d" returns Delete and "NO CHANGE" returns NoChange. A string that
        // matches neither column returns null.
        return List
            .Where(item => item is not null)
            .Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase))
            .FirstOrDefault();
    }

    public override string ToString() => this.Value;

    public static readonly List<Table0323> List = [];

    /// <summary>
    /// The static field Add does not clash with List.Add in the constructor, because that call goes
    /// through the List&lt;Table0323&gt; instance.
    /// </summary>
    public static readonly Table0323 Add = new("A", "Add/Insert", "Add/Insert");

    public static readonly Table0323 Delete = new("D", "Delete", "Delete");

    public static readonly Table0323 Update = new("U", "Update", "Update");

    public static readonly Table0323 NoChange = new("X", "No change", "No change");
}
