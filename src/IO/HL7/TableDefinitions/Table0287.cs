/*
 * Holds segment action codes for add, correct, delete, link, unchanged, snapshot, unlink and
 * update, each with a German label. The entries register themselves in a static list and can be
 * resolved from a code or from the English description.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0287
{
    #region Member Variables
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;
    #endregion

    #region Constructors
    public Table0287(string value, string description, string germanInterpretation)
    {
        this.Value = value;
        this.Description = description;
        this.GermanInterpretation = germanInterpretation;

        if (!List.Contains(this))
            List.Add(this);
    }

    #region Public  static Methods
    public static Table0287? GetTable0287(string matchname)
    {
        if (string.IsNullOrEmpty(matchname)) return null;

        // Only Value and Description are compared. CO and UP share the German label "ändern",
        // which has no effect on lookup because GermanInterpretation is never searched, and
        // "UPDATE" returns UP.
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
    /// Static fields initialize in textual order, so this list must stay above the eight entries
    /// whose constructors fill it.
    /// </summary>
    public static readonly List<Table0287> List = new List<Table0287>();

    public static readonly Table0287 AD = new Table0287("AD", "ADD", "hinzufügen");

    public static readonly Table0287 CO = new Table0287("CO", "CORRECT", "ändern");

    public static readonly Table0287 DE = new Table0287("DE", "DELETE", "löschen");

    public static readonly Table0287 LI = new Table0287("LI", "LINK", "verknüpfen");

    public static readonly Table0287 UC = new Table0287("UC", "UNCHANGED", "unverändert");

    /// <summary>
    /// Its description ends in a space and a tab, so a description lookup needs that exact text,
    /// while "sp" matches by code.
    /// </summary>
    public static readonly Table0287 SP = new Table0287("SP", "Declares when segment falls under snapshot mode handling, i.e. all elements that were previously sent will be sent, not just any changes \t", "SP");

    public static readonly Table0287 UN = new Table0287("UN", "UNLINK", "Verknüpfung auflösen");

    public static readonly Table0287 UP = new Table0287("UP", "UPDATE", "ändern");

    #endregion
}
