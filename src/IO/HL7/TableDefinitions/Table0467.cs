using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

/// <summary>
/// Table 0467_Modifier edit code
/// </summary>
public class Table0467
{
    /// <summary>
    /// Auxiliary property for the enumeration
    /// </summary>
    public static readonly List<Table0467> List = new List<Table0467>();

#region Enumeration

    /// <summary>
    ///  Modifier does NOT exist
    /// </summary>
    public static readonly Table0467 MOE0 = new Table0467("0", "Modifier does NOT exist", "Modifier does NOT exist");

    /// <summary>
    ///  Modifier present, no errors
    /// </summary>
    public static readonly Table0467 MOE1 = new Table0467("1", "Modifier present, no errors", "Modifier present, no errors");

    /// <summary>
    ///  Modifier invalid
    /// </summary>
    public static readonly Table0467 MOE2 = new Table0467("2", "Modifier invalid", "Modifier invalid");

    /// <summary>
    ///  Modifier NOT approved for ASC/HOPD use
    /// </summary>
    public static readonly Table0467 MOE3 = new Table0467("3", "Modifier NOT approved for ASC/HOPD use", "Modifier NOT approved for ASC/HOPD use");

    /// <summary>
    ///  Modifier approved for ASC/HOPD use, inappropriate for code
    /// </summary>
    public static readonly Table0467 MOE4 = new Table0467("4", "Modifier approved for ASC/HOPD use, inappropriate for code", "Modifier approved for ASC/HOPD use, inappropriate for code");

    /// <summary>
    ///  Modifier edit code unknown
    /// </summary>
    public static readonly Table0467 MOEU = new Table0467("U", "Modifier edit code unknown", "Modifier edit code unknown");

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
    /// Constructor for <see cref="Table0467"/>
    /// </summary>
    /// <param name="value">Code for the enumeration</param>
    /// <param name="description">Description for the enumeration</param>
    /// <param name="germanInterpretation">German interpretation for the enumeration</param>
    public Table0467([DisallowNull] string value, string description, string germanInterpretation)
    {
        // The static List field must stay declared above the entries. Static initializers run in
        // source order, so if it came later it would still be null while MOE0 to MOEU are built,
        // and this constructor would throw.
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        // Table0467 does not override Equals, so Contains compares references. A fresh instance is
        // never already in the list, so every constructed entry is appended. A second entry with
        // code "1" would be added too, but lookups would only ever return the first one.
        if (!List.Contains(this)) { List.Add(this); }
    }

    /// <summary>
    /// GetTable0467 with a string parameter
    /// </summary>
    /// <param name="matchname">Code or description to look up</param>
    /// <returns>The matching entry, or null</returns>
    public static Table0467 GetTable0467(string matchname)
    {
        // A null or empty input returns null rather than matching anything.
        if (string.IsNullOrEmpty(matchname))
        {
            return null;
        }
        // This scans in declaration order and returns the first entry whose Value or Description
        // matches, ignoring case with ordinal rules. For example, "u" returns MOEU, and "modifier
        // invalid" returns MOE2. GermanInterpretation is never searched.
        return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
    }

    /// <summary>
    /// Prints the <see cref="Table0467"/> to a <see cref="string"/>
    /// </summary>
    /// <returns>Texbox string for the enum</returns>
    public override string ToString() => Value;

#endregion
}
