/*
 * Defines coded substitution statuses, numeric ones such as "0" and letters such as "G". Each
 * entry adds itself to List as the type initializes, and GetTable0167 maps a code or an English
 * description back to the entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0167
{
	public readonly string Value;
	public readonly string Description;
	public readonly string GermanInterpretation;

	public Table0167(string value, string description, string germanInterpretation)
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
	/// Matches only the exact code or the whole description, ignoring case. Code "7" returns S7,
	/// and any other text returns null.
	/// </summary>
	public static Table0167 GetTable0167(string matchname)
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

	public static readonly List<Table0167> List = new();
	/// <summary>
	/// The field names add an S before the digit, but lookup and ToString use Value. "0" finds this
	/// entry and ToString yields "0"; "S0" finds nothing.
	/// </summary>
	public static readonly Table0167 S0 = new("0", "No product selection indicated", "0");
	public static readonly Table0167 S1 = new("1", "Substitution not allowed by prescriber", "1");
	public static readonly Table0167 S2 = new("2", "Substitution allowed - patient requested product dispensed", "2");
	public static readonly Table0167 S3 = new("3", "Substitution allowed - pharmacist selected product dispensed", "3");
	public static readonly Table0167 S4 = new("4", "Substitution allowed - generic drug not in stock", "4");
	public static readonly Table0167 S5 = new("5", "Substitution allowed - brand drug dispensed as a generic", "5");
	public static readonly Table0167 S7 = new("7", "Substitution not allowed - brand drug mandated by law", "7");

	public static readonly Table0167 S8 = new("8", "Substitution allowed - generic drug not available in marketplace",
		"8");

	/// <summary>
	/// The description ends in a period, so a lookup by description must include it.
	/// </summary>
	public static readonly Table0167 G = new("G", "A generic substitution was dispensed.", "G");

	/// <summary>
	/// Unlike most entries here, the German text is a translation and not a copy of the code.
	/// </summary>
	public static readonly Table0167
		N = new("N", "No substitute was dispensed. This is equivalent to the default (null) value.", "keine Substitution");

	public static readonly Table0167 T = new("T", "A therapeutic substitution was dispensed.", "T");
}
