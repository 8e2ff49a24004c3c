/*
 * Holds four load-status entries and resolves a string to one by code or description, ignoring
 * case. Each constructor call appends to the static List, which must be declared before the
 * entries. GetTable0669 scans it in registration order and returns the first match, or null for
 * null, "" or an unknown string.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;
public class Table0669
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;
    public static readonly List<Table0669> List = new List<Table0669>();
    /// <summary>
    /// The codes share the prefix "L", but matching is whole-string, so "lc" resolves nothing.
    /// </summary>
    public static readonly Table0669 LLD = new Table0669("LLD", "Building a Load", "Building a Load");
    public static readonly Table0669 LCP = new Table0669("LCP", "Load In Process", "Load In Process");
    public static readonly Table0669 LCC = new Table0669("LCC", "Load is Complete", "Load is Complete");
    public static readonly Table0669 LCN = new Table0669("LCN", "Load Canceled", "Load Canceled");

    public Table0669(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;        
        if (!List.Contains(this))
        {
            // Every instance is appended, because Contains compares references.
            List.Add(this);
        }
    }

	public static Table0669 GetTable0669(string matchname)
	{
			if (string.IsNullOrEmpty(matchname))
			{
					return null;
			}
			
            // "load canceled" returns LCN, while "Load Cancelled" returns null because spelling
            // must match exactly.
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
