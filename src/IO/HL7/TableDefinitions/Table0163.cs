/*
 * Holds a fixed catalogue of coded body sites and application places, each with a code, an English
 * description and a German text. Each static entry registers itself in the shared List through the
 * constructor while the type initializes. GetTable0163 maps a code or an English description back
 * to the entry, and ToString gives the code back. The order of declarations matters twice: List
 * must be initialized before any entry, and when two entries could match the same text, the one
 * declared earlier is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0163
{
	/// <summary>
	/// Value and Description are the only keys lookup compares; Value is also what ToString
	/// returns.
	/// </summary>
	public readonly string Value;
	public readonly string Description;
	public readonly string GermanInterpretation;

	/// <summary>
	/// Appends the new instance to List unless that same reference is already there. A new object
	/// is never in the list yet, so each construction, including one made outside this class, adds
	/// one more entry for the rest of the process.
	/// </summary>
	public Table0163(string value, string description, string germanInterpretation)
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
	/// Returns null for null or empty input without touching List.
	/// </summary>
	public static Table0163 GetTable0163(string matchname)
	{
		if (string.IsNullOrEmpty(matchname))
		{
			return null;
		}

		// A linear scan over roughly fifty entries. Matching is exact apart from letter case, so
		// "right eye" returns OD, "ou" returns OU, and a partial text such as "Eye" returns null.
		return List.Where(item => item != null)
			.Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
			               string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
			.FirstOrDefault();
	}

	/// <summary>
	/// Returns the code, for example "RD" for the right deltoid entry.
	/// </summary>
	public override string ToString()
	{
		return Value;
	}

	/// <summary>
	/// Must be declared before the entries below, because static fields initialize top to bottom
	/// and the constructor writes into this list.
	/// </summary>
	public static readonly List<Table0163> List = new();
	public static readonly Table0163 BE = new("BE", "Bilateral Ears", "Beide Ohren");
	public static readonly Table0163 BN = new("BN", "Bilateral Nares", "Beide Nasenlöcher");
	public static readonly Table0163 BU = new("BU", "Buttock", "Gesäß");
	public static readonly Table0163 CT = new("CT", "Chest Tube", "Thoraxdrainage");
	public static readonly Table0163 LA = new("LA", "Left Arm", "Linker Arm");
	public static readonly Table0163 LAC = new("LAC", "Left Anterior Chest", "Linke vordere Brust");
	public static readonly Table0163 LACF = new("LACF", "Left Antecubital Fossa", "Linke Ellenbeuge");
	public static readonly Table0163 LD = new("LD", "Left Deltoid", "Deltamuskel");
	public static readonly Table0163 LE = new("LE", "Left Ear", "Linkes Ohr");
	public static readonly Table0163 LEJ = new("LEJ", "Left External Jugular", "Linke äußere Halsschlagader");
	public static readonly Table0163 LF = new("LF", "Left Foot", "Linker Fuß");
	public static readonly Table0163 LG = new("LG", "Left Gluteus Medius", "Linker Gesäßmuskel");
	public static readonly Table0163 LH = new("LH", "Left Hand", "Linke Hand");
	public static readonly Table0163 LIJ = new("LIJ", "Left Internal Jugular", "Linke innere Halsschlagader");
	public static readonly Table0163 LLAQ = new("LLAQ", "Left Lower Abd Quadrant", "Linker Unterbauch-Quadrant");
	public static readonly Table0163 LLFA = new("LLFA", "Left Lower Forearm", "Linker Unterarm");
	public static readonly Table0163 LMFA = new("LMFA", "Left Mid Forearm", "Linker mittlerer Unterarm");
	public static readonly Table0163 LN = new("LN", "Left Naris", "Linkes Nasenloch");
	public static readonly Table0163 LPC = new("LPC", "Left Posterior Chest", "Linke hintere Brust");
	public static readonly Table0163 LSC = new("LSC", "Left Subclavian", "Linkes Schlüsselbein");
	public static readonly Table0163 LT = new("LT", "Left Thigh", "Linker Oberschenkel");
	public static readonly Table0163 LUA = new("LUA", "Left Upper Arm", "Linker Oberarm");
	public static readonly Table0163 LUAQ = new("LUAQ", "Left Upper Abd Quadrant", "Linker Oberbauch-Quadrant");
	public static readonly Table0163 LUFA = new("LUFA", " Left Upper Forearm", "Linker oberer Unterarm");
	public static readonly Table0163 LVG = new("LVG", "Left Ventragluteal", "Linker Ventrogluteal");
	public static readonly Table0163 LVL = new("LVL", "Left Vastus Lateralis", "Links Vastus Lateralis");
	public static readonly Table0163 NB = new("NB", "Nebulized", "Vernebelt");
	/// <summary>
	/// The codes OD, OS and OU do not share a prefix with their descriptions, so a lookup by the
	/// English text "Right Eye" is needed to reach OD by description.
	/// </summary>
	public static readonly Table0163 OD = new("OD", "Right Eye", "Rechtes Auge");
	public static readonly Table0163 OS = new("OS", "Left Eye", "Linkes Auge");
	public static readonly Table0163 OU = new("OU", "Bilateral Eyes", "Beide Auge");
	public static readonly Table0163 PA = new("PA", "Perianal", "Perianal");
	public static readonly Table0163 PERIN = new("PERIN", "Perineal", "Damm");
	public static readonly Table0163 RA = new("RA", "Right Arm", "rechter Arm");
	public static readonly Table0163 RAC = new("RAC", "Right Anterior Chest", "Rechte vordere Brust");
	public static readonly Table0163 RACF = new("RACF", "Right Antecubital Fossa", "Rechte Ellenbeuge");
	public static readonly Table0163 RD = new("RD", "Right Deltoid", "Rechter Deltamuskel");
	public static readonly Table0163 RE = new("RE", "Right Ear", "Rechtes Ohr");
	public static readonly Table0163 REJ = new("REJ", "Right External Jugular", "REJ");
	public static readonly Table0163 RF = new("RF", "Right Foot", "rechter Fuß");
	public static readonly Table0163 RG = new("RG", "Right Gluteus Medius", "Rechter Gesäßmuskel");
	public static readonly Table0163 RH = new("RH", "Right Hand", "Rechte Hand");
	public static readonly Table0163 RIJ = new("RIJ", "Right Internal Jugular", "Rechter interner Halsschlagader");
	public static readonly Table0163 RLAQ = new("RLAQ", "Right Lower Abd Quadrant", "Rechter Unterbauch-Quadrant");
	public static readonly Table0163 RLFA = new("RLFA", "Right Lower Forearm", "Rechter Unterarm");
	public static readonly Table0163 RMFA = new("RMFA", "Right Mid Forearm", "Rechter mittlerer Unterarm");
	public static readonly Table0163 RN = new("RN", "Right Naris", "Rechtes Nasenloch");
	public static readonly Table0163 RPC = new("RPC", "Right Posterior Chest", "Rechte hintere Brust");
	/// <summary>
	/// The German wording mirrors LSC's; only Value and Description are used by lookup.
	/// </summary>
	public static readonly Table0163 RSC = new("RSC", "Right Subclavian", "Rechtes Schlüsselbein");
	public static readonly Table0163 RT = new("RT", "Right Thigh", "Rechter Oberschenekl");
	public static readonly Table0163 RUA = new("RUA", "Right Upper Arm", "Rechter Oberarm");
	public static readonly Table0163 RUAQ = new("RUAQ", "Right Upper Abd Quadrant", "Rechter Oberbauch-Quadrant");
	public static readonly Table0163 RUFA = new("RUFA", "Right Upper Forearm", "Rechter oberer Unterarm");
	public static readonly Table0163 RVG = new("RVG", "Right Ventragluteal", "Rechter Ventragluteal");
	/// <summary>
	/// The German text matches the English description; lookup never reads
	/// GermanInterpretation.
	/// </summary>
	public static readonly Table0163 RVL = new("RVL", "Right Vastus Lateralis", "Rechter Vastus Lateralis");
}
