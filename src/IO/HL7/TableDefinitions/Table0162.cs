/*
 * Defines a closed set of coded entries, here administration routes such as IV or PO, each holding
 * a code, an English description and a German text. Every static entry below is built through the
 * public constructor, which appends it to the shared static List as the type initializes.
 * GetTable0162 searches that list to turn an incoming code or English description back into its
 * entry, and ToString turns an entry back into its code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0162
{
	/// <summary>
	/// The code text; it is one of the two keys GetTable0162 compares and the only text ToString
	/// returns.
	/// </summary>
	public readonly string Value;
	public readonly string Description;
	/// <summary>
	/// Neither GetTable0162 nor ToString reads this field.
	/// </summary>
	public readonly string GermanInterpretation;

	/// <summary>
	/// Registers each new instance in List. Equals is not overridden, so Contains compares
	/// references, and a freshly built instance is never already present. Every instance is
	/// therefore appended, including one that reuses an existing code.
	/// </summary>
	public Table0162(string value, string description, string germanInterpretation)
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
	/// Scans List in declaration order and returns the first entry whose Value or Description
	/// equals matchname under ordinal, case-insensitive comparison. For example, "iv" and
	/// "INTRAVENOUS" both return IV, while "Intravenös" returns null because the German text is not
	/// searched.
	/// </summary>
	public static Table0162 GetTable0162(string matchname)
	{
		if (string.IsNullOrEmpty(matchname))
		{
			return null;
		}

		// Null items are skipped because List is public and mutable, so callers outside the class
		// can insert them.
		return List.Where(item => item != null)
			.Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
			               string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
			.FirstOrDefault();
	}

	/// <summary>
	/// Yields the bare code, so interpolating an entry into a string gives, for example, "PO" and
	/// not "Oral".
	/// </summary>
	public override string ToString()
	{
		return Value;
	}

	/// <summary>
	/// Static initializers run in textual order, so this must stay above the entries. If it were
	/// moved below them, the first constructor call would meet a null list and the type would fail
	/// to initialize.
	/// </summary>
	public static readonly List<Table0162> List = new();
	public static readonly Table0162 AP = new("AP", "Apply Externally", "Externe Applikation");
	public static readonly Table0162 B = new("B", "Buccal", "buccal");
	public static readonly Table0162 DT = new("DT", "Dental", "dental");
	public static readonly Table0162 EP = new("EP", "Epidural", "epidural");
	public static readonly Table0162 ET = new("ET", "Endotrachial Tube*", "ET");
	public static readonly Table0162 GTT = new("GTT", "Gastrostomy Tube", "GTT");
	public static readonly Table0162 GU = new("GU", "GU Irrigant", "Magenspülung");
	public static readonly Table0162 IA = new("IA", "Intra-arterial", "Intraarteriell");
	public static readonly Table0162 IB = new("IB", "Intrabursal", "Intrabursal");
	public static readonly Table0162 IC = new("IC", "Intracardiac", "Intracardial");
	public static readonly Table0162 ICV = new("ICV", "Intracervical (uterus)", "Intracervikal (Uterus)");
	public static readonly Table0162 ID = new("ID", "Intradermal", "Intradermal");
	public static readonly Table0162 IH = new("IH", "Inhalation", "Inhalation");
	public static readonly Table0162 IHA = new("IHA", "Intrahepatic Artery", "IHA");
	public static readonly Table0162 IM = new("IM", "Intramuscular", "Intramuskulär");
	public static readonly Table0162 IMR = new("IMR", "Immerse (Soak) Body Par", "IMR");
	public static readonly Table0162 IN = new("IN", "Intranasal", "Intranasal");
	public static readonly Table0162 IO = new("IO", "Intraocular", "Intraokular");
	public static readonly Table0162 IP = new("IP", "Intraperitoneal", "Intraperitoneal");
	public static readonly Table0162 IS = new("IS", "Intrasynovial", "Intrasynovial");
	public static readonly Table0162 IT = new("IT", "Intrathecal", "Intrathekal");
	public static readonly Table0162 IU = new("IU", "Intrauterine", "Intrauterin");
	public static readonly Table0162 IV = new("IV", "Intravenous", "Intravenös");
	public static readonly Table0162 MM = new("MM", "Mucous Membrane", "Mukosamembran");
	public static readonly Table0162 MTH = new("MTH", "Mouth/Throat", "Mund/Rachen");
	public static readonly Table0162 NG = new("NG", "Nasogastric", "Nasogastral");
	public static readonly Table0162 NP = new("NP", "Nasal Prongs*", "NP");
	public static readonly Table0162 NS = new("NS", "Nasal", "Nasal");
	public static readonly Table0162 NT = new("NT", "Nasotrachial Tube", "NT");
	public static readonly Table0162 OP = new("OP", "Ophthalmic", "In das Auge");
	public static readonly Table0162 OT = new("OT", "Otic", "In das Ohr");
	public static readonly Table0162 OTH = new("OTH", "Other/Miscellaneous", "OTH");
	public static readonly Table0162 PF = new("PF", "Perfusion", "Perfusion");
	public static readonly Table0162 PO = new("PO", "Oral", "Oral");
	public static readonly Table0162 PR = new("PR", "Rectal", "Rektal");
	public static readonly Table0162 RM = new("RM", "Rebreather Mask*", "RM");
	public static readonly Table0162 SC = new("SC", "Subcutaneous", "Subkutan");
	public static readonly Table0162 SD = new("SD", "Soaked Dressing", "SD");
	public static readonly Table0162 SL = new("SL", "Sublingual", "Sublingual");
	public static readonly Table0162 TD = new("TD", "Transdermal", "Transdermal");
	public static readonly Table0162 TL = new("TL", "Translingual", "Translingual");
	public static readonly Table0162 TP = new("TP", "Topical", "Lokal");
	public static readonly Table0162 TRA = new("TRA", "Tracheostomy*", "TRA");
	public static readonly Table0162 UR = new("UR", "Urethral", "Urethral");
	public static readonly Table0162 VG = new("VG", "Vaginal", "Vaginal");
	public static readonly Table0162 VM = new("VM", "Ventimask", "VM");
	public static readonly Table0162 WND = new("WND", "Wound", "WND");
}
