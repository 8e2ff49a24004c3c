/*
 * Supplies patient class entries for inpatient, outpatient, ambulatory and emergency, each with a
 * one-letter code. Instances register in a static list on construction and are found by code or
 * description.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0284
{
    #region Member Variables
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;
    #endregion

    #region Constructors
    public Table0284(string value, string description, string germanInterpretation)
    {
        this.Value = value;
        this.Description = description;
        this.GermanInterpretation = germanInterpretation;

        // Without an Equals override the check compares references. Adding a second entry with
        // code "I" would put both in the list, and the lookup would return the earlier one.
        if (!List.Contains(this))
            List.Add(this);
    }

    #region Public  static Methods
    public static Table0284? GetTable0284(string matchname)
    {
        if (string.IsNullOrEmpty(matchname)) return null;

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
    /// Must be initialized before the four entries that add themselves to it.
    /// </summary>
    public static readonly List<Table0284> List = new List<Table0284>();

    public static readonly Table0284 Inpatient = new Table0284("I", "Inpatient", "I");

    public static readonly Table0284 Outpatient = new Table0284("O", "Outpatient", "O");

    public static readonly Table0284 Ambulatory = new Table0284("A", "Ambulatory", "A");

    public static readonly Table0284 Emergency = new Table0284("E", "Emergency", "E");

    #endregion
}
