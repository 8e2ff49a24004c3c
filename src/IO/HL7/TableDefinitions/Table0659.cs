/*
 * Holds five mode entries coded "1" to "5" and resolves a string to one by code or description,
 * ignoring case. Each entry registers in the static List as the initializers run top to bottom.
 * GetTable0659 returns the first entry whose Value or Description equals the input, or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;
public class Table0659
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;
    public static readonly List<Table0659> List = new List<Table0659>();
    /// <summary>
    /// The field names LT1 to LT5 do not carry the codes; the codes come from Value.
    /// </summary>
    public static readonly Table0659 LT1 = new Table0659("1", "OR Mode Without Operator", "OR Mode Without Operator");
    /// <summary>
    /// This description differs from LT1's by one word, so "or mode with operator" returns LT2 and
    /// "OR MODE WITHOUT OPERATOR" returns LT1.
    /// </summary>
    public static readonly Table0659 LT2 = new Table0659("2", "OR Mode with Operator", "OR Mode with Operator");
    public static readonly Table0659 LT3 = new Table0659("3", "CPD Mode Without Operator", "CPD Mode Without Operator");
    public static readonly Table0659 LT4 = new Table0659("4", "CPD Mode With Operator", "CPD Mode With Operator");
    public static readonly Table0659 LT5 = new Table0659("5", "Offline Mode", "Offline Mode");

    public Table0659(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;        
        if (!List.Contains(this))
        {
            List.Add(this);
        }
    }

	public static Table0659 GetTable0659(string matchname)
	{
			if (string.IsNullOrEmpty(matchname))
			{
					return null;
			}
			
            // Whole-string matching means "Offline" returns null, while "offline mode" returns
            // LT5.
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
