/*
 * Holds employment kinds with English and German labels, each appended to the shared List when its
 * static field is initialized. GetTable0311 finds the first entry whose code or English
 * Description matches, ignoring case. ToString returns the one-letter code.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0311 //employment status
{
    public static readonly List<Table0311> List = [];
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    public Table0311(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;

        if (!List.Contains(this))
        {
            List.Add(this);
        }
    }

    public static Table0311 GetTable0311(string matchname)
    {
        if (string.IsNullOrEmpty(matchname)) return null;
        return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
    }
    /// <summary>
    /// Field names differ from codes here: Other is "O", Permanent "P", Temporary "T" and Unknown
    /// "U". "Permanent" finds an entry through its Description, but "festangestellt" returns null
    /// because the German text is not compared.
    /// </summary>
    public static readonly Table0311 Other = new Table0311("O", "Other", "anderes Beschäftigungsverhältnis"); // Other
    public static readonly Table0311 Permanent = new Table0311("P", "Permanent", "festangestellt"); // Permanent
    public static readonly Table0311 Temporary = new Table0311("T", "Temporary", "befristet angestellt"); // Temporary
    public static readonly Table0311 Unknown = new Table0311("U", "Unknown", "unbekannt"); // Unknown
    public override string ToString() { return Value; }
}
