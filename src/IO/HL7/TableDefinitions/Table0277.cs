/*
 * Provides the schedule request entries Normal, Tentative and Complete as static instances that
 * register themselves in a shared list. It adds a case-insensitive lookup by code or description
 * and a ToString that yields the code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0277
{
    #region Member Variables
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;
    #endregion

    #region Constructors
    public Table0277(string value, string description, string germanInterpretation)
    {
        this.Value = value;
        this.Description = description;
        this.GermanInterpretation = germanInterpretation;

        if (!List.Contains(this))
            List.Add(this);
    }

    #region Public  static Methods
    public static Table0277? GetTable0277(string matchname)
    {
        if (string.IsNullOrEmpty(matchname)) return null;

        // Scans in registration order, so "TENTATIVE" resolves to Tentative through its code. A
        // description match needs the full text, including the en dash in Normal's description.
        var value = List.Where(item => item != null).
            Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).
            FirstOrDefault();

        return value;
    }
    #endregion

    /// <summary>
    /// Returns the code, so interpolating an entry writes, for example, "Complete" into the output.
    /// </summary>
    public override string ToString()
    {
        return this.Value;
    }
    #endregion

    #region Fields
    /// <summary>
    /// Initialized before the three entries because static fields initialize from top to bottom.
    /// </summary>
    public static readonly List<Table0277> List = new List<Table0277>();

    public static readonly Table0277 Normal = new Table0277("Normal",
        "Routine schedule request type – default if not valued",
        "Normal");
    public static readonly Table0277 Tentative = new Table0277("Tentative",
        "A request for a tentative(e.g., \"penciled in\") appointment",
        "Tentative");
    public static readonly Table0277 Complete = new Table0277("Complete",
        "A request to add a completed appointment, used to maintain records of completed appointments that did not appear in the schedule (e.g., STAT, walk-in, etc.)",
        "Complete");

    #endregion
}
