/*
 * Defines container status codes as self-registering static instances and resolves a code or
 * description, ignoring case, to the first matching entry or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{	

	public class Table0370 {

		public readonly string Value;
		public readonly string Description;
		public readonly string GermanInterpretation;

		public Table0370( string value, string description, string germanInterpretation)
		{
			Value = value;
			Description = description;
			GermanInterpretation = germanInterpretation;
			if(!List.Contains(this)) { List.Add(this); }
		}
		
		public static Table0370 GetTable0370 (string matchname)
		{
			if (String.IsNullOrEmpty(matchname)) { return null; }
			return List.Where(item => item != null)
				        .Where(item => (String.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||String.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)))
				        .FirstOrDefault();
		}
		
		/// <summary>
		/// Declared ahead of the entries because each entry's constructor adds itself here during
		/// static initialization.
		/// </summary>
		public static readonly List< Table0370> List = new List< Table0370>();
		
		public static readonly Table0370 Archived = new Table0370("A", "Archived", "Archived");
		public static readonly Table0370 Identified = new Table0370("I", "Identified", "Identified");
		/// <summary>
		/// Codes do not follow field-name initials: InPosition is "P" and InProcess is "O", so
		/// GetTable0370("P") returns InPosition.
		/// </summary>
		public static readonly Table0370 InPosition = new Table0370("P", "In Position", "In Position");
		public static readonly Table0370 InProcess = new Table0370("O", "In Process", "In Process");
		/// <summary>
		/// GermanInterpretation here is the code "R", while the other entries repeat the English
		/// description.
		/// </summary>
		public static readonly Table0370 ProcessCompleted = new Table0370("R", "Process Completed", "R");
		public static readonly Table0370 LeftEquipment = new Table0370("L", "Left Equipment", "Left Equipment");
		public static readonly Table0370 Missing = new Table0370("M", "Missing", "Missing");
		public static readonly Table0370 ContainerUnavailable = new Table0370("X", "Container Unavailable", "Container Unavailable");
		public static readonly Table0370 Unknown = new Table0370("U", "Unknown", "Unknown");
		
		/// <summary>Returns a string that represents the object.</summary>
		/// <returns>A string that represents the object</returns>
		public override string ToString ()
		{
			return Value;
		}
	}
}
