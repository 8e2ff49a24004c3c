/*
 * Represents accepted, pending, rejected and expired statuses as one-letter coded entries in a
 * self-registering static list, with lookup by code or English word.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0283
{
    #region Member Variables
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;
    #endregion

    #region Constructors
    public Table0283(string value, string description, string germanInterpretation)
    {
        this.Value = value;
        this.Description = description;
        this.GermanInterpretation = germanInterpretation;

        if (!List.Contains(this))
            List.Add(this);
    }

    #region Public  static Methods
    public static Table0283? GetTable0283(string matchname)
    {
        if (string.IsNullOrEmpty(matchname)) return null;

        // Letters and words both match regardless of case, so "p" and "PENDING" each return
        // Pending. Anything else, including input padded with whitespace, yields null.
        var value = List.Where(item => item != null).
            Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).
            FirstOrDefault();

        return value;
    }
    #endregion

    /// <summary>
    /// Formatting an entry gives its letter, for example "E" for Expired.
    /// </summary>
    public override string ToString()
    {
        return this.Value;
    }
    #endregion

    #region Fields
    /// <summary>
    /// Declared ahead of the entries because their constructors append to it during static
    /// initialization.
    /// </summary>
    public static readonly List<Table0283> List = new List<Table0283>();

    public static readonly Table0283 Accepted = new Table0283("A", "Accepted", "A");

    public static readonly Table0283 Pending = new Table0283("P", "Pending", "P");

    public static readonly Table0283 Rejected = new Table0283("R", "Rejected", "R");

    public static readonly Table0283 Expired = new Table0283("E", "Expired", "E");

    #endregion
}
