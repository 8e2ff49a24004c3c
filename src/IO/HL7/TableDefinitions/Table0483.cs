using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

/// <summary>
/// Table 0483_Order process mode
/// </summary>
public class Table0483
{
    /// <summary>
    /// Auxiliary property for the enumeration
    /// </summary>
    public static readonly List<Table0483> List = new List<Table0483>();

#region Enumeration

    /// <summary>
    /// Electronic
    /// </summary>
    public static readonly Table0483 Electronic = new Table0483("EL", "Electronic", "Elektronisch");

    /// <summary>
    /// E-mail
    /// </summary>
    public static readonly Table0483 Email = new Table0483("EM", "E-mail", "E-Mail");

    /// <summary>
    /// Fax
    /// </summary>
    public static readonly Table0483 Fax = new Table0483("FX", "Fax", "Fax");

    /// <summary>
    /// In Person
    /// </summary>
    public static readonly Table0483 InPerson = new Table0483("IP", "In Person", "In Person");

    /// <summary>
    /// Mail
    /// </summary>
    public static readonly Table0483 Mail = new Table0483("MA", "Mail", "Post");

    /// <summary>
    /// Paper
    /// </summary>
    public static readonly Table0483 Paper = new Table0483("PA", "Paper", "Papier");

    /// <summary>
    /// Phone
    /// </summary>
    public static readonly Table0483 Phone = new Table0483("PH", "Phone", "Telefon");

    /// <summary>
    /// Reflexive (Automated system)
    /// </summary>
    public static readonly Table0483 Reflexive = new Table0483("RE", "Reflexive (Automated system)", "Reflexiv");

    /// <summary>
    /// Video-conference
    /// </summary>
    public static readonly Table0483 VideoConference = new Table0483("VC", "Video-conference", "Video-Konferenz");

    /// <summary>
    /// Voice
    /// </summary>
    public static readonly Table0483 Voice = new Table0483("VO", "Voice", "Stimme");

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
    /// Constructor for <see cref="Table0483"/>
    /// </summary>
    /// <param name="value">Code for the enumeration</param>
    /// <param name="description">Description for the enumeration</param>
    /// <param name="germanInterpretation">German interpretation for the enumeration</param>
    public Table0483([DisallowNull] string value, string description, string germanInterpretation)
    {
        // List precedes the ten entries in the file, so it is not null when their initializers run
        // this constructor.
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        // Reference-based Contains means each new instance is appended. The first entry added for
        // a code is the one found.
        if (!List.Contains(this)) { List.Add(this); }
    }

    /// <summary>
    /// GetTable0483 with a string parameter
    /// </summary>
    /// <param name="matchname">Code or description to look up</param>
    /// <returns>The matching entry, or null</returns>
    public static Table0483 GetTable0483(string matchname)
    {
        // Null or empty input returns null.
        if (string.IsNullOrEmpty(matchname))
        {
            return null;
        }
        // Two-letter codes and English descriptions match case-insensitively. "ph" returns Phone,
        // and "reflexive (automated system)" returns Reflexive, while "Reflexive" alone returns
        // null. German values such as "Telefon" are not searched.
        return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
    }

    /// <summary>
    /// Prints the <see cref="Table0483"/> to a <see cref="string"/>
    /// </summary>
    /// <returns>Texbox string for the enum</returns>
    public override string ToString() => Value;

#endregion
}
