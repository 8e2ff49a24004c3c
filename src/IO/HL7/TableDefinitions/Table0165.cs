/*
 * Enumerates coded administration methods such as Chew or IV Push, each built through the
 * constructor, which adds it to the static List. GetTable0165 finds an entry by code or English
 * description, and ToString writes the code back out.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0165
{
	public readonly string Value;
	public readonly string Description;
	public readonly string GermanInterpretation;

	/// <summary>
	/// Every instance joins List, because Contains compares references and a new object is never
	/// already present.
	/// </summary>
	public Table0165(string value, string description, string germanInterpretation)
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
	/// Case-insensitive exact lookup: "iv push" returns IVP and "ivpb" returns IVPB. "IV" returns
	/// null, since no entry has that code or description.
	/// </summary>
	public static Table0165 GetTable0165(string matchname)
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
	/// Must precede the entries, since static initializers run in textual order.
	/// </summary>
	public static readonly List<Table0165> List = new();
	public static readonly Table0165 CH = new("CH", "Chew", "CH");
	public static readonly Table0165 DI = new("DI", "Dissolve", "DI");
	public static readonly Table0165 DU = new("DU", "Dust", "DU");
	public static readonly Table0165 IF = new("IF", "Infiltrate", "IF");
	public static readonly Table0165 IR = new("IR", "Irrigate", "IR");
	public static readonly Table0165 IS = new("IS", "Insert", "IS");
	public static readonly Table0165 IVP = new("IVP", "IV Push", "IVP");
	public static readonly Table0165 IVPB = new("IVPB", "IV Piggyback", "IVPB");
	public static readonly Table0165 NB = new("NB", "Nebulized", "NB");
	public static readonly Table0165 PF = new("PF", "Perfuse", "Perfundieren");
	public static readonly Table0165 PT = new("PT", "Pain", "Schmerz");
	public static readonly Table0165 SH = new("SH", "Shampoo", "Shampoo");
	public static readonly Table0165 SO = new("SO", "Soak", "SO");
	public static readonly Table0165 WA = new("WA", "Wash", "Waschen");
	public static readonly Table0165 WI = new("WI", "Wipe", "Wischen");
}
