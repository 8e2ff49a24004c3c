using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

/// <summary>
/// Table 0474_Organization unit type
/// </summary>
public class Table0474
{
    /// <summary>
    /// Auxiliary property for the enumeration
    /// </summary>
    public static readonly List<Table0474> List = new List<Table0474>();

#region Enumeration

    /// <summary>
    /// Department
    /// </summary>
    public static readonly Table0474 D = new Table0474("D", "Department", "Department");

    /// <summary>
    /// Facility
    /// </summary>
    public static readonly Table0474 F = new Table0474("F", "Facility", "Facility");

    /// <summary>
    /// Subdepartment
    /// </summary>
    public static readonly Table0474 U = new Table0474("U", "Subdepartment", "Subdepartment");

    /// <summary>
    /// Subdivision
    /// </summary>
    public static readonly Table0474 S = new Table0474("S", "Subdivision", "Subdivision");

    /// <summary>
    /// Division
    /// </summary>
    public static readonly Table0474 V = new Table0474("V", "Division", "Division");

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
    /// Constructor for <see cref="Table0474"/>
    /// </summary>
    /// <param name="value">Code for the enumeration</param>
    /// <param name="description">Description for the enumeration</param>
    /// <param name="germanInterpretation">German interpretation for the enumeration</param>
    public Table0474([DisallowNull] string value, string description, string germanInterpretation)
    {
        // The entries rely on List having been initialized first, because static fields initialize
        // in source order.
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        // Reference equality means every new instance is added. Lookup order follows the order of
        // addition: D, F, U, S, V.
        if (!List.Contains(this)) { List.Add(this); }
    }

    /// <summary>
    /// GetTable0474 with a string parameter
    /// </summary>
    /// <param name="matchname">Code or description to look up</param>
    /// <returns>The matching entry, or null</returns>
    public static Table0474 GetTable0474(string matchname)
    {
        // Null or empty input returns null.
        if (string.IsNullOrEmpty(matchname))
        {
            return null;
        }
        // A single letter matches in either case, so "u" returns U (Subdepartment). A full
        // description such as "division" returns V. Only Value and Description are compared.
        return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
    }

    /// <summary>
    /// Prints the <see cref="Table0474"/> to a <see cref="string"/>
    /// </summary>
    /// <returns>Texbox string for the enum</returns>
    public override string ToString() => Value;

#endregion
}
