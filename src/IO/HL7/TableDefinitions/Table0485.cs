using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

/// <summary>
/// Table 0485_Extended priority codes
/// </summary>
public class Table0485
{
    /// <summary>
    /// Auxiliary property for the enumeration
    /// </summary>
    public static readonly List<Table0485> List = new List<Table0485>();

#region Enumeration

    /// <summary>
    /// ASAP Order
    /// </summary>
    public static readonly Table0485 A = new Table0485("A", "ASAP Order", "A");

    /// <summary>
    /// Callback
    /// </summary>
    public static readonly Table0485 C = new Table0485("C", "Callback", "C");

    /// <summary>
    /// Preop
    /// </summary>
    public static readonly Table0485 P = new Table0485("P", " \tPreop", "P");

    /// <summary>
    /// As needed
    /// </summary>
    public static readonly Table0485 PRN = new Table0485("PRN", "As needed", "PRN");

    /// <summary>
    /// Routine
    /// </summary>
    public static readonly Table0485 R = new Table0485("R", "Routine", "R");

    /// <summary>
    /// Stat
    /// </summary>
    public static readonly Table0485 S = new Table0485("S", "Stat", "S");

    /// <summary>
    /// Timing critical
    /// </summary>
    public static readonly Table0485 T = new Table0485("T", "Timing critical", "T");

    /// <summary>
    /// TD
    /// </summary>
    public static readonly Table0485 TD = new Table0485("TD", "TD", "TD");

    /// <summary>
    /// TH
    /// </summary>
    public static readonly Table0485 TH = new Table0485("TH", "TH", "TH");

    /// <summary>
    /// TL
    /// </summary>
    public static readonly Table0485 TL = new Table0485("TL", "TL", "TL");

    /// <summary>
    /// TM
    /// </summary>
    public static readonly Table0485 TM = new Table0485("TM", "TM", "TM");

    /// <summary>
    /// TS
    /// </summary>
    public static readonly Table0485 TS = new Table0485("TS", "TS", "TS");

    /// <summary>
    /// TW
    /// </summary>
    public static readonly Table0485 TW = new Table0485("TW", "TW", "TW");

#endregion

#region Conversion

    /// <summary>
    /// Auxiliary property for the enumeration
    /// </summary>
    public readonly string Value;

    /// <summary>
    /// Auxiliary property for the enumeration
    /// </summary>
    public readonly string Description;

    /// <summary>
    /// Auxiliary property for the enumeration
    /// </summary>
    public readonly string GermanInterpretation;

    /// <summary>
    /// Constructor for <see cref="Table0485"/>
    /// </summary>
    /// <param name="value">Code for the enumeration</param>
    /// <param name="description">Description for the enumeration</param>
    /// <param name="germanInterpretation">German interpretation for the enumeration</param>
    public Table0485([DisallowNull] string value, string description, string germanInterpretation)
    {
        // List is declared first because the thirteen entries are created during static
        // initialization and each one calls List.Add here.
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        // Identity comparison means each constructed instance is appended. The lookup order is the
        // declaration order, A through TW.
        if (!List.Contains(this)) { List.Add(this); }
    }

    /// <summary>
    /// GetTable0485 with a string parameter
    /// </summary>
    /// <param name="matchname">Code or description to look up</param>
    /// <returns>The matching entry, or null</returns>
    public static Table0485 GetTable0485(string matchname)
    {
        // Null or empty input returns null.
        if (string.IsNullOrEmpty(matchname))
        {
            return null;
        }
        // Whole-string matching keeps "T" from matching TD or TH. "prn" returns PRN, and "as
        // needed" also returns PRN. For TD to TW, the Description equals the code, so either field
        // finds the same entry.
        return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
    }

    /// <summary>
    /// Prints the <see cref="Table0485"/> to a <see cref="string"/>
    /// </summary>
    /// <returns>Texbox string for the enum</returns>
    public override string ToString() => Value;

#endregion
}
