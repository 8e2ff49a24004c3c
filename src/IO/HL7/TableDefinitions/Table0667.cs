/*
 * Holds two entries coded "0" and "1" and resolves a string to one by code or description,
 * ignoring case. Construction registers each instance in the static List, and GetTable0667 returns
 * the first match from it, or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;
public class Table0667
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;
    public static readonly List<Table0667> List = new List<Table0667>();
    /// <summary>
    /// Code "0" is an ordinary non-empty value, so GetTable0667("0") returns RealTimeValues.
    /// </summary>
    public static readonly Table0667 RealTimeValues = new Table0667("0", "Real Time Values", "Real Time Values");
    public static readonly Table0667 HistoricValues = new Table0667("1", "Historic Values", "Historic Values");

    public Table0667(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;        
        if (!List.Contains(this))
        {
            List.Add(this);
        }
    }

	public static Table0667 GetTable0667(string matchname)
	{
			if (string.IsNullOrEmpty(matchname))
			{
					return null;
			}
			
            // "historic values" and "1" both return HistoricValues.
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
