/*
 * Defines two action codes as static instances registered in List on construction, with
 * GetTable0332 resolving text to them.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0332
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    public Table0332(string value, string description, string germanInterpretation)
    {
        this.Value = value;
        this.Description = description;
        this.GermanInterpretation = germanInterpretation;
        if (!List.Contains(this))
        {
            List.Add(this);
        }
    }

    public static Table0332 GetTable0332(string matchname)
    {
        if (string.IsNullOrEmpty(matchname))
        {
            return null;
        }

        // "i" or "initiate" returns Initiate, and "accept" returns Accept. Whitespace is not
        // trimmed, so " A" returns null.
        return List
            .Where(item => item is not null)
            .Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase))
            .FirstOrDefault();
    }

    public override string ToString() => this.Value;

    public static readonly List<Table0332> List = [];

    public static readonly Table0332 Initiate = new("I", "Initiate", "Initiate");

    public static readonly Table0332 Accept = new("A", "Accept", "Accept");
}
