using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

/// <summary>
/// Table 0473_Formulary status
/// </summary>
public class Table0473
{
    /// <summary>
    /// Auxiliary property for the enumeration
    /// </summary>
    public static readonly List<Table0473> List = new List<Table0473>();

#region Enumeration

    /// <summary>
    /// This observation/service is on the formulary, and has guidelines
    /// </summary>
    public static readonly Table0473 G = new Table0473("G", "This observation/service is on the formulary, and has guidelines", "This observation/service is on the formulary, and has guidelines");

    /// <summary>
    /// This observation/service is not on the formulary
    /// </summary>
    public static readonly Table0473 N = new Table0473("N", "This observation/service is not on the formulary", "This observation/service is not on the formulary");

    /// <summary>
    /// This observation/service is on the formulary, but is restricted
    /// </summary>
    public static readonly Table0473 R = new Table0473("R", "This observation/service is on the formulary, but is restricted", "This observation/service is on the formulary, but is restricted");

    /// <summary>
    /// This observation/service is on the formulary
    /// </summary>
    public static readonly Table0473 Y = new Table0473("Y", "This observation/service is on the formulary", "This observation/service is on the formulary");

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
    /// Constructor for <see cref="Table0473"/>
    /// </summary>
    /// <param name="value">Code for the enumeration</param>
    /// <param name="description">Description for the enumeration</param>
    /// <param name="germanInterpretation">German interpretation for the enumeration</param>
    public Table0473([DisallowNull] string value, string description, string germanInterpretation)
    {
        // The entries are created during static initialization after List, which is why List is
        // declared first.
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        // Contains uses reference identity, so each instance is appended once. An entry with the
        // same code as an earlier one would be unreachable by lookup.
        if (!List.Contains(this)) { List.Add(this); }
    }

    /// <summary>
    /// GetTable0473 with a string parameter
    /// </summary>
    /// <param name="matchname">Code or description to look up</param>
    /// <returns>The matching entry, or null</returns>
    public static Table0473 GetTable0473(string matchname)
    {
        // A null or empty string returns null.
        if (string.IsNullOrEmpty(matchname))
        {
            return null;
        }
        // Matching ignores case using ordinal comparison. "g" returns G, and "this
        // observation/service is on the formulary" returns Y only. Whole-string equality is
        // required, so the longer G and R descriptions do not match Y's text.
        return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
    }

    /// <summary>
    /// Prints the <see cref="Table0473"/> to a <see cref="string"/>
    /// </summary>
    /// <returns>Texbox string for the enum</returns>
    public override string ToString() => Value;

#endregion
}
