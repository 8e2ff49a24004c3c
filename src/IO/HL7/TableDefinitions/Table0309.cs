/*
 * Holds coverage categories as shared entries in List, filled in declaration order by the
 * constructor. GetTable0309 returns the first entry whose code or Description equals the input,
 * ignoring case, and ToString returns the code for output.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0309
{
    public static readonly List<Table0309> List = [];
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    public Table0309(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;

        if (!List.Contains(this))
        {
            List.Add(this);
        }
    }

    public static Table0309 GetTable0309(string matchname)
    {
        if (string.IsNullOrEmpty(matchname)) return null;
        return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
    }
    public static readonly Table0309 B = new Table0309("B", "Both hospital and physician", "B"); // Both hospital and physician
    /// <summary>
    /// The slash belongs to the Description, so "Hospital" alone finds nothing, while
    /// "hospital/institutional" or "h" returns H.
    /// </summary>
    public static readonly Table0309 H = new Table0309("H", "Hospital/institutional", "H"); // Hospital/institutional
    public static readonly Table0309 P = new Table0309("P", "Physician/professional", "P"); // Physician/professional
    /// <summary>
    /// RX is the only two-letter code here, and "rx" or "pharmacy" returns it. "R" matches nothing
    /// because codes are compared whole.
    /// </summary>
    public static readonly Table0309 RX = new Table0309("RX", "Pharmacy", "RX"); // Pharmacy
    public override string ToString() { return Value; }
}
