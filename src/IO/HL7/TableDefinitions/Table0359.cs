/*
 * Defines the diagnosis-ranking code set as fixed static instances that register themselves in a
 * shared static list as the type initializes, and resolves a code or a description back to its
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{	

	public class Table0359 {

		public readonly string Value;
		public readonly string Description;
		public readonly string GermanInterpretation;

		public Table0359( string value, string description, string germanInterpretation)
		{
			Value = value;
			Description = description;
			GermanInterpretation = germanInterpretation;
			if(!List.Contains(this)) { List.Add(this); }
		}
		
		public static Table0359 GetTable0359 (string matchname)
		{
			if (String.IsNullOrEmpty(matchname)) { return null; }
			// Example: GetTable0359("1") and GetTable0359("the PRIMARY diagnosis") both return
			// Diagnosis1, while null or "" returns null before the list is scanned.
			return List.Where(item => item != null)
				        .Where(item => (String.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||String.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)))
				        .FirstOrDefault();
		}
		
		/// <summary>
		/// Must stay declared above the entries, because static initializers run in textual order.
		/// An entry built before this list exists would call Contains on null, and type
		/// initialization would fail.
		/// </summary>
		public static readonly List< Table0359> List = new List< Table0359>();
		
		public static readonly Table0359 NotIncluded = new Table0359("0", "Not included in diagnosis ranking", "0");
		public static readonly Table0359 Diagnosis1 = new Table0359("1", "The primary diagnosis", "1");
		public static readonly Table0359 Diagnosis2 = new Table0359("2", "For ranked secondary diagnoses", "2");
		public static readonly Table0359 Diagnosis3 = new Table0359("3", "For tertiary diagnosis", "3");
		public static readonly Table0359 Diagnosis4 = new Table0359("4", "For quaternary diagnosis", "4");
		
		/// <summary>Returns a string that represents the object.</summary>
		/// <returns>A string that represents the object</returns>
		public override string ToString ()
		{
			return Value;
		}
	}
}
