/*
 * Defines the specimen role codes as single-letter static instances registered in a shared list
 * during type initialization, with lookup by code or description ignoring case. ToString returns
 * the letter.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{	

	public class Table0369 {

		public readonly string Value;
		public readonly string Description;
		public readonly string GermanInterpretation;

		public Table0369( string value, string description, string germanInterpretation)
		{
			Value = value;
			Description = description;
			GermanInterpretation = germanInterpretation;
			if(!List.Contains(this)) { List.Add(this); }
		}
		
		/// <summary>
		/// Empty or null input returns null, and no default role is substituted. A blank component
		/// therefore does not resolve to P here, even though P's description calls it the default.
		/// </summary>
		public static Table0369 GetTable0369 (string matchname)
		{
			if (String.IsNullOrEmpty(matchname)) { return null; }
			return List.Where(item => item != null)
				        .Where(item => (String.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||String.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)))
				        .FirstOrDefault();
		}
		
		/// <summary>
		/// Must come before the entries, whose constructors add themselves to it as the static
		/// fields initialize.
		/// </summary>
		public static readonly List< Table0369> List = new List< Table0369>();
		
		/// <summary>
		/// GermanInterpretation holds the code letter again rather than text, so callers wanting
		/// readable text must use Description.
		/// </summary>
		public static readonly Table0369 B = new Table0369("B", "Blind Sample", "B");
		public static readonly Table0369 C = new Table0369("C", "Calibrator", "C");
		public static readonly Table0369 E = new Table0369("E", "Electronic QC, used with manufactured reference providing signals that simulate QC results", "E");
		public static readonly Table0369 F = new Table0369("F", "Specimen used for testing proficiency of the organization performing the testing (Filler)", "F");
		public static readonly Table0369 G = new Table0369("G", "Group (where a specimen consists of multiple individual elements that are not individually identified)", "G");
		public static readonly Table0369 H = new Table0369("H", "This identifies a parent specimen to the specimen that is submitted for testing", "H");
		/// <summary>
		/// Code "L" stands for pool, not for the first letter of that word, so look it up by "L" or
		/// by its full description.
		/// </summary>
		public static readonly Table0369 L = new Table0369("L", "Pool (aliquots of individual specimens combined to form a single specimen representing all of the components.)", "L");
		public static readonly Table0369 O = new Table0369("O", "Specimen used for testing Operator Proficiency", "O");
		public static readonly Table0369 P = new Table0369("P", "Patient (default if blank component value)", "P");
		public static readonly Table0369 Q = new Table0369("Q", "Control specimen", "Q");
		public static readonly Table0369 R = new Table0369("R", "Replicate (of patient sample as a control)", "R");
		public static readonly Table0369 V = new Table0369("V", "Verifying Calibrator, used for periodic calibration checks", "V");
		
		/// <summary>Returns a string that represents the object.</summary>
		/// <returns>A string that represents the object</returns>
		public override string ToString ()
		{
			return Value;
		}
	}
}
