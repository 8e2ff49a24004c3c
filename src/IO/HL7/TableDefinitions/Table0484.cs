using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

/// <summary>
/// Table 0484_Dispense type
/// </summary>
public class Table0484
{
    /// <summary>
    /// Auxiliary property for the enumeration
    /// </summary>
    public static readonly List<Table0484> List = new List<Table0484>();

#region Enumeration

    /// <summary>
    /// Trial Quantity Balance
    /// </summary>
    public static readonly Table0484 B = new Table0484("B", "Trial Quantity Balance", "Trial Quantity Balance");

    /// <summary>
    /// Compassionate Fill
    /// </summary>
    public static readonly Table0484 C = new Table0484("C", "Compassionate Fill", "Compassionate Fill");

    /// <summary>
    /// New/Renew - Full Fill
    /// </summary>
    public static readonly Table0484 N = new Table0484("N", "New/Renew - Full Fill", "New/Renew - Full Fill");

    /// <summary>
    /// New/Renew - Part Fill
    /// </summary>
    public static readonly Table0484 P = new Table0484("P", "New/Renew - Part Fill", "New/Renew - Part Fill");

    /// <summary>
    /// Refill - Part Fill
    /// </summary>
    public static readonly Table0484 Q = new Table0484("Q", "Refill - Part Fill", "Refill - Part Fill");

    /// <summary>
    /// Refill - Full Fill
    /// </summary>
    public static readonly Table0484 R = new Table0484("R", "Refill - Full Fill", "Refill - Full Fill");

    /// <summary>
    /// Manufacturer Sample
    /// </summary>
    public static readonly Table0484 S = new Table0484("S", "Manufacturer Sample", "Manufacturer Sample");

    /// <summary>
    /// Trial Quantity
    /// </summary>
    public static readonly Table0484 T = new Table0484("T", "Trial Quantity", "Trial Quantity");

    /// <summary>
    /// Non-Prescription Fill
    /// </summary>
    public static readonly Table0484 Z = new Table0484("Z", "Non-Prescription Fill", "Non-Prescription Fill");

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
    /// Constructor for <see cref="Table0484"/>
    /// </summary>
    /// <param name="value">Code for the enumeration</param>
    /// <param name="description">Description for the enumeration</param>
    /// <param name="germanInterpretation">German interpretation for the enumeration</param>
    public Table0484([DisallowNull] string value, string description, string germanInterpretation)
    {
        // Entries B to Z rely on List being initialized first, in source order.
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        // Contains compares identity, so every instance is added, and a duplicate code would be
        // shadowed by the earlier entry.
        if (!List.Contains(this)) { List.Add(this); }
    }

    /// <summary>
    /// GetTable0484 with a string parameter
    /// </summary>
    /// <param name="matchname">Code or description to look up</param>
    /// <returns>The matching entry, or null</returns>
    public static Table0484 GetTable0484(string matchname)
    {
        // Null or empty input returns null.
        if (string.IsNullOrEmpty(matchname))
        {
            return null;
        }
        // Each description is unique, so "refill - part fill" returns only Q, and "z" returns Z.
        // Matching is ordinal and ignores case, and it checks Value first, then Description, for
        // each entry in order.
        return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
    }

    /// <summary>
    /// Prints the <see cref="Table0484"/> to a <see cref="string"/>
    /// </summary>
    /// <returns>Texbox string for the enum</returns>
    public override string ToString() => Value;

#endregion
}
