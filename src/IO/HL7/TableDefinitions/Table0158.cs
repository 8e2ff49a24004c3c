/*
 * Four coded entries, each with an English description and a German text, register themselves in a
 * static List. GetTable0158 finds one by code or description, and ToString returns the code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0158
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    public Table0158(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        if (!List.Contains(this)) List.Add(this);
    }
    /// <summary>
    /// Gets an instance from a specified name
    /// </summary>
    public static Table0158 GetTable0158(string matchname)
    {
        // Null or empty input returns null.
        if (string.IsNullOrEmpty(matchname)) return null;
        // "1st" returns the entry held in the FST field, whose stored code is "1ST".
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
    /// Declared above the entries so that it is assigned when their constructors add to it.
    /// </summary>
    public static readonly List<Table0158> List = new List<Table0158>();

    /// <summary>
    /// A C# identifier cannot start with a digit, so the field is named FST while the code it holds
    /// is "1ST".
    /// </summary>
    public static readonly Table0158 FST = new Table0158("1ST","First value within range" ,"erster Wert");
    public static readonly Table0158 ALL = new Table0158("ALL","All values within the range" ,"alle Werte");
    public static readonly Table0158 LST = new Table0158("LST","Last value within the range" ,"letzter Wert");
    /// <summary>
    /// Matching REV by description needs the entire text, including the parenthesized part. Using
    /// "rev" is simpler.
    /// </summary>
    public static readonly Table0158 REV = new Table0158("REV","All values within the range returned in reverse chronological order (This is the default if not otherwise specified.)" ,"REV");
}
