/*
 * Four coded entries, each with an English description, register themselves in a static List as
 * they are built. GetTable0150 matches input against code or description, and ToString returns the
 * code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0150
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    public Table0150(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        if (!List.Contains(this)) List.Add(this);
    }
    /// <summary>
    /// Gets an instance from a specified name
    /// </summary>
    public static Table0150 GetTable0150(string matchname)
    {
        // Null or empty input returns null.
        if (string.IsNullOrEmpty(matchname)) return null;
        // "urgent" returns UR through its description, and "er" returns ER through its code,
        // ignoring case.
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
    /// Must stay above the entries, since each constructor adds to it during static initialization.
    /// </summary>
    public static readonly List<Table0150> List = new List<Table0150>();

    /// <summary>
    /// GermanInterpretation repeats the code for all four entries and is not used by lookup.
    /// </summary>
    public static readonly Table0150 ER = new Table0150("ER","Emergency" ,"ER");
    public static readonly Table0150 IPE = new Table0150("IPE","Inpatient elective" ,"IPE");
    public static readonly Table0150 OPE = new Table0150("OPE","Outpatient elective" ,"OPE");
    public static readonly Table0150 UR = new Table0150("UR","Urgent" ,"UR");
}
