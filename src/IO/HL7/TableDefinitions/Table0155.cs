/*
 * Four coded entries, each with an English description and a German text, register themselves in a
 * shared static List as they are built. GetTable0155 looks one up by code or description, and
 * ToString yields the code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0155
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    public Table0155(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        if (!List.Contains(this)) List.Add(this);
    }
    /// <summary>
    /// Gets an instance from a specified name
    /// </summary>
    public static Table0155 GetTable0155(string matchname)
    {
        // Null or empty input returns null immediately.
        if (string.IsNullOrEmpty(matchname)) return null;
        // Both fields are compared ignoring case, so "never" and "ne" each return NE.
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
    /// Declared before the entries so that List exists when their constructors run.
    /// </summary>
    public static readonly List<Table0155> List = new List<Table0155>();

    public static readonly Table0155 AL = new Table0155("AL","Always" ,"immer");
    /// <summary>
    /// Descriptions must match in full, with no partial matching: "Error/reject conditions only"
    /// finds ER, while "Error" finds nothing.
    /// </summary>
    public static readonly Table0155 ER = new Table0155("ER","Error/reject conditions only" ,"Nur bei Auftreten von Fehlerbedingungen");
    public static readonly Table0155 NE = new Table0155("NE","Never" ,"niemals");
    public static readonly Table0155 SU = new Table0155("SU","Successful completion only" ,"Nur bei erfolgreichem Abschluß");
}
