/*
 * Holds the two coded coordination modes, Coordination and Independent, each added to List by the
 * constructor and found by code or English description through GetTable0173.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0173
{
	public readonly string Value;
	public readonly string Description;
	public readonly string GermanInterpretation;

	public Table0173(string value, string description, string germanInterpretation)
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
	/// For example, "co" returns CO and "independent" returns IN. Null, empty or unmatched input
	/// returns null.
	/// </summary>
	public static Table0173 GetTable0173(string matchname)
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

	public static readonly List<Table0173> List = new();
	public static readonly Table0173 CO = new("CO", "Coordination", "koordiniert");
	public static readonly Table0173 IN = new("IN", "Independent", "unabhängig");
}
