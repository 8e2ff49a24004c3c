/*
 * Six coded entries, each with an English description and a German text, add themselves to a
 * static List as they are built. GetTable0157 finds an entry by code or description, and ToString
 * yields the code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0157
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    public Table0157(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        if (!List.Contains(this)) List.Add(this);
    }
    /// <summary>
    /// Gets an instance from a specified name
    /// </summary>
    public static Table0157 GetTable0157(string matchname)
    {
        // Null or empty input, and unmatched input, both return null.
        if (string.IsNullOrEmpty(matchname)) return null;
        // "cfn" returns CFN through its code, and "preliminary" returns PRE through its
        // description.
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
    /// Must be declared before the entries, which add to it during static initialization.
    /// </summary>
    public static readonly List<Table0157> List = new List<Table0157>();

    /// <summary>
    /// Entries are searched in the order declared here.
    /// </summary>
    public static readonly Table0157 ANY = new Table0157("ANY","Any status" ,"Beliebiger Status");
    public static readonly Table0157 CFN = new Table0157("CFN","Current final value, whether final or corrected" ,"Aktuelles Endergebnis");
    public static readonly Table0157 COR = new Table0157("COR","Corrected only (no final with corrections)" ,"Ursprüngliche Ergebnisse, die später korrigiert wurden");
    public static readonly Table0157 FIN = new Table0157("FIN","Final only (no corrections)" ,"Probeneingang");
    public static readonly Table0157 PRE = new Table0157("PRE","Preliminary" ,"Vorläufig");
    /// <summary>
    /// This REP is separate from Table0156.REP because each class keeps its own List, so a lookup
    /// never crosses tables.
    /// </summary>
    public static readonly Table0157 REP = new Table0157("REP","Report completion date/time" ,"Bericht abgeschlossen");
}
