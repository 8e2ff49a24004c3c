/*
 * Defines six codes as static instances, each registered in List by its constructor. GetTable0330
 * resolves a code or description to the matching instance. Some codes start with a digit, which C#
 * identifiers cannot do, so those field names do not equal their codes.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0330
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    public Table0330(string value, string description, string germanInterpretation)
    {
        this.Value = value;
        this.Description = description;
        this.GermanInterpretation = germanInterpretation;
        if (!List.Contains(this))
        {
            List.Add(this);
        }
    }

    public static Table0330 GetTable0330(string matchname)
    {
        if (string.IsNullOrEmpty(matchname))
        {
            return null;
        }

        // Searches code and description strings, never field names, so "510k" returns K510 while
        // "K510" returns null.
        return List
            .Where(item => item is not null)
            .Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase))
            .FirstOrDefault();
    }

    public override string ToString() => this.Value;

    public static readonly List<Table0330> List = [];

    /// <summary>
    /// The code is "510K"; ToString returns that, not the field name.
    /// </summary>
    public static readonly Table0330 K510 = new("510K", "510 (K)", "510 (K)");

    public static readonly Table0330 E510 = new("510E", "510 (K) exempt", "510 (K) exempt");

    public static readonly Table0330 PMA = new("PMA", "Premarketing authorization", "Premarketing authorization");

    public static readonly Table0330 PRE = new("PRE", "Preamendment", "Preamendment");

    public static readonly Table0330 TXN = new("TXN", "Transitional", "Transitional");

    /// <summary>
    /// The code is "522S"; a lookup by "S522" finds nothing.
    /// </summary>
    public static readonly Table0330 S522 = new("522S", "Post marketing study (522)", "Post marketing study (522)");
}
