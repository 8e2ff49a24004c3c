/*
 * Six coded entries, each with an English description and a German text, register themselves in
 * the static List and are found through GetTable0145 by code or description. ToString gives the
 * code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0145
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    public Table0145(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        if (!List.Contains(this)) List.Add(this);
    }
    /// <summary>
    /// Gets an instance from a specified name
    /// </summary>
    public static Table0145 GetTable0145(string matchname)
    {
        // Null or empty input, and input that matches nothing, both give null.
        if (string.IsNullOrEmpty(matchname)) return null;
        // Matching is on whole strings, ignoring case: "2icu" finds SecondICU, while "ICU" finds
        // only ICU, because a code must equal the input and not merely contain it.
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
    /// Must precede the entries, because they add to it during static initialization.
    /// </summary>
    public static readonly List<Table0145> List = new List<Table0145>();

    /// <summary>
    /// The three "Second" entries share the German text "nicht verwendet". Lookup never reads that
    /// field, so the shared text causes no ambiguity there.
    /// </summary>
    public static readonly Table0145 SecondICU = new Table0145("2ICU","Second intensive care unit" ,"nicht verwendet");
    public static readonly Table0145 SecondPRI = new Table0145("2PRI","Second private room" ,"nicht verwendet");
    public static readonly Table0145 SecondSPR = new Table0145("2SPR","Second semi-private room" ,"nicht verwendet");
    public static readonly Table0145 ICU = new Table0145("ICU","Intensive care unit" ,"Intensivstation");
    public static readonly Table0145 PRI = new Table0145("PRI","Private room" ,"Einbettzimmer");
    public static readonly Table0145 SPR = new Table0145("SPR","Semi-private room" ,"Zweibettzimmer");
}
