/*
 * Three single-letter coded entries, each with an English description and a German text, register
 * themselves in a static List. GetTable0161 returns the first entry whose code or description
 * equals the input, ignoring case. ToString yields the letter.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0161
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    public Table0161(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        if (!List.Contains(this)) List.Add(this);
    }
    /// <summary>
    /// Gets an instance from a specified name
    /// </summary>
    public static Table0161 GetTable0161(string matchname)
    {
        // Null or empty input returns null, not the N entry.
        if (string.IsNullOrEmpty(matchname)) return null;
        // "g" finds G, but "Allow generic substitutions" without the trailing period finds
        // nothing, because descriptions must match exactly apart from case.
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
    /// Declared before the entries, which add themselves to it during static initialization.
    /// </summary>
    public static readonly List<Table0161> List = new List<Table0161>();

    public static readonly Table0161 G = new Table0161("G","Allow generic substitutions." ,"Generische Substitution erlaubt");
    /// <summary>
    /// The description speaks of a null default, but GetTable0161(null) returns null rather than N.
    /// A caller that wants N for missing input has to map it.
    /// </summary>
    public static readonly Table0161 N = new Table0161("N","Substitutions are NOT authorized. (This is the default - null.)" ,"Substitution nicht erlaubt");
    public static readonly Table0161 T = new Table0161("T","Allow therapeutic substitutions" ,"Therapieorientierte Substitution erlaubt");
}
