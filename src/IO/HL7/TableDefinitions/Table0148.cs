/*
 * Two coded entries, each with an English description and a German text, register themselves in a
 * static List, and GetTable0148 finds either one by code or description.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0148
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    public Table0148(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        if (!List.Contains(this)) List.Add(this);
    }
    /// <summary>
    /// Gets an instance from a specified name
    /// </summary>
    public static Table0148 GetTable0148(string matchname)
    {
        // Null or empty input returns null.
        if (string.IsNullOrEmpty(matchname)) return null;
        // Matching ignores case: "pc" and "percentage" both return PC.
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
    /// Declared before the entries so that their constructors find it already assigned.
    /// </summary>
    public static readonly List<Table0148> List = new List<Table0148>();

    /// <summary>
    /// ToString on this entry gives "AT", not the description or the German text.
    /// </summary>
    public static readonly Table0148 AT = new Table0148("AT","Currency amount" ,"Betrag (Tabelle 148 wird nicht verwendet)");
    public static readonly Table0148 PC = new Table0148("PC","Percentage" ,"Prozent");
}
