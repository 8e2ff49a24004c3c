/*
 * Holds two readiness entries coded "0" and "1" and resolves a string to one by code or
 * description, ignoring case. Entries register in the static List during static initialization,
 * and GetTable0682 returns the earliest match, or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;
public class Table0682
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;
    public static readonly List<Table0682> List = new List<Table0682>();
    public static readonly Table0682 Ready = new Table0682("0", "Ready", "Ready");
    /// <summary>
    /// "not ready" returns NotReady and "ready" returns Ready; neither is a substring match.
    /// </summary>
    public static readonly Table0682 NotReady = new Table0682("1", "Not Ready", "Not Ready");

    public Table0682(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;        
        if (!List.Contains(this))
        {
            List.Add(this);
        }
    }

	public static Table0682 GetTable0682(string matchname)
	{
			if (string.IsNullOrEmpty(matchname))
			{
					return null;
			}
			
            // A null or "" input was already turned away above, so only non-empty strings reach
            // this scan.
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
