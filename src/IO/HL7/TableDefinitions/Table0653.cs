/*
 * Holds six date-format entries coded "1" to "6" and resolves a string to one by code or by its
 * pattern text, ignoring case. Entries register in the static List in declaration order, and
 * GetTable0653 returns the first match, or null. The pattern strings are only stored and compared
 * here; nothing in this class parses dates with them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;
public class Table0653
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;
    public static readonly List<Table0653> List = new List<Table0653>();
    public static readonly Table0653 USA = new Table0653("1", "mm/dd/yy", "mm/dd/yy");
    public static readonly Table0653 ANSI = new Table0653("2", "yy.mm.dd", "yy.mm.dd");
    public static readonly Table0653 Britain = new Table0653("3", "dd/mm/yy", "dd/mm/yy");
    /// <summary>
    /// GetTable0653("4") and GetTable0653("dd.mm.yy") both return Germany.
    /// </summary>
    public static readonly Table0653 Germany = new Table0653("4", "dd.mm.yy", "dd.mm.yy");
    public static readonly Table0653 Japan = new Table0653("5", "yy/mm/dd", "yy/mm/dd");
    /// <summary>
    /// Because matching ignores case, "yymmdd" and "YYMMDD" both resolve to ISO.
    /// </summary>
    public static readonly Table0653 ISO = new Table0653("6", "Yymmdd", "Yymmdd");

    public Table0653(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;        
        if (!List.Contains(this))
        {
            List.Add(this);
        }
    }

	public static Table0653 GetTable0653(string matchname)
	{
			if (string.IsNullOrEmpty(matchname))
			{
					return null;
			}
			
            // Comparison is ordinal, so the separators "/" and "." must match exactly: "dd-mm-yy"
            // finds nothing.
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
