/*
 * Holds three status entries coded "1" to "3" and resolves a string to one by numeric code or
 * description, ignoring case. Entries register themselves in the static List as the initializers
 * run in order. GetTable0625 returns the earliest match, or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;
public class Table0625
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;
    public static readonly List<Table0625> List = new List<Table0625>();
    /// <summary>
    /// The field name is not the code: Active carries Value "1".
    /// </summary>
    public static readonly Table0625 Active = new Table0625("1", "Active", "Active");
    public static readonly Table0625 PendingInactive = new Table0625("2", "Pending Inactive", "Pending Inactive");
    public static readonly Table0625 Inactive = new Table0625("3", "Inactive", "Inactive");

    public Table0625(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;        
        if (!List.Contains(this))
        {
            List.Add(this);
        }
    }

	public static Table0625 GetTable0625(string matchname)
	{
			if (string.IsNullOrEmpty(matchname))
			{
					return null;
			}
			
            // "2" and "pending inactive" both return PendingInactive. "Inactive" returns only
            // Inactive, since the comparison tests equality, not containment.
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
        // Returns the numeric code, such as "3" for Inactive.
        return Value;
    }
}
