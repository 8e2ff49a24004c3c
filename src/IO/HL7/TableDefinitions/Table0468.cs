using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

/// <summary>
/// Table 0468_Payment adjustment category
/// </summary>
public class Table0468
{
    /// <summary>
    /// Auxiliary property for the enumeration
    /// </summary>
    public static readonly List<Table0468> List = new List<Table0468>();

#region Enumeration

    /// <summary>
    ///  No payment adjustment
    /// </summary>
    public static readonly Table0468 PAC1 = new Table0468("1", "No payment adjustment", "No payment adjustment");

    /// <summary>
    ///  Designated current drug or biological payment adjustment applies to APC (status indicator G)
    /// </summary>
    public static readonly Table0468 PAC2 = new Table0468("2", "Designated current drug or biological payment adjustment applies to APC (status indicator G)", "Designated current drug or biological payment adjustment applies to APC (status indicator G)");

    /// <summary>
    ///  Designated new device payment adjustment applies to APC (status indicator H)
    /// </summary>
    public static readonly Table0468 PAC3 = new Table0468("3", "Designated new device payment adjustment applies to APC (status indicator H)", "Designated new device payment adjustment applies to APC (status indicator H)");

    /// <summary>
    ///  Designated new drug or new biological payment adjustment applies to APC (status indicator J)
    /// </summary>
    public static readonly Table0468 PAC4 = new Table0468("4", "Designated new drug or new biological payment adjustment applies to APC (status indicator J)", "Designated new drug or new biological payment adjustment applies to APC (status indicator J)");

    /// <summary>
    ///  Deductible not applicable (specific list of HCPCS codes)
    /// </summary>
    public static readonly Table0468 PAC5 = new Table0468("5", "Deductible not applicable (specific list of HCPCS codes)", "Deductible not applicable (specific list of HCPCS codes)");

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
    /// Constructor for <see cref="Table0468"/>
    /// </summary>
    /// <param name="value">Code for the enumeration</param>
    /// <param name="description">Description for the enumeration</param>
    /// <param name="germanInterpretation">German interpretation for the enumeration</param>
    public Table0468([DisallowNull] string value, string description, string germanInterpretation)
    {
        // List is declared before PAC1 to PAC5 so that it already exists when their initializers
        // call this constructor. Reordering the fields would make List.Add fail with a null
        // reference.
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        // Contains checks object identity, because no Equals override is shown. Every new
        // Table0468, including ones built by callers through this public constructor, joins the
        // lookup list. A duplicate code is stored but can never be returned, since the earlier
        // entry wins.
        if (!List.Contains(this)) { List.Add(this); }
    }

    /// <summary>
    /// GetTable0468 with a string parameter
    /// </summary>
    /// <param name="matchname">Code or description to look up</param>
    /// <returns>The matching entry, or null</returns>
    public static Table0468 GetTable0468(string matchname)
    {
        // Both null and "" yield null.
        if (string.IsNullOrEmpty(matchname))
        {
            return null;
        }
        // The code or the full description must match exactly apart from letter case. For example,
        // "5" or "deductible not applicable (specific list of hcpcs codes)" both return PAC5, but
        // a partial phrase such as "Deductible" returns null.
        return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
    }

    /// <summary>
    /// Prints the <see cref="Table0468"/> to a <see cref="string"/>
    /// </summary>
    /// <returns>Texbox string for the enum</returns>
    public override string ToString() => Value;

#endregion
}
