using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

/// <summary>
/// Table 0482_Order type
/// </summary>
public class Table0482
{
    /// <summary>
    /// Auxiliary property for the enumeration
    /// </summary>
    public static readonly List<Table0482> List = new List<Table0482>();

#region Enumeration

    /// <summary>
    /// Inpatient Order
    /// </summary>
    public static readonly Table0482 I = new Table0482("I", "Inpatient Order", "Stationäre Auftrag");

    /// <summary>
    /// Outpatient Order
    /// </summary>
    public static readonly Table0482 O = new Table0482("O", "Outpatient Order", "Ambulante Auftrag");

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
    /// Constructor for <see cref="Table0482"/>
    /// </summary>
    /// <param name="value">Code for the enumeration</param>
    /// <param name="description">Description for the enumeration</param>
    /// <param name="germanInterpretation">German interpretation for the enumeration</param>
    public Table0482([DisallowNull] string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        // Every instance is appended, because Contains only finds the identical reference.
        if (!List.Contains(this)) { List.Add(this); }
    }

    /// <summary>
    /// GetTable0482 with a string parameter
    /// </summary>
    /// <param name="matchname">Code or description to look up</param>
    /// <returns>The matching entry, or null</returns>
    public static Table0482 GetTable0482(string matchname)
    {
        // Null or empty input returns null.
        if (string.IsNullOrEmpty(matchname))
        {
            return null;
        }
        // Only Value and Description are searched, ignoring case. "inpatient order" returns I, but
        // the German text "Ambulante Auftrag" returns null.
        return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
    }

    /// <summary>
    /// Prints the <see cref="Table0482"/> to a <see cref="string"/>
    /// </summary>
    /// <returns>Texbox string for the enum</returns>
    public override string ToString() => Value;

#endregion
}
