/*
 * Holds the cycle-type entries, each with a three-character code, and resolves a string to one by
 * code or description, ignoring case. The static List is declared first so each entry's
 * constructor can append to it during static initialization, in declaration order. GetTable0702
 * walks that list and returns the first entry whose Value or Description equals the input, or
 * null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;
public class Table0702
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;
    public static readonly List<Table0702> List = new List<Table0702>();
    /// <summary>
    /// Field names differ from codes: Flash holds "FLS". Serialized output and code lookups use
    /// Value, not the field name.
    /// </summary>
    public static readonly Table0702 Flash = new Table0702("FLS", "Flash", "Flash");
    public static readonly Table0702 Prevac = new Table0702("PRV", "Prevac", "Prevac");
    public static readonly Table0702 Gravity = new Table0702("GRV", "Gravity", "Gravity");
    public static readonly Table0702 Liquid = new Table0702("LQD", "Liquid", "Liquid");
    public static readonly Table0702 Express = new Table0702("EXP", "Express", "Express");
    public static readonly Table0702 Dart = new Table0702("DRT", "Dart", "Dart");
    /// <summary>
    /// "dart" resolves to Dart only, not this entry, because the whole description must match.
    /// </summary>
    public static readonly Table0702 DartWarmUpCycle = new Table0702("DRW", "Dart Warm-up Cycle", "Dart Warm-up Cycle");
    public static readonly Table0702 Thermal = new Table0702("THR", "Thermal", "Thermal");
    public static readonly Table0702 Isothermal = new Table0702("ISO", "Isothermal", "Isothermal");
    public static readonly Table0702 BowieDickTest = new Table0702("BWD", "Bowie-Dick Test", "Bowie-Dick Test");
    public static readonly Table0702 LeakTest = new Table0702("LKT", "Leak Test", "Leak Test");
    /// <summary>
    /// Only the full description, parentheses included, resolves here; "Wrap/SFPP" alone returns
    /// null. "wfp" finds it by code.
    /// </summary>
    public static readonly Table0702 WrapSteam = new Table0702("WFP", "Wrap/Steam Flush Pressure Pulse (Wrap/SFPP)", "Wrap/Steam Flush Pressure Pulse (Wrap/SFPP)");
    public static readonly Table0702 SteamFlushPressurePulse = new Table0702("SFP", "Steam Flush Pressure Pulse", "Steam Flush Pressure Pulse");
    public static readonly Table0702 ChemicalWash = new Table0702("CMW", "Chemical Wash", "Chemical Wash");
    public static readonly Table0702 PeraceticAcid = new Table0702("PEA", "Peracetic Acid", "Peracetic Acid");
    public static readonly Table0702 EOHighTemperature = new Table0702("EOH", "EO High Temperature", "EO High Temperature");
    public static readonly Table0702 EOLowTemperature = new Table0702("EOL", "EO Low Temperature", "EO Low Temperature");
    public static readonly Table0702 CartWash = new Table0702("CRT", "Cart Wash", "Cart Wash");
    public static readonly Table0702 UtensilWash = new Table0702("UTL", "Utensil Wash", "Utensil Wash");
    public static readonly Table0702 InstrumentWash = new Table0702("IST", "Instrument Wash", "Instrument Wash");
    public static readonly Table0702 Glassware = new Table0702("GLS", "Glassware", "Glassware");
    public static readonly Table0702 PlasticGoodsWash = new Table0702("PLA", "Plastic Goods Wash", "Plastic Goods Wash");
    public static readonly Table0702 AnesthesiaRespiratory = new Table0702("ANR", "Anesthesia/Respiratory", "Anesthesia/Respiratory");
    /// <summary>
    /// Here the field name equals the code, and the description is "Gentle", so "gentle" and "gtl"
    /// both resolve.
    /// </summary>
    public static readonly Table0702 GTL = new Table0702("GTL", "Gentle", "Gentle");
    public static readonly Table0702 OptionalWash = new Table0702("OPW", "Optional Wash", "Optional Wash");
    public static readonly Table0702 Bedpans = new Table0702("BDP", "Bedpans", "Bedpans");
    public static readonly Table0702 TrayBasin = new Table0702("TRB", "Tray/Basin", "Tray/Basin");
    public static readonly Table0702 GenPurposwe = new Table0702("GNP", "Gen. Purpose", "Gen. Purpose");
    /// <summary>
    /// "code" matches this entry through its Description, and "cod" through its Value.
    /// </summary>
    public static readonly Table0702 Code = new Table0702("COD", "Code", "Code");
    public static readonly Table0702 Rinse = new Table0702("RNS", "Rinse", "Rinse");
    /// <summary>
    /// A leading digit is no problem for lookup, since comparison is ordinal on strings; "2rs"
    /// returns SecondRinse.
    /// </summary>
    public static readonly Table0702 SecondRinse = new Table0702("2RS", "Second Rinse", "Second Rinse");
    public static readonly Table0702 Decontamination = new Table0702("DEC", "Decontamination", "Decontamination");

    public Table0702(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;        
        if (!List.Contains(this))
        {
            // Contains uses reference equality, so a caller-built instance with an existing code
            // is appended after the predefined entries.
            List.Add(this);
        }
    }

	public static Table0702 GetTable0702(string matchname)
	{
			if (string.IsNullOrEmpty(matchname))
			{
					return null;
			}
			
            // Each call scans linearly from the start, so a predefined entry always wins over a
            // later instance with the same code or description.
            return List
				.Where(item => item != null)
				.Where(item => 
					string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
					string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)
				)
				.FirstOrDefault();
    }

    public override string ToString()
    {
        // Returns the code, so BowieDickTest formats as "BWD".
        return Value;
    }
}
