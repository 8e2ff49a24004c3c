using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

/// <summary>
/// Table 0472_Time selection criteria
/// </summary>
public class Table0472
{
    /// <summary>
    /// Auxiliary property for the enumeration
    /// </summary>
    public static readonly List<Table0472> List = new List<Table0472>();

#region Enumeration

    /// <summary>
    /// Synchronous
    /// </summary>
    public static readonly Table0472 Synchronous = new Table0472("S", "Synchronous", "Synchronous");

    /// <summary>
    /// Asynchronous
    /// </summary>
    public static readonly Table0472 Asynchronous = new Table0472("A", "Asynchronous", "Asynchronous");

    /// <summary>
    /// Actuation Time
    /// </summary>
    public static readonly Table0472 ActuationTime = new Table0472("C", "Actuation Time", "Actuation Time");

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
    /// Constructor for <see cref="Table0472"/>
    /// </summary>
    /// <param name="value">Code for the enumeration</param>
    /// <param name="description">Description for the enumeration</param>
    /// <param name="germanInterpretation">German interpretation for the enumeration</param>
    public Table0472([DisallowNull] string value, string description, string germanInterpretation)
    {
        // List must precede the three entries in the file, since their initializers run in order
        // and call List.Add through this constructor.
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        // Reference comparison means the guard never rejects a newly built object, so every
        // instance, including one repeating a code, is appended.
        if (!List.Contains(this)) { List.Add(this); }
    }

    /// <summary>
    /// GetTable0472 with a string parameter
    /// </summary>
    /// <param name="matchname">Code or description to look up</param>
    /// <returns>The matching entry, or null</returns>
    public static Table0472 GetTable0472(string matchname)
    {
        // Returns null for null or empty input.
        if (string.IsNullOrEmpty(matchname))
        {
            return null;
        }
        // The letter codes S, A and C match in either case. The descriptions also match whole, so
        // "actuation time" returns ActuationTime. The first entry in list order is returned.
        return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
    }

    /// <summary>
    /// Prints the <see cref="Table0472"/> to a <see cref="string"/>
    /// </summary>
    /// <returns>Texbox string for the enum</returns>
    public override string ToString() => Value;

#endregion
}
