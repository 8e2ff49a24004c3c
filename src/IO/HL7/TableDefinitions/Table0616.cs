/*
 * Holds four single-letter change-reason entries and resolves a string to one by code or
 * description, ignoring case. Each constructor call appends to the static List, which must be
 * initialized before the entries. GetTable0616 returns the earliest registered match, or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;
public class Table0616
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;
    public static readonly List<Table0616> List = new List<Table0616>();
    /// <summary>
    /// GetTable0616("m") and GetTable0616("moved") both return M.
    /// </summary>
    public static readonly Table0616 M = new Table0616("M", "Moved", "Moved");
    public static readonly Table0616 E = new Table0616("E", "Added in error", "Added in error");
    public static readonly Table0616 R = new Table0616("R", "On request", "On request");
    public static readonly Table0616 C = new Table0616("C", "Corrected", "Corrected");

    public Table0616(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;        
        // Contains uses reference equality here, so a caller-built instance with Value "M" is
        // still appended as a second entry.
        if (!List.Contains(this))
        {
            List.Add(this);
        }
    }

	public static Table0616 GetTable0616(string matchname)
	{
			if (string.IsNullOrEmpty(matchname))
			{
					return null;
			}
			
            // Entries are tested in List order, so the predefined M wins over any later instance
            // carrying the same code.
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
