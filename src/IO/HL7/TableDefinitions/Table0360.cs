/*
 * Defines the degree and licence code set as static instances that each register in a shared
 * static list when the type initializes, and looks an instance up by its code or its English
 * description. Lookup scans that list in declaration order, so the order of the field declarations
 * below decides which entry wins when two match. ToString yields the code, so an entry written
 * into a message or a string shows its short code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{	

	public class Table0360 {

		public readonly string Value;
		public readonly string Description;
		public readonly string GermanInterpretation;

		/// <summary>
		/// Registers every new instance in the shared list, including instances created by callers.
		/// Contains compares by reference because Equals is not overridden here, so a new object is
		/// never already present. Two instances with the same Value both end up listed, and lookups
		/// return the earlier one.
		/// </summary>
		public Table0360( string value, string description, string germanInterpretation)
		{
			Value = value;
			Description = description;
			GermanInterpretation = germanInterpretation;
			if(!List.Contains(this)) { List.Add(this); }
		}
		
		/// <summary>
		/// Returns null for null or empty input without scanning. Otherwise it returns the first
		/// listed entry whose Value or Description equals the input under ordinal, case-ignoring
		/// comparison. GermanInterpretation is not searched, and there is no trimming or partial
		/// matching: "md" and "doctor of medicine" both give MD, while "Doctor of Medicine " with a
		/// trailing space gives null.
		/// </summary>
		public static Table0360 GetTable0360 (string matchname)
		{
			if (String.IsNullOrEmpty(matchname)) { return null; }
			// The null filter only matters if null was added to the public List from outside,
			// since the constructor only ever adds the instance being built.
			return List.Where(item => item != null)
				        .Where(item => (String.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||String.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)))
				        .FirstOrDefault();
		}
		
		/// <summary>
		/// Public and mutable, so anything added or removed here changes what lookups find. It must
		/// stay declared above the entries, because static field initializers run in textual order
		/// and an entry constructed first would call Contains on a null list, failing type
		/// initialization.
		/// </summary>
		public static readonly List< Table0360> List = new List< Table0360>();
		
		/// <summary>
		/// In these entries GermanInterpretation repeats the English description, so it carries no
		/// separate German text.
		/// </summary>
		public static readonly Table0360 PN = new Table0360("PN", "Advanced Practice Nurse", "Advanced Practice Nurse");
		public static readonly Table0360 AAS = new Table0360("AAS", "Associate of Applied Science", "Associate of Applied Science");
		public static readonly Table0360 AA = new Table0360("AA", "Associate of Arts", "Associate of Arts");
		public static readonly Table0360 ABA = new Table0360("ABA", "Associate of Business Administration", "Associate of Business Administration");
		public static readonly Table0360 AE = new Table0360("AE", "Associate of Engineering", "Associate of Engineering");
		public static readonly Table0360 AS = new Table0360("AS", "Associate of Science", "Associate of Science");
		public static readonly Table0360 BA = new Table0360("BA", "Bachelor of Arts", "Bachelor of Arts");
		public static readonly Table0360 BBA = new Table0360("BBA", "Bachelor of Business Administration", "Bachelor of Business Administration");
		public static readonly Table0360 BE = new Table0360("BE", "Bachelor or Engineering", "Bachelor or Engineering");
		public static readonly Table0360 BFA = new Table0360("BFA", "Bachelor of Fine Arts", "Bachelor of Fine Arts");
		public static readonly Table0360 BN = new Table0360("BN", "Bachelor of Nursing", "Bachelor of Nursing");
		public static readonly Table0360 BS = new Table0360("BS", "Bachelor of Science", "Bachelor of Science");
		public static readonly Table0360 BSL = new Table0360("BSL", "Bachelor of Science - Law", "Bachelor of Science - Law");
		public static readonly Table0360 BSN = new Table0360("BSN", "Bachelor on Science - Nursing", "Bachelor on Science - Nursing");
		public static readonly Table0360 BT = new Table0360("BT", "Bachelor of Theology", "Bachelor of Theology");
		public static readonly Table0360 CER = new Table0360("CER", "Certificate", "Certificate");
		public static readonly Table0360 CANP = new Table0360("CANP", "Certified Adult Nurse Practitioner", "Certified Adult Nurse Practitioner");
		public static readonly Table0360 CMA = new Table0360("CMA", "Certified Medical Assistant", "Certified Medical Assistant");
		public static readonly Table0360 CNP = new Table0360("CNP", "Certified Nurse Practitioner", "Certified Nurse Practitioner");
		public static readonly Table0360 CNM = new Table0360("CNM", "Certified Nurse Midwife", "Certified Nurse Midwife");
		public static readonly Table0360 CRN = new Table0360("CRN", "Certified Registered Nurse", "Certified Registered Nurse");
		public static readonly Table0360 CNS = new Table0360("CNS", "Certified Nurse Specialist", "Certified Nurse Specialist");
		public static readonly Table0360 CPNP = new Table0360("CPNP", "Certified Pediatric Nurse Practitioner", "Certified Pediatric Nurse Practitioner");
		public static readonly Table0360 CTR = new Table0360("CTR", "Certified Tumor Registrar", "Certified Tumor Registrar");
		public static readonly Table0360 DIP = new Table0360("DIP", "Diploma", "Diploma");
		public static readonly Table0360 DBA = new Table0360("DBA", "Doctor of Business Administration", "Doctor of Business Administration");
		public static readonly Table0360 DED = new Table0360("DED", "Doctor of Education", "Doctor of Education");
		/// <summary>
		/// The code is mixed case, but lookup ignores case, so "PHARMD" and "pharmd" both resolve
		/// to this entry.
		/// </summary>
		public static readonly Table0360 PharmD = new Table0360("PharmD", "Doctor of Pharmacy", "Doctor of Pharmacy");
		public static readonly Table0360 PHE = new Table0360("PHE", "Doctor of Engineering", "Doctor of Engineering");
		public static readonly Table0360 PHD = new Table0360("PHD", "Doctor of Philosophy", "Doctor of Philosophy");
		public static readonly Table0360 PHS = new Table0360("PHS", "Doctor of Science", "Doctor of Science");
		/// <summary>
		/// MD and MDA differ only in length. Matching is on the whole string, so "MD" never returns
		/// the Medical Assistant entry.
		/// </summary>
		public static readonly Table0360 MD = new Table0360("MD", "Doctor of Medicine", "Doctor of Medicine");
		public static readonly Table0360 DO = new Table0360("DO", "Doctor of Osteopathy", "Doctor of Osteopathy");
		public static readonly Table0360 EMT = new Table0360("EMT", "Emergency Medical Technician", "Emergency Medical Technician");
		public static readonly Table0360 EMTP = new Table0360("EMTP", "Emergency Medical Technician - Paramedic", "Emergency Medical Technician - Paramedic");
		public static readonly Table0360 FPNP = new Table0360("FPNP", "Family Practice Nurse Practitioner", "Family Practice Nurse Practitioner");
		public static readonly Table0360 HS = new Table0360("HS", "High School Graduate", "High School Graduate");
		public static readonly Table0360 JD = new Table0360("JD", "Juris Doctor", "Juris Doctor");
		public static readonly Table0360 MA = new Table0360("MA", "Master of Arts", "Master of Arts");
		public static readonly Table0360 MBA = new Table0360("MBA", "Master of Business Administration", "Master of Business Administration");
		public static readonly Table0360 MCE = new Table0360("MCE", "Master of Civil Engineering", "Master of Civil Engineering");
		public static readonly Table0360 MDI = new Table0360("MDI", "Master of Divinity", "Master of Divinity");
		public static readonly Table0360 MED = new Table0360("MED", "Master of Education", "Master of Education");
		public static readonly Table0360 MEE = new Table0360("MEE", "Master of Electrical Engineering", "Master of Electrical Engineering");
		public static readonly Table0360 ME = new Table0360("ME", "Master of Engineering", "Master of Engineering");
		public static readonly Table0360 MFA = new Table0360("MFA", "Master of Fine Arts", "Master of Fine Arts");
		public static readonly Table0360 MME = new Table0360("MME", "Master of Mechanical Engineering", "Master of Mechanical Engineering");
		public static readonly Table0360 MS = new Table0360("MS", "Master of Science", "Master of Science");
		public static readonly Table0360 MSL = new Table0360("MSL", "Master of Science - Law", "Master of Science - Law");
		public static readonly Table0360 MSN = new Table0360("MSN", "Master of Science - Nursing", "Master of Science - Nursing");
		public static readonly Table0360 MTH = new Table0360("MTH", "Master of Theology", "Master of Theology");
		public static readonly Table0360 MDA = new Table0360("MDA", "Medical Assistant", "Medical Assistant");
		public static readonly Table0360 MT = new Table0360("MT", "Medical Technician", "Medical Technician");
		public static readonly Table0360 NG = new Table0360("NG", "Non-Graduate", "Non-Graduate");
		/// <summary>
		/// NP and the PN entry at the top are distinct codes. A lookup of "pn" returns Advanced
		/// Practice Nurse, not Nurse Practitioner.
		/// </summary>
		public static readonly Table0360 NP = new Table0360("NP", "Nurse Practitioner", "Nurse Practitioner");
		public static readonly Table0360 PA = new Table0360("PA", "Physician Assistant", "Physician Assistant");
		public static readonly Table0360 RMA = new Table0360("RMA", "Registered Medical Assistant", "Registered Medical Assistant");
		public static readonly Table0360 RN = new Table0360("RN", "Registered Nurse", "Registered Nurse");
		public static readonly Table0360 RPH = new Table0360("RPH", "Registered Pharmacist", "Registered Pharmacist");
		public static readonly Table0360 SEC = new Table0360("SEC", "Secretarial Certificate", "Secretarial Certificate");
		public static readonly Table0360 TS = new Table0360("TS", "Trade School Graduate", "Trade School Graduate");
		
		/// <summary>Returns a string that represents the object.</summary>
		/// <returns>A string that represents the object</returns>
		public override string ToString ()
		{
			// Returns only the code: RN yields "RN", not "Registered Nurse". Description must be
			// read explicitly for display text.
			return Value;
		}
	}
}
