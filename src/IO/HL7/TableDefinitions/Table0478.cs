using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

/// <summary>
/// Table 0478_Formulary status alt
/// </summary>
public class Table0478
{
    /// <summary>
    /// Auxiliary property for the enumeration
    /// </summary>
    public static readonly List<Table0478> List = new List<Table0478>();

#region Enumeration

    /// <summary>
    /// Pharmaceutical substance is in the formulary
    /// </summary>
    public static readonly Table0478 Y = new Table0478("Y", "Pharmaceutical substance is in the formulary", "Pharmaceutical substance is in the formulary");

    /// <summary>
    /// Pharmaceutical substance is NOT in the formulary
    /// </summary>
    public static readonly Table0478 N = new Table0478("N", "Pharmaceutical substance is NOT in the formulary", "Pharmaceutical substance is NOT in the formulary");

    /// <summary>
    /// Pharmaceutical substance is in the formulary, but restrictions apply
    /// </summary>
    public static readonly Table0478 R = new Table0478("R", "Pharmaceutical substance is in the formulary, but restrictions apply", "Pharmaceutical substance is in the formulary, but restrictions apply");

    /// <summary>
    /// Pharmaceutical substance is in the formulary, but guidelines apply
    /// </summary>
    public static readonly Table0478 G = new Table0478("G", "Pharmaceutical substance is in the formulary, but guidelines apply", "Pharmaceutical substance is in the formulary, but guidelines apply");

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
    /// Constructor for <see cref="Table0478"/>
    /// </summary>
    /// <param name="value">Code for the enumeration</param>
    /// <param name="description">Description for the enumeration</param>
    /// <param name="germanInterpretation">German interpretation for the enumeration</param>
    public Table0478([DisallowNull] string value, string description, string germanInterpretation)
    {
        // List must be declared before Y, N, R and G, because their static initializers call this
        // constructor in source order.
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        // No Equals override is shown, so Contains checks identity, and every constructed instance
        // is appended, whatever its code.
        if (!List.Contains(this)) { List.Add(this); }
    }

    /// <summary>
    /// GetTable0478 with a string parameter
    /// </summary>
    /// <param name="matchname">Code or description to look up</param>
    /// <returns>The matching entry, or null</returns>
    public static Table0478 GetTable0478(string matchname)
    {
        // Null or empty input returns null rather than the first entry.
        if (string.IsNullOrEmpty(matchname))
        {
            return null;
        }
        // The first case-insensitive ordinal match on Value or Description is returned. "r" gives
        // R. The descriptions differ, so a full phrase selects exactly one entry, while a
        // substring returns null.
        return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
    }

    /// <summary>
    /// Prints the <see cref="Table0478"/> to a <see cref="string"/>
    /// </summary>
    /// <returns>Texbox string for the enum</returns>
    public override string ToString() => Value;

#endregion
}
