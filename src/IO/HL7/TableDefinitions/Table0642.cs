/*
 * Holds three single-letter entries and resolves a string to one by code or description, ignoring
 * case. Construction adds each instance to the static List in declaration order, and GetTable0642
 * returns the first whose Value or Description equals the input, or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;
public class Table0642
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;
    public static readonly List<Table0642> List = new List<Table0642>();
    /// <summary>
    /// The slash is part of the description, so only "DOP/DOQ" matches it; "DOP" alone returns
    /// null.
    /// </summary>
    public static readonly Table0642 D = new Table0642("D", "DOP/DOQ", "DOP/DOQ");
    public static readonly Table0642 M = new Table0642("M", "MIN/MAX", "MIN/MAX");
    public static readonly Table0642 O = new Table0642("O", "Override", "Override");

    public Table0642(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;        
        if (!List.Contains(this))
        {
            // Contains finds nothing for a new instance, because it compares references.
            List.Add(this);
        }
    }

	public static Table0642 GetTable0642(string matchname)
	{
			if (string.IsNullOrEmpty(matchname))
			{
					return null;
			}
			
            // "o" and "override" both return O.
            return List
				.Where(item => item != null)
				.Where(item => 
					string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
					string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)
				)
				.FirstOrDefault();
    }

    public override string ToString()
    {
        return Value;
    }
}
