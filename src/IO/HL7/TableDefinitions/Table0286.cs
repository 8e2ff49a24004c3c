/*
 * Defines provider role entries (referring, primary care, consulting and referred-to) as static
 * instances with two-letter codes. They add themselves to a shared list that the lookup method
 * consults.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0286
{
    #region Member Variables
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;
    #endregion

    #region Constructors
    public Table0286(string value, string description, string germanInterpretation)
    {
        this.Value = value;
        this.Description = description;
        this.GermanInterpretation = germanInterpretation;

        if (!List.Contains(this))
            List.Add(this);
    }

    #region Public  static Methods
    public static Table0286? GetTable0286(string matchname)
    {
        if (string.IsNullOrEmpty(matchname)) return null;

        // Matches "pp" or "primary care provider" to PP. An input such as "Primary Care" matches
        // nothing, because the comparison covers the whole string.
        var value = List.Where(item => item != null).
            Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).
            FirstOrDefault();

        return value;
    }
    #endregion


    /// <summary>
    /// Returns the code, so RT formats as "RT".
    /// </summary>
    public override string ToString()
    {
        return this.Value;
    }
    #endregion

    #region Fields
    /// <summary>
    /// Placed before the entries so it is constructed first; otherwise type initialization would
    /// fail on the first Contains call.
    /// </summary>
    public static readonly List<Table0286> List = new List<Table0286>();

    public static readonly Table0286 RP = new Table0286("RP", "Referring Provider", "RP");

    public static readonly Table0286 PP = new Table0286("PP", "Primary Care Provider", "PP");

    public static readonly Table0286 CP = new Table0286("CP", "Consulting Provider", "CP");

    public static readonly Table0286 RT = new Table0286("RT", "Referred to Provider", "RT");

    #endregion
}
