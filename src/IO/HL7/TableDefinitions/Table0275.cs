/*
 * Holds a fixed set of coded entries for active, archived and purged states, each with English and
 * German text. Each constructor call appends the instance to a shared static list, and the lookup
 * searches that list by code or description, ignoring case.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0275
{
    #region Member Variables
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;
    #endregion

    #region Constructors
    public Table0275(string value, string description, string germanInterpretation)
    {
        this.Value = value;
        this.Description = description;
        this.GermanInterpretation = germanInterpretation;

        if (!List.Contains(this))
            List.Add(this);
    }

    #region Public  static Methods
    public static Table0275? GetTable0275(string matchname)
    {
        if (string.IsNullOrEmpty(matchname)) return null;

        // Null entries are skipped and the first match in list order wins. "aa" returns AA by its
        // code, while "Archived (not active)" finds nothing because the stored description starts
        // with a space.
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
    /// Declared before the entries so it exists when their constructors add to it, because static
    /// initializers run in textual order.
    /// </summary>
    public static readonly List<Table0275> List = new List<Table0275>();

    public static readonly Table0275 AC = new Table0275("AC", "Active", "Aktiv");

    public static readonly Table0275 AA = new Table0275("AA", "Active and archived", "Aktiv und archiviert");

    public static readonly Table0275 AR = new Table0275("AR", " Archived (not active)", " Archiviert (inaktiv)");

    public static readonly Table0275 PU = new Table0275("PU", "Purged", "Bereinigt (gelöscht)");

    #endregion
}
