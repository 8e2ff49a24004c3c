/*
 * Holds the four substitution entries No, Confirm, Notify and Yes. Each is registered in the
 * static list as it is built, so the lookup can resolve a code or description string to the shared
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0279
{
    #region Member Variables
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;
    #endregion

    #region Constructors
    public Table0279(string value, string description, string germanInterpretation)
    {
        this.Value = value;
        this.Description = description;
        this.GermanInterpretation = germanInterpretation;

        // Each of the four field initializers runs once during type initialization. This gives
        // four list entries unless more instances are constructed elsewhere.
        if (!List.Contains(this))
            List.Add(this);
    }

    #region Public  static Methods
    public static Table0279? GetTable0279(string matchname)
    {
        if (string.IsNullOrEmpty(matchname)) return null;

        // The first match across Value and Description wins. "yes" returns Yes, while Notify's
        // description matches only when its trailing space and tab are included.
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
    /// Kept above the entries so it is non-null when their constructors run.
    /// </summary>
    public static readonly List<Table0279> List = new List<Table0279>();

    public static readonly Table0279 No = new Table0279("No",
        "Substitution of this resource is not allowed",
        "No");
    public static readonly Table0279 Confirm = new Table0279("Confirm",
        "Contact the Placer Contact Person prior to making any substitutions of this resource",
        "Confirm");
    public static readonly Table0279 Notify = new Table0279("Notify",
        "Notify the Placer Contact Person, through normal institutional procedures, that a substitution of this resource has been made \t",
        "Notify");
    public static readonly Table0279 Yes = new Table0279("Yes",
        "Substitution of this resource is allowed",
        "Yes");
    #endregion
}
