/*
 * Each entry holds a code, a description and a German text, and registers itself in a shared
 * static list when built, so the lookup method can find it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0398
{

    /// <summary>
    /// Declared before the entries so the list exists when their initializers run in textual order
    /// and add themselves.
    /// </summary>
    public static readonly List<Table0398> List = [];

    public readonly string? Value;
    public readonly string? Description;
    public readonly string? GermanInterpretation;

    /// <summary>
    /// Value = "F"; Description = "Fragmentation"; GermanInterpretation = "F"; 
    /// </summary>
    public static readonly Table0398 F = new("F", "Fragmentation", "F");
    /// <summary>
    /// Value = "I"; Description = "Interactive Continuation"; GermanInterpretation = "I"; 
    /// </summary>
    public static readonly Table0398 I = new("I", "Interactive Continuation", "I");
    public Table0398(string? value, string? description, string? germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        // Contains compares by reference here, so every new instance is added, including ones
        // built at runtime.
        if (!List.Contains(this))
        {
            List.Add(this);
        }
    }
    /// <summary>
    /// Matches Value or Description ignoring case and returns the first hit in list order, e.g.
    /// "fragmentation" gives F; null or empty input gives null.
    /// </summary>
    public static Table0398? GetTable0398(string matchname)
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

    /// <summary>
    /// Returns the code itself, e.g. "I".
    /// </summary>
    public override string? ToString()
    {
        return Value;
    }
}
