using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{	

	/// <summary>
	/// One HL7 code table. Every instance registers itself in List, so lookups see each constructed
	/// entry, including any built outside this class.
	/// </summary>
	public class Table0356 {

		public readonly string Value;
		public readonly string Description;
		public readonly string GermanInterpretation;

		public Table0356( string value, string description, string germanInterpretation)
		{
			Value = value;
			Description = description;
			GermanInterpretation = germanInterpretation;
			// Each instance joins List here. This relies on List being assigned before the static
			// entries below run, because static fields initialise in textual order. Moving List
			// below the entries would make it null at this point and throw.
			if(!List.Contains(this)) { List.Add(this); }
		}
		
		/// <summary>
		/// Matches the code in Value or the English Description, ignoring case. A null or empty
		/// argument, or one with no match, returns null. The first match in declaration order wins.
		/// </summary>
		public static Table0356 GetTable0356 (string matchname)
		{
			if (String.IsNullOrEmpty(matchname)) { return null; }
			return List.Where(item => item != null)
				        .Where(item => (String.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||String.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)))
				        .FirstOrDefault();
		}
		
		/// <summary>
		/// Must stay declared above the entries so it exists when their constructors add to it.
		/// </summary>
		public static readonly List< Table0356> List = new List< Table0356>();
		
		/// <summary>
		/// This standard is titled "Information Technology - Character Code Structure and Extension Technique".
		/// </summary>
		public static readonly Table0356 ISO_2022_1994 = new Table0356("ISO 2022-1994", "This standard is titled \"Information Technology - Character Code Structure and Extension Technique\".", "This standard is titled \"Information Technology - Character Code Structure and Extension Technique\".");
		/// <summary>
		/// The character set switching mode specified in HL7 2.5, section 2.7.2 and section 2.A.46, "XPN - extended person name".
		/// </summary>
		public static readonly Table0356 ACSHS_2_3 = new Table0356("2.3", "The character set switching mode specified in HL7 2.5, section 2.7.2 and section 2.A.46, \"XPN - extended person name\".", "The character set switching mode specified in HL7 2.5, section 2.7.2 and section 2.A.46, \"XPN - extended person name\".");
		
		/// <summary>Returns a string that represents the object.</summary>
		/// <returns>A string that represents the object</returns>
		public override string ToString ()
		{
			// Returns the bare code, so string formatting of an entry writes the code into the
			// message.
			return Value;
		}
	}
}
