/*
 * Holds two entries, TME and CST, and resolves a string to one by code or description, ignoring
 * case. Each constructor call appends to the static List, declared first so it exists during
 * static initialization. GetTable0651 returns the earliest match, or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;
public class Table0651
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;
    public static readonly List<Table0651> List = new List<Table0651>();
    /// <summary>
    /// "time" and "tme" both resolve here.
    /// </summary>
    public static readonly Table0651 TME = new Table0651("TME", "Time", "Time");
    public static readonly Table0651 CST = new Table0651("CST", "Cost", "Cost");

    public Table0651(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;        
        if (!List.Contains(this))
        {
            List.Add(this);
        }
    }

	public static Table0651 GetTable0651(string matchname)
	{
			if (string.IsNullOrEmpty(matchname))
			{
					return null;
			}
			
            // Returns null when no entry matches, so callers must handle a null result.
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
