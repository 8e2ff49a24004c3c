/*
 * Holds encoding choices, registered in List at class initialization. GetTable0299 resolves them
 * by a case-insensitive match on either the code or the Description, and ToString returns the
 * code.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0299
{
    public static readonly List<Table0299> List = [];
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    public Table0299(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;

        if (!List.Contains(this))
        {
            List.Add(this);
        }
    }

    public static Table0299 GetTable0299(string matchname)
    {
        if (string.IsNullOrEmpty(matchname)) return null;
        return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
    }
    /// <summary>
    /// NoEncoding uses the code "A", so a lookup of "a" or "No encoding" returns it. Its German
    /// text "Ohne Kodierung" is not searched and gives null.
    /// </summary>
    public static readonly Table0299 NoEncoding = new Table0299("A", "No encoding", "Ohne Kodierung"); // No encoding
    public static readonly Table0299 Hex = new Table0299("Hex", "Hexadecimal encoding", "Hex"); // Hexadecimal encoding
    /// <summary>
    /// Value and Description are both "Base64", so a lookup by either text returns this same entry.
    /// </summary>
    public static readonly Table0299 Base64 = new Table0299("Base64", "Base64", "Base64"); // Base64
    public override string ToString() { return Value; }
}
