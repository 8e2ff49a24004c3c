/*
 * Holds three listing-status entries and resolves a string to one by code or full description,
 * ignoring case. Each constructor call appends to the shared static List. GetTable0618 returns the
 * first entry in that list whose Value or Description equals the input, or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;
public class Table0618
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;
    public static readonly List<Table0618> List = new List<Table0618>();
    public static readonly Table0618 LI = new Table0618("LI", "Listed", "Listed");
    /// <summary>
    /// Only the complete description, parentheses included, matches this entry. "Unlisted" alone
    /// returns null; "ul" returns UL.
    /// </summary>
    public static readonly Table0618 UL = new Table0618("UL", "Unlisted (Should not appear in directories)", "Unlisted (Should not appear in directories)");
    public static readonly Table0618 UP = new Table0618("UP", "Unpublished", "Unpublished");

    public Table0618(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;        
        // Because Contains compares references, this always adds the new instance.
        if (!List.Contains(this))
        {
            List.Add(this);
        }
    }

	public static Table0618 GetTable0618(string matchname)
	{
			if (string.IsNullOrEmpty(matchname))
			{
					return null;
			}
			
            // The search is a linear pass over List, stopping at the first hit.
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
