/*
 * Defines the priority entries S, A and R, with descriptions STAT, ASAP and Routine. They are
 * registered in a shared list that the case-insensitive lookup scans.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0280
{
    #region Member Variables
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;
    #endregion

    #region Constructors
    public Table0280(string value, string description, string germanInterpretation)
    {
        this.Value = value;
        this.Description = description;
        this.GermanInterpretation = germanInterpretation;

        if (!List.Contains(this))
            List.Add(this);
    }

    #region Public  static Methods
    public static Table0280? GetTable0280(string matchname)
    {
        if (string.IsNullOrEmpty(matchname)) return null;

        // Either form resolves: "stat" and "s" both return S, and "routine" returns R.
        var value = List.Where(item => item != null).
            Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).
            FirstOrDefault();

        return value;
    }
    #endregion

    /// <summary>
    /// Yields the one-letter code, which is what gets written when an entry is formatted.
    /// </summary>
    public override string ToString()
    {
        return this.Value;
    }
    #endregion

    #region Fields
    /// <summary>
    /// Initialized before S, A and R because field initializers run in order and the constructor
    /// adds to this list.
    /// </summary>
    public static readonly List<Table0280> List = new List<Table0280>();

    public static readonly Table0280 S = new Table0280("S", "STAT", "S");

    public static readonly Table0280 A = new Table0280("A", "ASAP", "A");

    public static readonly Table0280 R = new Table0280("R", "Routine", "R");

    #endregion
}
