/*
 * Three coded entries, each with an English description, add themselves to a shared static List as
 * they are built, and GetTable0142 finds one by code or by description.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0142
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    public Table0142(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        if (!List.Contains(this)) List.Add(this);
    }
    /// <summary>
    /// Gets an instance from a specified name
    /// </summary>
    public static Table0142 GetTable0142(string matchname)
    {
        // Null, empty or unmatched input yields null.
        if (string.IsNullOrEmpty(matchname)) return null;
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
    /// Must stay above the entries, because static fields initialize from top to bottom and each
    /// constructor adds to this list.
    /// </summary>
    public static readonly List<Table0142> List = new List<Table0142>();

    /// <summary>
    /// GermanInterpretation only repeats the code here and is never searched, while
    /// GetTable0142("retired") returns RET through its description.
    /// </summary>
    public static readonly Table0142 ACT = new Table0142("ACT","Active duty" ,"ACT");
    public static readonly Table0142 DEC = new Table0142("DEC","Deceased" ,"DEC");
    public static readonly Table0142 RET = new Table0142("RET","Retired" ,"RET");
}
