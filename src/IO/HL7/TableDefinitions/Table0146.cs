/*
 * Five coded entries, each with an English description and a German text, register themselves in a
 * shared static List. GetTable0146 finds an entry by code or description, and ToString yields the
 * code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0146
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    public Table0146(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        if (!List.Contains(this)) List.Add(this);
    }
    /// <summary>
    /// Gets an instance from a specified name
    /// </summary>
    public static Table0146 GetTable0146(string matchname)
    {
        // Null or empty input returns null immediately.
        if (string.IsNullOrEmpty(matchname)) return null;
        // Case is ignored but German text is not searched: "rate" returns RT, while "Tagessatz"
        // returns null.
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
    /// Kept above the entries because static fields initialize in order and each constructor
    /// appends here.
    /// </summary>
    public static readonly List<Table0146> List = new List<Table0146>();

    /// <summary>
    /// The order of declaration is the order in List, which decides the result if two entries ever
    /// match the same input.
    /// </summary>
    public static readonly Table0146 DF = new Table0146("DF","Differential" ,"Differenzbetrag");
    public static readonly Table0146 LM = new Table0146("LM","Limit" ,"Höchstbetrag");
    public static readonly Table0146 PC = new Table0146("PC","Percentage" ,"Prozentsatz");
    public static readonly Table0146 RT = new Table0146("RT","Rate" ,"Tagessatz");
    public static readonly Table0146 UL = new Table0146("UL","Unlimited" ,"unbegrenzt");
}
