/*
 * Three coded entries with English descriptions and no German text register themselves in a static
 * List. GetTable0149 finds an entry by code or description, and ToString yields the code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0149
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    public Table0149(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        if (!List.Contains(this)) List.Add(this);
    }
    /// <summary>
    /// Gets an instance from a specified name
    /// </summary>
    public static Table0149 GetTable0149(string matchname)
    {
        // Null or empty input yields null without a search.
        if (string.IsNullOrEmpty(matchname)) return null;
        // "denied" returns DE through its description, and "ap" returns AP through its code.
        return List.Where(item => item != null)
            .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                           string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
            .FirstOrDefault();
    }

    public override string ToString()
    {
        return Value;
    }

    /// <summary>
    /// Has to be declared above the entries, which add to it while static fields initialize.
    /// </summary>
    public static readonly List<Table0149> List = new List<Table0149>();

    /// <summary>
    /// GermanInterpretation is null for all three entries. Lookup never reads it, but code that
    /// reads the field must handle null.
    /// </summary>
    public static readonly Table0149 AP = new Table0149("AP","Approved" , null);
    public static readonly Table0149 DE = new Table0149("DE","Denied" , null);
    public static readonly Table0149 PE = new Table0149("PE","Pending" , null);
}
