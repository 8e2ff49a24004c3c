/*
 * Defines the entries WR, RP, AM and SO (written report, return patient, assume management and
 * second opinion), whose German field repeats the code. Each constructed instance joins a static
 * list that the lookup searches.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0282
{
    #region Member Variables
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;
    #endregion

    #region Constructors
    public Table0282(string value, string description, string germanInterpretation)
    {
        this.Value = value;
        this.Description = description;
        this.GermanInterpretation = germanInterpretation;

        if (!List.Contains(this))
            List.Add(this);
    }

    #region Public  static Methods
    public static Table0282? GetTable0282(string matchname)
    {
        if (string.IsNullOrEmpty(matchname)) return null;

        // Each class has its own list, so "RP" here returns this type's RP entry, even though
        // Table0286 also uses that code.
        var value = List.Where(item => item != null).
            Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).
            FirstOrDefault();

        return value;
    }
    #endregion

    /// <summary>
    /// Returns the two-letter code rather than the description.
    /// </summary>
    public override string ToString()
    {
        return this.Value;
    }
    #endregion

    #region Fields
    /// <summary>
    /// Initialized first among the static fields so the entry constructors have a list to append
    /// to.
    /// </summary>
    public static readonly List<Table0282> List = new List<Table0282>();

    public static readonly Table0282 WR = new Table0282("WR", "Send Written Report", "WR");

    public static readonly Table0282 RP = new Table0282("RP", "Return Patient After Evaluation", "RP");

    public static readonly Table0282 AM = new Table0282("AM", "Assume Management", "AM");

    public static readonly Table0282 SO = new Table0282("SO", "Second Opinion", "SO");

    #endregion
}
