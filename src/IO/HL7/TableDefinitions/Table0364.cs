/*
 * Defines the note and comment type codes as self-registering static instances and resolves an
 * input string to one of them by code or description.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{	

	public class Table0364 {

		public readonly string Value;
		public readonly string Description;
		public readonly string GermanInterpretation;

		public Table0364( string value, string description, string germanInterpretation)
		{
			Value = value;
			Description = description;
			GermanInterpretation = germanInterpretation;
			if(!List.Contains(this)) { List.Add(this); }
		}
		
		/// <summary>
		/// Codes that begin with digits match the same way as letter codes: GetTable0364("1r")
		/// returns PrimaryReason. A lookup of "duplicate/interaction reason" must include the slash
		/// to match DuplicateInteractionReason.
		/// </summary>
		public static Table0364 GetTable0364 (string matchname)
		{
			if (String.IsNullOrEmpty(matchname)) { return null; }
			return List.Where(item => item != null)
				        .Where(item => (String.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||String.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)))
				        .FirstOrDefault();
		}
		
		/// <summary>
		/// Declared before the entries on purpose. Moving it below them would leave it null when
		/// the first constructor calls Contains, breaking type initialization.
		/// </summary>
		public static readonly List< Table0364> List = new List< Table0364>();
		
		/// <summary>
		/// GermanInterpretation repeats the English description in every entry of this table.
		/// </summary>
		public static readonly Table0364 PatientInstructions = new Table0364("PI", "Patient Instructions", "Patient Instructions");
		public static readonly Table0364 AncillaryInstructions = new Table0364("AI", "Ancillary Instructions", "Ancillary Instructions");
		public static readonly Table0364 GeneralInstructions = new Table0364("GI", "General Instructions", "General Instructions");
		public static readonly Table0364 PrimaryReason = new Table0364("1R", "Primary Reason", "Primary Reason");
		public static readonly Table0364 SecondaryReason = new Table0364("2R", "Secondary Reason", "Secondary Reason");
		public static readonly Table0364 GeneralReason = new Table0364("GR", "General Reason", "General Reason");
		public static readonly Table0364 Remark = new Table0364("RE", "Remark", "Remark");
		public static readonly Table0364 DuplicateInteractionReason = new Table0364("DR", "Duplicate/Interaction Reason", "Duplicate/Interaction Reason");
		
		/// <summary>Returns a string that represents the object.</summary>
		/// <returns>A string that represents the object</returns>
		public override string ToString ()
		{
			// Gives the two-character code, e.g. "GR" for GeneralReason.
			return Value;
		}
	}
}
