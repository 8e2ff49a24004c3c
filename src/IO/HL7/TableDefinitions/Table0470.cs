using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

/// <summary>
/// Table 0470_Payment category
/// </summary>
public class Table0470
{
    /// <summary>
    /// Auxiliary property for the enumeration
    /// </summary>
    public static readonly List<Table0470> List = new List<Table0470>();

#region Enumeration

    /// <summary>
    /// Outpatient Prospective Payment System
    /// </summary>
    public static readonly Table0470 OPPS = new Table0470("OPPS", "Outpatient Prospective Payment System", "Outpatient Prospective Payment System");

    /// <summary>
    /// Packaged APC
    /// </summary>
    public static readonly Table0470 Pckg = new Table0470("Pckg", "Packaged APC", "Packaged APC");

    /// <summary>
    /// Clinical Laboratory APC
    /// </summary>
    public static readonly Table0470 Lab = new Table0470("Lab", "Clinical Laboratory APC", "Clinical Laboratory APC");

    /// <summary>
    /// Therapy APC
    /// </summary>
    public static readonly Table0470 Thrpy = new Table0470("Thrpy", "Therapy APC", "Therapy APC");

    /// <summary>
    /// Durable Medical Equipment
    /// </summary>
    public static readonly Table0470 DME = new Table0470("DME", "Durable Medical Equipment", "Durable Medical Equipment");

    /// <summary>
    /// Epotein
    /// </summary>
    public static readonly Table0470 EPO = new Table0470("EPO", "Epotein", "Epotein");

    /// <summary>
    /// Screening Mammography APC
    /// </summary>
    public static readonly Table0470 Mamm = new Table0470("Mamm", "Screening Mammography APC", "Screening Mammography APC");

    /// <summary>
    /// Partial Hospitalization APC
    /// </summary>
    public static readonly Table0470 PartH = new Table0470("PartH", "Partial Hospitalization APC", "Partial Hospitalization APC");

    /// <summary>
    /// Corneal Tissue APC
    /// </summary>
    public static readonly Table0470 Crnl = new Table0470("Crnl", "Corneal Tissue APC", "Corneal Tissue APC");

    /// <summary>
    /// This APC is not paid
    /// </summary>
    public static readonly Table0470 NoPay = new Table0470("NoPay", "This APC is not paid", "This APC is not paid");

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
    /// Constructor for <see cref="Table0470"/>
    /// </summary>
    /// <param name="value">Code for the enumeration</param>
    /// <param name="description">Description for the enumeration</param>
    /// <param name="germanInterpretation">German interpretation for the enumeration</param>
    public Table0470([DisallowNull] string value, string description, string germanInterpretation)
    {
        // The entries here are built during static initialization after List, in source order.
        // Declaring List below them would leave it null during construction.
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        // Contains only skips the same object reference, so new instances are always appended. A
        // later entry reusing a code such as "Lab" would be shadowed by the first one.
        if (!List.Contains(this)) { List.Add(this); }
    }

    /// <summary>
    /// GetTable0470 with a string parameter
    /// </summary>
    /// <param name="matchname">Code or description to look up</param>
    /// <returns>The matching entry, or null</returns>
    public static Table0470 GetTable0470(string matchname)
    {
        // Null or empty input returns null.
        if (string.IsNullOrEmpty(matchname))
        {
            return null;
        }
        // Codes here are mixed-case words, so case-insensitivity matters. "opps", "OPPS" and
        // "Opps" all return OPPS, and "nopay" returns NoPay. The first match in declaration order
        // wins, and Description is checked alongside Value.
        return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
    }

    /// <summary>
    /// Prints the <see cref="Table0470"/> to a <see cref="string"/>
    /// </summary>
    /// <returns>Texbox string for the enum</returns>
    public override string ToString() => Value;

#endregion
}
