/*
 * Holds two register-status entries and looks one up by code or by description, ignoring case. The
 * constructor fills the shared List as each static initializer runs top to bottom, and
 * GetTable0572 walks List in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;
public class Table0572
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;
    /// <summary>
    /// Declared ahead of RVAT and UVAT so that it is already allocated when their constructors add
    /// to it.
    /// </summary>
    public static readonly List<Table0572> List = new List<Table0572>();
    public static readonly Table0572 RVAT = new Table0572("RVAT", "Registered in VAT register", "Registered in VAT register");
    public static readonly Table0572 UVAT = new Table0572("UVAT", "Unregistered in VAT register", "Unregistered in VAT register");

    public Table0572(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;        
        if (!List.Contains(this))
        {
            List.Add(this);
        }
    }

	public static Table0572 GetTable0572(string matchname)
	{
			// A null or "" argument returns null without scanning.
			if (string.IsNullOrEmpty(matchname))
			{
					return null;
			}
			
            // "rvat" returns RVAT, and "unregistered in vat register" returns UVAT. A partial
            // string such as "VAT" finds nothing.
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
