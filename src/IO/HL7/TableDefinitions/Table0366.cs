/*
 * Defines a two-entry local/remote code set as self-registering static instances. Lookup maps "L",
 * "local", "R" or "remote" in any case to the matching entry, and anything else, including null or
 * "", to null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{	

	public class Table0366 {

		public readonly string Value;
		public readonly string Description;
		public readonly string GermanInterpretation;

		public Table0366( string value, string description, string germanInterpretation)
		{
			Value = value;
			Description = description;
			GermanInterpretation = germanInterpretation;
			if(!List.Contains(this)) { List.Add(this); }
		}
		
		public static Table0366 GetTable0366 (string matchname)
		{
			if (String.IsNullOrEmpty(matchname)) { return null; }
			return List.Where(item => item != null)
				        .Where(item => (String.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||String.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)))
				        .FirstOrDefault();
		}
		
		/// <summary>
		/// Must be declared above Local and Remote, because static initializers run in order and
		/// their constructors add themselves to this list.
		/// </summary>
		public static readonly List< Table0366> List = new List< Table0366>();
		
		public static readonly Table0366 Local = new Table0366("L", "Local", "Local");
		public static readonly Table0366 Remote = new Table0366("R", "Remote", "Remote");
		
		/// <summary>Returns a string that represents the object.</summary>
		/// <returns>A string that represents the object</returns>
		public override string ToString ()
		{
			return Value;
		}
	}
}
