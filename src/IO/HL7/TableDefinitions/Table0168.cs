/*
 * Lists coded processing priorities such as Routine or Stat, each registering itself in the static
 * List while the type initializes. GetTable0168 resolves a code or a full English description to
 * its entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0168
{
	public readonly string Value;
	public readonly string Description;
	public readonly string GermanInterpretation;

	public Table0168(string value, string description, string germanInterpretation)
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
	/// Requires an exact, case-insensitive match of the whole text. "s" returns S, but "Stat"
	/// returns null, because the description is "Stat (do immediately)" and partial text is not
	/// matched.
	/// </summary>
	public static Table0168 GetTable0168(string matchname)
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

	/// <summary>
	/// Declared before the entries so the constructor can add to it during static initialization.
	/// </summary>
	public static readonly List<Table0168> List = new();
	public static readonly Table0168 A = new("A", "As soon as possible (a priority lower than stat)", "schnellsmöglich");

	public static readonly Table0168
		B = new("B", "Do at bedside or portable (may be used with other codes)", "am Patientenbett");

	public static readonly Table0168
		C = new("C", "Measure continuously (e.g., arterial line blood pressure)", "kontinuierlich");

	public static readonly Table0168 P = new("P", "Preoperative (to be done prior to surgery)", "präoperativ");
	public static readonly Table0168 R = new("R", "Routine", "Routine");
	public static readonly Table0168 S = new("S", "Stat (do immediately)", "sofort");

	public static readonly Table0168
		T = new("T", "Timing critical (do as near as possible to requested time)", "zum vereinbarten Zeitpunkt");
}
