using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

/// <summary>
/// Table 0469_Packaging status category
/// </summary>
public class Table0469
{
    /// <summary>
    /// Auxiliary property for the enumeration
    /// </summary>
    public static readonly List<Table0469> List = new List<Table0469>();

#region Enumeration

    /// <summary>
    /// Not packaged
    /// </summary>
    public static readonly Table0469 PSC0 = new Table0469("0", "Not packaged", "Not packaged");

    /// <summary>
    /// Packaged service (status indicator N, or no HCPCS code and certain revenue codes)
    /// </summary>
    public static readonly Table0469 PSC1 = new Table0469("1", "Packaged service (status indicator N, or no HCPCS code and certain revenue codes)", "Packaged service (status indicator N, or no HCPCS code and certain revenue codes)");

    /// <summary>
    /// Packaged as part of partial hospitalization per diem or daily mental health service per diem
    /// </summary>
    public static readonly Table0469 PSC2 = new Table0469("2", "Packaged as part of partial hospitalization per diem or daily mental health service per diem", "Packaged as part of partial hospitalization per diem or daily mental health service per diem");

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
    /// Constructor for <see cref="Table0469"/>
    /// </summary>
    /// <param name="value">Code for the enumeration</param>
    /// <param name="description">Description for the enumeration</param>
    /// <param name="germanInterpretation">German interpretation for the enumeration</param>
    public Table0469([DisallowNull] string value, string description, string germanInterpretation)
    {
        // This relies on List being initialized before PSC0 to PSC2, because static field
        // initializers execute top to bottom.
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        // Identity-based Contains means each constructed instance is added, even when its code
        // repeats an existing one. The order of additions is the declaration order, and that order
        // decides which entry lookups find first.
        if (!List.Contains(this)) { List.Add(this); }
    }

    /// <summary>
    /// GetTable0469 with a string parameter
    /// </summary>
    /// <param name="matchname">Code or description to look up</param>
    /// <returns>The matching entry, or null</returns>
    public static Table0469 GetTable0469(string matchname)
    {
        // Empty and null input short-circuit to null.
        if (string.IsNullOrEmpty(matchname))
        {
            return null;
        }
        // Matching is case-insensitive and ordinal, against Value or Description only. "0" gives
        // PSC0 and "NOT PACKAGED" gives PSC0. German text is not consulted.
        return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
    }

    /// <summary>
    /// Prints the <see cref="Table0469"/> to a <see cref="string"/>
    /// </summary>
    /// <returns>Texbox string for the enum</returns>
    public override string ToString() => Value;

#endregion
}
