/*
 * Holds two rate codes, F and P, each registered in the shared List as its field is initialized.
 * GetTable0298 returns the entry whose code or English Description matches, ignoring case. So
 * "pro-rate" and "p" both give P, and anything else, including null or empty text, gives null.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0298
{
    public static readonly List<Table0298> List = [];
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    public Table0298(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;

        if (!List.Contains(this))
        {
            List.Add(this);
        }
    }

    public static Table0298 GetTable0298(string matchname)
    {
        if (string.IsNullOrEmpty(matchname)) return null;
        return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
    }
    public static readonly Table0298 F = new Table0298("F", "Flat-rate", "F"); // Flat-rate
    /// <summary>
    /// ToString on this entry yields "P". The German text here is also just the code.
    /// </summary>
    public static readonly Table0298 P = new Table0298("P", "Pro-rate", "P"); // Pro-rate
    public override string ToString() { return Value; }
}
