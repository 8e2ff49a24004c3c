/*
 * Holds the two coded component kinds, Additive and Base, registered in List at type
 * initialization and found again by code or English text through GetTable0166.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0166
{
	public readonly string Value;
	public readonly string Description;
	public readonly string GermanInterpretation;

	public Table0166(string value, string description, string germanInterpretation)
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
	/// For example, "base" and "b" both return B. Null, empty or unknown input returns null.
	/// </summary>
	public static Table0166 GetTable0166(string matchname)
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

	public static readonly List<Table0166> List = new();
	public static readonly Table0166 A = new("A", "Additive", "Additiv");
	public static readonly Table0166 B = new("B", "Base", "Basissubstanz");
}
