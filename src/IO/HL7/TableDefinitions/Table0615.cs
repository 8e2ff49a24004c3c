/*
 * Holds two token-type entries and resolves a string to one by code or description, ignoring case.
 * Construction registers each entry in the static List in declaration order, and GetTable0615
 * returns the first match from that list, or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;
public class Table0615
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;
    public static readonly List<Table0615> List = new List<Table0615>();
    public static readonly Table0615 KERB = new Table0615("KERB", "Kerberos Service Ticket", "Kerberos Service Ticket");
    /// <summary>
    /// Code and description differ, so "saml" and "authenticated user identity assertion" both
    /// resolve to this entry.
    /// </summary>
    public static readonly Table0615 SAML = new Table0615("SAML", "Authenticated User Identity Assertion", "Authenticated User Identity Assertion");

    public Table0615(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;        
        // Contains compares references, so each new instance is added even if an entry with the
        // same Value already exists.
        if (!List.Contains(this))
        {
            List.Add(this);
        }
    }

	public static Table0615 GetTable0615(string matchname)
	{
			if (string.IsNullOrEmpty(matchname))
			{
					return null;
			}
			
            // A match needs the whole string, so "Kerberos" alone returns null.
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
