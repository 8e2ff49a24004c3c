/*
 * Five coded entries, each with an English description and a German text, register themselves in a
 * shared static List. GetTable0160 matches input against code or description, and ToString yields
 * the code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0160
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    public Table0160(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        if (!List.Contains(this)) List.Add(this);
    }
    /// <summary>
    /// Gets an instance from a specified name
    /// </summary>
    public static Table0160 GetTable0160(string matchname)
    {
        // Null or empty input returns null.
        if (string.IsNullOrEmpty(matchname)) return null;
        // "no tray" returns NO through its description, and "no" returns it through its code.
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
    /// Kept above the entries so that it exists when their constructors add to it.
    /// </summary>
    public static readonly List<Table0160> List = new List<Table0160>();

    /// <summary>
    /// List order follows declaration order, and the first match found wins.
    /// </summary>
    public static readonly Table0160 EARLY = new Table0160("EARLY","Early tray" ,"früh servieren");
    public static readonly Table0160 GUEST = new Table0160("GUEST","Guest tray" ,"Gästeessen");
    public static readonly Table0160 LATE = new Table0160("LATE","Late tray" ,"spät servieren");
    public static readonly Table0160 MSG = new Table0160("MSG","Tray message only" ,"Ergänzende Hinweise");
    public static readonly Table0160 NO = new Table0160("NO","No tray" ,"kein Essen");
}
