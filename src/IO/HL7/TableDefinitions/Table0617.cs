/*
 * Holds three single-letter entries and resolves a string to one by code or description, ignoring
 * case. The constructor registers every instance in the static List. GetTable0617 scans that list
 * in registration order and returns the first match, or null for null, "" or an unknown string.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;
public class Table0617
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;
    /// <summary>
    /// Must precede M, V and C, because their constructors add to it during static initialization.
    /// </summary>
    public static readonly List<Table0617> List = new List<Table0617>();
    public static readonly Table0617 M = new Table0617("M", "Mailing", "Mailing");
    public static readonly Table0617 V = new Table0617("V", "Visit", "Visit");
    public static readonly Table0617 C = new Table0617("C", "Classification", "Classification");

    public Table0617(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;        
        if (!List.Contains(this))
        {
            List.Add(this);
        }
    }

	public static Table0617 GetTable0617(string matchname)
	{
			if (string.IsNullOrEmpty(matchname))
			{
					return null;
			}
			
            // "v" and "VISIT" both return V.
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
        // Returns the code, so formatting C yields "C", not "Classification".
        return Value;
    }
}
