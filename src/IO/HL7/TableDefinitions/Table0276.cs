/*
 * Defines appointment entries (routine, walk-in, check-up, follow-up and emergency), each with a
 * code, an English description and a German text that here repeats the code. Construction appends
 * each instance to the static list that the lookup searches.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0276
{
    #region Member Variables
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;
    #endregion

    #region Constructors
    public Table0276(string value, string description, string germanInterpretation)
    {
        this.Value = value;
        this.Description = description;
        this.GermanInterpretation = germanInterpretation;

        // Equals is not overridden, so Contains compares references. Every new instance is
        // appended, even one that reuses an existing code.
        if (!List.Contains(this))
            List.Add(this);
    }

    #region Public  static Methods
    public static Table0276? GetTable0276(string matchname)
    {
        if (string.IsNullOrEmpty(matchname)) return null;

        // Comparison is ordinal and case-insensitive against Value or Description, never
        // GermanInterpretation. "walkin" returns WALKIN, but the WALKIN description begins with a
        // tab, so the same text without the tab matches nothing.
        var value = List.Where(item => item != null).
            Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).
            FirstOrDefault();

        return value;
    }
    #endregion

    public override string ToString()
    {
        return this.Value;
    }
    #endregion

    #region Fields
    /// <summary>
    /// Must precede the entry fields, or their constructors would run against a null list during
    /// type initialization.
    /// </summary>
    public static readonly List<Table0276> List = new List<Table0276>();

    public static readonly Table0276 ROUTINE = new Table0276("ROUTINE",
        "Routine appointment - default if not valued",
        "ROUTINE");
    public static readonly Table0276 WALKIN = new Table0276("WALKIN",
        "\tA previously unscheduled walk-in visit",
        "WALKIN");

    public static readonly Table0276 CHECKUP = new Table0276("CHECKUP",
        "A routine check-up, such as an annual physical",
        "CHECKUP");

    public static readonly Table0276 FOLLOWUP = new Table0276("FOLLOWUP",
        "A follow up visit from a previous appointment",
        "FOLLOWUP");

    public static readonly Table0276 EMERGENCY = new Table0276("EMERGENCY",
        "Emergency appointment",
        "EMERGENCY");

    #endregion
}
