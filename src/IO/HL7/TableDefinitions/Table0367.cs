/*
 * Defines the alert-level codes as static instances registered in a shared list at type
 * initialization, resolvable by code or description ignoring case.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{	

	public class Table0367 {

		public readonly string Value;
		public readonly string Description;
		public readonly string GermanInterpretation;

		public Table0367( string value, string description, string germanInterpretation)
		{
			Value = value;
			Description = description;
			GermanInterpretation = germanInterpretation;
			if(!List.Contains(this)) { List.Add(this); }
		}
		
		public static Table0367 GetTable0367 (string matchname)
		{
			if (String.IsNullOrEmpty(matchname)) { return null; }
			return List.Where(item => item != null)
				        .Where(item => (String.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||String.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)))
				        .FirstOrDefault();
		}
		
		/// <summary>
		/// Kept above the entries because their constructors add to it during static
		/// initialization.
		/// </summary>
		public static readonly List< Table0367> List = new List< Table0367>();
		
		public static readonly Table0367 Normal = new Table0367("N", "Normal", "Normal");
		/// <summary>
		/// The field named Remote holds code "W", "Warning"; GetTable0367("W") and
		/// GetTable0367("warning") both return this instance.
		/// </summary>
		public static readonly Table0367 Remote = new Table0367("W", "Warning", "Warning");
		public static readonly Table0367 Serious = new Table0367("S", "Serious", "Serious");
		public static readonly Table0367 Critical = new Table0367("C", "Critical", "Critical");
		
		/// <summary>Returns a string that represents the object.</summary>
		/// <returns>A string that represents the object</returns>
		public override string ToString ()
		{
			// ToString yields the single letter, e.g. "C" for Critical.
			return Value;
		}
	}
}
