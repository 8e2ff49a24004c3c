using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

/// <summary>
/// Table 0480_Pharmacy order types
/// </summary>
public class Table0480
{
    /// <summary>
    /// Auxiliary property for the enumeration
    /// </summary>
    public static readonly List<Table0480> List = new List<Table0480>();

#region Enumeration

    /// <summary>
    /// Medication
    /// </summary>
    public static readonly Table0480 M = new Table0480("M", "Medication", "Medication");

    /// <summary>
    /// IV Large Volume Solutions
    /// </summary>
    public static readonly Table0480 S = new Table0480("S", "IV Large Volume Solutions", "IV Large Volume Solutions");

    /// <summary>
    /// Other solution as medication orders
    /// </summary>
    public static readonly Table0480 O = new Table0480("O", "Other solution as medication orders", "Other solution as medication orders");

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
    /// Constructor for <see cref="Table0480"/>
    /// </summary>
    /// <param name="value">Code for the enumeration</param>
    /// <param name="description">Description for the enumeration</param>
    /// <param name="germanInterpretation">German interpretation for the enumeration</param>
    public Table0480([DisallowNull] string value, string description, string germanInterpretation)
    {
        // These entries are built after List is initialized, since static fields run top to
        // bottom.
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        // Contains compares references, so each new instance is added. A repeated code is stored
        // but shadowed by the earlier entry.
        if (!List.Contains(this)) { List.Add(this); }
    }

    /// <summary>
    /// GetTable0480 with a string parameter
    /// </summary>
    /// <param name="matchname">Code or description to look up</param>
    /// <returns>The matching entry, or null</returns>
    public static Table0480 GetTable0480(string matchname)
    {
        // Null or empty input returns null.
        if (string.IsNullOrEmpty(matchname))
        {
            return null;
        }
        // "m" returns M, and "iv large volume solutions" returns S. Only whole Value or
        // Description strings match, ignoring case.
        return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
    }

    /// <summary>
    /// Prints the <see cref="Table0480"/> to a <see cref="string"/>
    /// </summary>
    /// <returns>Texbox string for the enum</returns>
    public override string ToString() => Value;

#endregion
}
