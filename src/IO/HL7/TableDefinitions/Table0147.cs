/*
 * Five coded entries, each with an English description and a German text, add themselves to a
 * static List as they are built. GetTable0147 matches input against code or description, and
 * ToString returns the code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0147
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    public Table0147(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        if (!List.Contains(this)) List.Add(this);
    }
    /// <summary>
    /// Gets an instance from a specified name
    /// </summary>
    public static Table0147 GetTable0147(string matchname)
    {
        // Null or empty input gives null, as does input that matches no entry.
        if (string.IsNullOrEmpty(matchname)) return null;
        // "Third major medical" returns ThirdMMD, and "3mmd" returns the same entry through its
        // code.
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
    /// Must be initialized before the entries, since their constructors add to it.
    /// </summary>
    public static readonly List<Table0147> List = new List<Table0147>();

    /// <summary>
    /// 2MMD and 3MMD share one German text, so that text alone cannot tell them apart. Lookups stay
    /// distinct because only code and description are compared.
    /// </summary>
    public static readonly Table0147 SecondANC = new Table0147("2ANC","Second ancillary" ,"weitere Zusatzversicherung");
    public static readonly Table0147 SecondMMD = new Table0147("2MMD","Second major medical" ,"weitere Hauptversicherung");
    public static readonly Table0147 ThirdMMD = new Table0147("3MMD","Third major medical" ,"weitere Hauptversicherung");
    public static readonly Table0147 ANC = new Table0147("ANC","Ancillary" ,"Zusatzversicherung");
    public static readonly Table0147 MMD = new Table0147("MMD","Major medical" ,"Hauptversicherung");
}
