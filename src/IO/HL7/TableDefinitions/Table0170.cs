/*
 * Defines coded parent and child relationships between observations, registered in List as the
 * type initializes and resolved by code or English description through GetTable0170.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0170
{
	public readonly string Value;
	public readonly string Description;
	public readonly string GermanInterpretation;

	public Table0170(string value, string description, string germanInterpretation)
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
	/// Returns the first entry, in declaration order, whose code or English description equals
	/// matchname ignoring case. "parent observation" returns P, and null or empty input returns
	/// null.
	/// </summary>
	public static Table0170 GetTable0170(string matchname)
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

	public static readonly List<Table0170> List = new();

	/// <summary>
	/// The German text describes specimen material and does not translate the English description
	/// word for word.
	/// </summary>
	public static readonly Table0170
		C = new("C", "Child Observation", "Untersuchung an sekundärem Probenmaterial");

	/// <summary>
	/// Lookup reads only Value and Description.
	/// </summary>
	public static readonly Table0170 N = new("N", "Not Applicable", "Nicht zutreffend");

	public static readonly Table0170
		P = new("P", "Parent Observation", "Untersuchung an primärem Probenmaterial");
}
