using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

/// <summary>
/// A fixed table of sort orders. Entries and any caller-built instances share one List, searched by
/// code or description.
/// </summary>
public class Table0397
{

    /// <summary>
    /// This must stay above the entries, because static initialisers run in order and the
    /// constructor adds to it.
    /// </summary>
    public static readonly List<Table0397> List = [];

    public readonly string? Value;
    public readonly string? Description;
    public readonly string? GermanInterpretation;

    /// <summary>
    /// Value = "A"; Description = "Ascending"; GermanInterpretation = "Ascending"; 
    /// </summary>
    public static readonly Table0397 A = new("A", "Ascending", "Ascending");
    /// <summary>
    /// Value = "AN"; Description = "Ascending, case insensitive"; GermanInterpretation = "Ascending, case insensitive"; 
    /// </summary>
    public static readonly Table0397 AN = new("AN", "Ascending, case insensitive", "Ascending, case insensitive");
    /// <summary>
    /// Value = "D"; Description = "Descending"; GermanInterpretation = "Descending"; 
    /// </summary>
    public static readonly Table0397 D = new("D", "Descending", "Descending");
    /// <summary>
    /// Value = "DN"; Description = "Descending, case insensitive"; GermanInterpretation = "Descending, case insensitive"; 
    /// </summary>
    public static readonly Table0397 DN = new("DN", "Descending, case insensitive", "Descending, case insensitive");
    /// <summary>
    /// Value = "N"; Description = "None"; GermanInterpretation = "None"; 
    /// </summary>
    public static readonly Table0397 N = new("N", "None", "None");
    public Table0397(string? value, string? description, string? germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        // The check compares references only, so it never blocks a new instance. Equal codes can
        // appear twice.
        if (!List.Contains(this))
        {
            List.Add(this);
        }
    }
    /// <summary>
    /// The description matches too, ignoring case. For example, "ascending" returns A, and
    /// "descending, case insensitive" returns DN. Null or empty input gives null.
    /// </summary>
    public static Table0397? GetTable0397(string matchname)
    {
        if (string.IsNullOrEmpty(matchname))
        {
            return null;
        }
        return List
            .Where(item => item is not null)
            .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                           string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
            .FirstOrDefault();
    }

    public override string? ToString()
    {
        return Value;
    }
}
