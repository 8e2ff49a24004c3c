using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

/// <summary>
/// Table 0477_Controlled substance schedule
/// </summary>
public class Table0477
{
    /// <summary>
    /// Auxiliary property for the enumeration
    /// </summary>
    public static readonly List<Table0477> List = new List<Table0477>();

#region Enumeration

    /// <summary>
    /// Schedule I
    /// </summary>
    public static readonly Table0477 I = new Table0477("I", "Schedule I", "Schedule I");

    /// <summary>
    /// Schedule II
    /// </summary>
    public static readonly Table0477 II = new Table0477("II", "Schedule II", "Schedule II");

    /// <summary>
    /// Schedule III
    /// </summary>
    public static readonly Table0477 III = new Table0477("III", "Schedule III", "Schedule III");

    /// <summary>
    /// Schedule IV
    /// </summary>
    public static readonly Table0477 IV = new Table0477("IV", "Schedule IV", "Schedule IV");

    /// <summary>
    /// Schedule V
    /// </summary>
    public static readonly Table0477 V = new Table0477("V", "Schedule V", "Schedule V");

    /// <summary>
    /// Schedule VI
    /// </summary>
    public static readonly Table0477 VI = new Table0477("VI", "Schedule VI", "Schedule VI");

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
    /// Constructor for <see cref="Table0477"/>
    /// </summary>
    /// <param name="value">Code for the enumeration</param>
    /// <param name="description">Description for the enumeration</param>
    /// <param name="germanInterpretation">German interpretation for the enumeration</param>
    public Table0477([DisallowNull] string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        // Identity-based Contains lets every new instance in. The first entry with a given code is
        // the one lookups return.
        if (!List.Contains(this)) { List.Add(this); }
    }

    /// <summary>
    /// GetTable0477 with a string parameter
    /// </summary>
    /// <param name="matchname">Code or description to look up</param>
    /// <returns>The matching entry, or null</returns>
    public static Table0477 GetTable0477(string matchname)
    {
        // Null or empty input returns null.
        if (string.IsNullOrEmpty(matchname))
        {
            return null;
        }
        // Whole-string matching means "I" returns only I, never II or III. Case is ignored, so
        // "iv" returns IV and "schedule vi" returns VI. Value and Description are both checked, in
        // declaration order.
        return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
    }

    /// <summary>
    /// Prints the <see cref="Table0477"/> to a <see cref="string"/>
    /// </summary>
    /// <returns>Texbox string for the enum</returns>
    public override string ToString() => Value;

#endregion
}
