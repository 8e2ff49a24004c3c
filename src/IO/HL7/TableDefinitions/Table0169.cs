/*
 * Holds the two coded reporting priorities, registered in List at type initialization and found by
 * code or English description through GetTable0169.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0169
{
	public readonly string Value;
	public readonly string Description;
	public readonly string GermanInterpretation;

	public Table0169(string value, string description, string germanInterpretation)
	{
		Value = value;
		Description = description;
		GermanInterpretation = germanInterpretation;

		if (!List.Contains(this))
		{
			List.Add(this);
		}
	}

	/// <summary>
	/// For example, "r" or "rush reporting" returns R. Any other text, null or empty input returns
	/// null.
	/// </summary>
	public static Table0169 GetTable0169(string matchname)
	{
		if (string.IsNullOrEmpty(matchname))
		{
			return null;
		}

		return List.Where(item => item != null)
			.Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
			               string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
			.FirstOrDefault();
	}

	public override string ToString()
	{
		return Value;
	}

	public static readonly List<Table0169> List = new();
	public static readonly Table0169 C = new("C", "Call back results", "sofortige Übermittlung notwendig");
	public static readonly Table0169 R = new("R", "Rush reporting", "beschleunigte Übermittlung");
}
