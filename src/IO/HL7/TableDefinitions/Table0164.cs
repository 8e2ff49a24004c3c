/*
 * Lists coded administration devices such as IV Pump or Nebulizer, each entry registering itself
 * in List when the type initializes. GetTable0164 resolves a code or an English description to its
 * entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0164
{
	public readonly string Value;
	public readonly string Description;
	public readonly string GermanInterpretation;

	public Table0164(string value, string description, string germanInterpretation)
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
	/// Compares Value first, then Description, ignoring case, and returns the first hit in
	/// declaration order. For IPPB both texts are "IPPB", so either comparison finds the same
	/// entry.
	/// </summary>
	public static Table0164 GetTable0164(string matchname)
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
	/// Kept above the entries so it already exists when their constructors add to it.
	/// </summary>
	public static readonly List<Table0164> List = new();
	public static readonly Table0164 AP = new("AP", "Applicator", "AP");
	public static readonly Table0164 BT = new("BT", "Buretrol", "BT");
	public static readonly Table0164 HL = new("HL", "Heparin Lock", "HL");
	public static readonly Table0164 IPPB = new("IPPB", "IPPB", "IPPB");
	public static readonly Table0164 IVP = new("IVP", "IV Pump", "IVP");
	public static readonly Table0164 IVS = new("IVS", "IV Soluset", "IVS");
	public static readonly Table0164 MI = new("MI", "Metered Inhaler", "MI");
	public static readonly Table0164 NEB = new("NEB", "Nebulizer", "NEB");
	public static readonly Table0164 PCA = new("PCA", "PCA Pump", "PCA");
}
