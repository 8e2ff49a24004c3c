/*
 * Six coded entries, each with an English description and a German text, register themselves in a
 * static List. GetTable0156 returns the first entry whose code or description equals the input,
 * ignoring case. ToString gives the code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0156
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    public Table0156(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        if (!List.Contains(this)) List.Add(this);
    }
    /// <summary>
    /// Gets an instance from a specified name
    /// </summary>
    public static Table0156 GetTable0156(string matchname)
    {
        // Null or empty input returns null.
        if (string.IsNullOrEmpty(matchname)) return null;
        // Whole-string comparison means a long description such as the one on COL must be passed
        // complete to match. The code "col" is the shorter route to the same entry.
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
    /// Kept above the entries because static fields initialize in textual order and each
    /// constructor appends here.
    /// </summary>
    public static readonly List<Table0156> List = new List<Table0156>();

    /// <summary>
    /// Codes range from three to five characters, and nothing checks their length.
    /// </summary>
    public static readonly Table0156 ANY = new Table0156("ANY","Any date/time within a range" ,"Alle Ereignisse");
    public static readonly Table0156 COL = new Table0156("COL","Collection date/time, equivalent to film or sample collection date/time" ,"Probenentnahme / Untersuchung");
    public static readonly Table0156 ORD = new Table0156("ORD","Order date/time" ,"Auftragseingabe");
    public static readonly Table0156 RCT = new Table0156("RCT","Specimen receipt date/time, receipt of specimen in filling ancillary (Lab)" ,"Probeneingang");
    public static readonly Table0156 REP = new Table0156("REP","Report date/time, report date/time at filing ancillary (i.e., Lab)" ,"REP");
    /// <summary>
    /// GetTable0156("sched") returns this entry, while "Schedule" alone matches nothing.
    /// </summary>
    public static readonly Table0156 SCHED = new Table0156("SCHED","Schedule date/time" ,"Terminvergabe");
}
