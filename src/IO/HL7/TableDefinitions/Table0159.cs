/*
 * Three single-letter coded entries, each with an English description and a German text, register
 * themselves in a static List. GetTable0159 finds an entry by code or description, and ToString
 * returns the letter.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0159
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    public Table0159(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        if (!List.Contains(this)) List.Add(this);
    }
    /// <summary>
    /// Gets an instance from a specified name
    /// </summary>
    public static Table0159 GetTable0159(string matchname)
    {
        // Null or empty input returns null before any search.
        if (string.IsNullOrEmpty(matchname)) return null;
        // "d" or "diet" returns D, while the German "Diät" returns null because that field is not
        // compared.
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
    /// Must precede the entries, which append to it while static fields initialize.
    /// </summary>
    public static readonly List<Table0159> List = new List<Table0159>();

    /// <summary>
    /// Codes here are single letters, so "DIET" matches D only through its description.
    /// </summary>
    public static readonly Table0159 D = new Table0159("D","Diet" ,"Diät");
    public static readonly Table0159 P = new Table0159("P","Preference" ,"bevorzugte Verpflegung");
    public static readonly Table0159 S = new Table0159("S","Supplement" ,"Zusatzverpflegung");
}
