/*
 * Defines the equipment command codes as static instances that each register in a shared list
 * while the type initializes, and maps an incoming code or description back to its instance.
 * Matching is ordinal, ignores case, and takes the first entry in declaration order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{	

	public class Table0368 {

		public readonly string Value;
		public readonly string Description;
		public readonly string GermanInterpretation;

		/// <summary>
		/// Every instance, static or caller-made, is appended. Because of reference equality, the
		/// Contains check does not stop two entries sharing a code.
		/// </summary>
		public Table0368( string value, string description, string germanInterpretation)
		{
			Value = value;
			Description = description;
			GermanInterpretation = germanInterpretation;
			if(!List.Contains(this)) { List.Add(this); }
		}
		
		/// <summary>
		/// Returns null for null or empty input. GetTable0368("rc") and GetTable0368("remote
		/// control request") both return RC, while "Remote Control" returns null because partial
		/// text never matches.
		/// </summary>
		public static Table0368 GetTable0368 (string matchname)
		{
			if (String.IsNullOrEmpty(matchname)) { return null; }
			return List.Where(item => item != null)
				        .Where(item => (String.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||String.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)))
				        .FirstOrDefault();
		}
		
		/// <summary>
		/// Declared before the entries because static initializers run in textual order and the
		/// constructors need it.
		/// </summary>
		public static readonly List< Table0368> List = new List< Table0368>();
		
		public static readonly Table0368 SA = new Table0368("SA", "Sampling", "Sampling");
		public static readonly Table0368 LO = new Table0368("LO", "Load", "Load");
		public static readonly Table0368 UN = new Table0368("UN", "Unload", "Unload");
		public static readonly Table0368 LK = new Table0368("LK", "Lock", "Lock");
		public static readonly Table0368 UC = new Table0368("UC", "Unlock", "Unlock");
		public static readonly Table0368 TT = new Table0368("TT", "Transport To", "Transport To");
		public static readonly Table0368 CN = new Table0368("CN", "Clear Notification", "Clear Notification");
		/// <summary>
		/// The slash is part of the description, so a lookup by description needs
		/// "Initialize/Initiate" in full.
		/// </summary>
		public static readonly Table0368 IN = new Table0368("IN", "Initialize/Initiate", "Initialize/Initiate");
		public static readonly Table0368 SU = new Table0368("SU", "Setup", "Setup");
		public static readonly Table0368 CL = new Table0368("CL", "Clear", "Clear");
		public static readonly Table0368 PA = new Table0368("PA", "Pause", "Pause");
		public static readonly Table0368 RE = new Table0368("RE", "Resume", "Resume");
		/// <summary>
		/// A description lookup must reproduce the stored text "Emergency -stop" exactly, space and
		/// hyphen included, apart from case.
		/// </summary>
		public static readonly Table0368 ES = new Table0368("ES", "Emergency -stop", "Emergency -stop");
		public static readonly Table0368 LC = new Table0368("LC", "Local Control Request", "Local Control Request");
		public static readonly Table0368 RC = new Table0368("RC", "Remote Control Request", "Remote Control Request");
		public static readonly Table0368 AB = new Table0368("AB", "Abort", "Abort");
		public static readonly Table0368 EN = new Table0368("EN", "Enable Sending Events", "Enable Sending Events");
		public static readonly Table0368 DI = new Table0368("DI", "Disable Sending Events", "Disable Sending Events");
		public static readonly Table0368 EX = new Table0368("EX", "Execute", "Execute");
		public static readonly Table0368 AF = new Table0368("AF", "Aliquot From container", "Aliquot From container");
		public static readonly Table0368 AT = new Table0368("AT", "Aliquot To container", "Aliquot To container");
		
		/// <summary>Returns a string that represents the object.</summary>
		/// <returns>A string that represents the object</returns>
		public override string ToString ()
		{
			return Value;
		}
	}
}
