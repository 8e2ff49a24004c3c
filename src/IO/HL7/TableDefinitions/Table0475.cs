using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

/// <summary>
/// Table 0475_Rights of use restriction exception code
/// </summary>
public class Table0475
{
    /// <summary>
    /// Auxiliary property for the enumeration
    /// </summary>
    public static readonly List<Table0475> List = new List<Table0475>();

#region Enumeration

    /// <summary>
    /// Allergy
    /// </summary>
    public static readonly Table0475 Allergy = new Table0475("01", "Allergy", "Allergy");

    /// <summary>
    /// Intolerance
    /// </summary>
    public static readonly Table0475 Intolerance = new Table0475("02", "Intolerance", "Intolerance");

    /// <summary>
    /// Treatment Failure
    /// </summary>
    public static readonly Table0475 TreatmentFailure = new Table0475("03", "Treatment Failure", "Treatment Failure");

    /// <summary>
    /// Patient Request
    /// </summary>
    public static readonly Table0475 PatientRequest = new Table0475("04", "Patient Request", "Patient Request");

    /// <summary>
    /// No Exception
    /// </summary>
    public static readonly Table0475 NoException = new Table0475("05", "No Exception", "No Exception");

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
    /// Constructor for <see cref="Table0475"/>
    /// </summary>
    /// <param name="value">Code for the enumeration</param>
    /// <param name="description">Description for the enumeration</param>
    /// <param name="germanInterpretation">German interpretation for the enumeration</param>
    public Table0475([DisallowNull] string value, string description, string germanInterpretation)
    {
        // List is declared ahead of the entries so that it already exists when their initializers
        // run.
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        // Contains compares references, so each constructed instance is appended, including any
        // that duplicate an existing code.
        if (!List.Contains(this)) { List.Add(this); }
    }

    /// <summary>
    /// GetTable0475 with a string parameter
    /// </summary>
    /// <param name="matchname">Code or description to look up</param>
    /// <returns>The matching entry, or null</returns>
    public static Table0475 GetTable0475(string matchname)
    {
        // Null or empty input returns null.
        if (string.IsNullOrEmpty(matchname))
        {
            return null;
        }
        // Codes are compared as strings, not numbers. "01" returns Allergy, but "1" matches
        // nothing and returns null. Descriptions match case-insensitively, so "patient request"
        // returns PatientRequest.
        return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
    }

    /// <summary>
    /// Prints the <see cref="Table0475"/> to a <see cref="string"/>
    /// </summary>
    /// <returns>Texbox string for the enum</returns>
    public override string ToString() => Value;

#endregion
}
