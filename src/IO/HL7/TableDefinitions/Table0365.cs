/*
 * Defines the equipment state codes as static instances that add themselves to a shared list
 * during type initialization. Lookup matches a case-insensitive code or full description against
 * that list in declaration order and returns the first hit or null. ToString gives back the code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{	

	public class Table0365 {

		public readonly string Value;
		public readonly string Description;
		public readonly string GermanInterpretation;

		/// <summary>
		/// Appends even duplicates, because List.Contains falls back to reference equality here and
		/// a fresh object is never found. A caller-built instance that reuses a code is shadowed in
		/// lookups by the earlier static entry.
		/// </summary>
		public Table0365( string value, string description, string germanInterpretation)
		{
			Value = value;
			Description = description;
			GermanInterpretation = germanInterpretation;
			if(!List.Contains(this)) { List.Add(this); }
		}
		
		/// <summary>
		/// Description lookup requires the whole sentence with its punctuation: "software is ready,
		/// hardware not yet" returns IN, while "Software is ready" returns null. Null or empty
		/// input returns null before the list is touched.
		/// </summary>
		public static Table0365 GetTable0365 (string matchname)
		{
			if (String.IsNullOrEmpty(matchname)) { return null; }
			return List.Where(item => item != null)
				        .Where(item => (String.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||String.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)))
				        .FirstOrDefault();
		}
		
		/// <summary>
		/// Has to precede the entries below, since static initializers run top to bottom and each
		/// entry's constructor uses this list.
		/// </summary>
		public static readonly List< Table0365> List = new List< Table0365>();
		
		public static readonly Table0365 IN = new Table0365("IN", "Software is ready, hardware not yet", "Software is ready, hardware not yet");
		public static readonly Table0365 CO = new Table0365("CO", "Configuring", "Configuring");
		public static readonly Table0365 PU = new Table0365("PU", "Software and hardware are not yet ready", "Software and hardware are not yet ready");
		public static readonly Table0365 RS = new Table0365("RS", "Software and hardware are ready, but user action is required to start", "Software and hardware are ready, but user action is required to start");
		public static readonly Table0365 ID = new Table0365("ID", "Successfully started, new orders can be accepted, currently no orders are present", "Successfully started, new orders can be accepted, currently no orders are present");
		public static readonly Table0365 OP = new Table0365("OP", "Successfully started, new orders can be accepted", "Successfully started, new orders can be accepted");
		public static readonly Table0365 CL = new Table0365("CL", "Clearing", "Clearing");
		public static readonly Table0365 PA = new Table0365("PA", "Pausing", "Pausing");
		public static readonly Table0365 PD = new Table0365("PD", "User action is required to continue", "User action is required to continue");
		public static readonly Table0365 ES = new Table0365("ES", "Error, remaining orders can be finished, new orders cannot be accepted", "Error, remaining orders can be finished, new orders cannot be accepted");
		public static readonly Table0365 TS = new Table0365("TS", "Transport stopped", "Transport stopped");
		public static readonly Table0365 SS = new Table0365("SS", "Sampling stopped", "Sampling stopped");
		public static readonly Table0365 SD = new Table0365("SD", "Shutting down", "Shutting down");
		public static readonly Table0365 DI = new Table0365("DI", "Diagnose", "Diagnose");
		public static readonly Table0365 MA = new Table0365("MA", "Maintenance", "Maintenance");
		public static readonly Table0365 FL = new Table0365("FL", "Failure, remaining orders are aborted, new orders cannot be accepted", "Failure, remaining orders are aborted, new orders cannot be accepted");
		/// <summary>
		/// UNK is the only three-letter code here. Matching is whole-string, so "UN" does not find
		/// it.
		/// </summary>
		public static readonly Table0365 UNK = new Table0365("UNK", "Unknown", "Unknown");
		public static readonly Table0365 LT = new Table0365("LT", "For diagnostic instruments: some test types are unavailable", "For diagnostic instruments: some test types are unavailable");
		
		/// <summary>Returns a string that represents the object.</summary>
		/// <returns>A string that represents the object</returns>
		public override string ToString ()
		{
			// Returns the code, e.g. "OP", not the description.
			return Value;
		}
	}
}
