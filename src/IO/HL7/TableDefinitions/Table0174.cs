/*
 * Lists coded observation kinds such as atomic tests, calculated results, profiles and supersets.
 * Each entry adds itself to the static List while the type initializes. GetTable0174 maps a code
 * or a description back to its entry, and ToString returns the one-letter code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0174
{
	public readonly string Value;
	public readonly string Description;
	public readonly string GermanInterpretation;

	public Table0174(string value, string description, string germanInterpretation)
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
	/// Descriptions here are long sentences that must match exactly apart from case, punctuation
	/// included. In practice the entry is found by its one-letter code, such as "p" returning P.
	/// </summary>
	public static Table0174 GetTable0174(string matchname)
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
	/// Must come before the entries, because the constructor adds each one to this list and static
	/// fields initialize in textual order.
	/// </summary>
	public static readonly List<Table0174> List = new();

	/// <summary>
	/// The German text repeats the code, so it does not describe the entry.
	/// </summary>
	public static readonly Table0174 A =
		new("A", "Atomic service/test/observation (test code or treatment code)", "A");

	public static readonly Table0174 C = new("C",
		"Single observation calculated via a rule or formula from other independent observations (e.g., Alveolar--arterial ratio, cardiac output", "Berechnetes Einzelergebnis");

	public static readonly Table0174 F = new("F",
		"Functional procedure that may consist of one or more interrelated measures (e.g., glucose tolerance test, creatinine clearance), usually done at different times and/or on different specimens",
		"F");

	public static readonly Table0174 P = new("P",
		"Profile or battery consisting of many independent atomic observations (e.g., SMA12, electrolytes), usually done at one instrument on one specimen", "Batterieanordnung");

	public static readonly Table0174 S = new("S",
		"Superset--a set of batteries or procedures ordered under a single code unit but processed as separate batteries (e.g., routines = CBC, UA, electrolytes)",
		"S");
}
