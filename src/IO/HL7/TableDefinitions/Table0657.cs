/*
 * Holds three sterilizer-type entries coded "1" to "3" and resolves a string to one by code or
 * description, ignoring case. The constructor appends every instance to the static List.
 * GetTable0657 scans that list in registration order and returns the first match, or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;
public class Table0657
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;
    public static readonly List<Table0657> List = new List<Table0657>();
    /// <summary>
    /// The field name differs from the code, which is "1"; ToString therefore yields "1".
    /// </summary>
    public static readonly Table0657 EOGasSterilizer = new Table0657("1", "EO Gas Sterilizer", "EO Gas Sterilizer");
    public static readonly Table0657 SteamSterilizer = new Table0657("2", "Steam Sterilizer", "Steam Sterilizer");
    public static readonly Table0657 PeraceticAcid = new Table0657("3", "Peracetic Acid", "Peracetic Acid");

    public Table0657(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;        
        if (!List.Contains(this))
        {
            // Contains compares references, so a new instance is always added.
            List.Add(this);
        }
    }

	public static Table0657 GetTable0657(string matchname)
	{
			if (string.IsNullOrEmpty(matchname))
			{
					return null;
			}
			
            // "steam sterilizer" and "2" both return SteamSterilizer.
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
        return Value;
    }
}
