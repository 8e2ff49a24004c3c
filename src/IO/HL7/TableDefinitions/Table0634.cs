/*
 * Holds a single entry, CRT, and resolves a string to it by code or description, ignoring case.
 * The constructor registers the entry in the static List, which GetTable0634 searches.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;
public class Table0634
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;
    public static readonly List<Table0634> List = new List<Table0634>();
    /// <summary>
    /// Only "CRT" or "Critical" resolve, in any casing. Every other input, including null and "",
    /// yields null.
    /// </summary>
    public static readonly Table0634 CRT = new Table0634("CRT", "Critical", "Critical");

    public Table0634(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;        
        if (!List.Contains(this))
        {
            // Any instance a caller constructs is also appended and becomes a later lookup
            // candidate.
            List.Add(this);
        }
    }

	public static Table0634 GetTable0634(string matchname)
	{
			if (string.IsNullOrEmpty(matchname))
			{
					return null;
			}
			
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
