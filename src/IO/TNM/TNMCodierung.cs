/*
 * Holds one TNM-style code as separate text fragments per component (T, N, M, then S, L, V, Pn, G,
 * R, Ris) and turns them back and forth between fragments and a single string. Each component's
 * getter concatenates an optional prefix, its letter and its fragments, while the IsEmpty
 * properties detect a bare letter and the ValueIsValid helpers check the text after the letter.
 * TNMOnly, GSLVPnRRis and TNM join the non-empty components with spaces in a fixed order. Read
 * does the reverse: it normalises spelling variants, builds one regular expression from the same
 * Default*List option lists, and copies its named groups into a new instance. The M extras are not
 * stored as text but as eleven booleans that the MZusatz property converts to and from a string.
 */
using BRARETIA.IO.Log;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.TNM
{
	/// <summary>
	/// Every fragment property starts as null, and string concatenation treats null as empty, so a
	/// new instance composes to bare letters. After Read, unmatched fragments are "" instead of
	/// null, and the composed strings treat both the same way.
	/// </summary>
	public class TNMCodierung
		: ITNMCodierung
	{
		#region T

		/// <summary>
		/// Read only ever sets this to "yr", "y", "r", "a" or null, through GetYRA.
		/// </summary>
		public string TSuffix1 { get; set; }

		/// <summary>
		/// Each Default*List call returns a new list, so Read can reorder or extend its copy
		/// without affecting the instance's Auswahllisten fields.
		/// </summary>
		public static List<string> DefaultTSuffix1List()
		{
			return new List<string>() { "y", "r", "a", "yr" };
		}

		/// <summary>
		/// Read also accepts "u" here through GetCPU, although DefaultTSuffix2List offers only "p"
		/// and "c".
		/// </summary>
		public string TSuffix2 { get; set; }

		public static List<string> DefaultTSuffix2List()
		{
			return new List<string>() { "p", "c" };
		}

		public string T1 { get; set; }

		public static List<string> DefaultT1List()
		{
			return new List<string>() { "X", "0", "1", "2", "3", "4", "a", "is", "is(DCIS)", "is(LCIS)", "is(Paget)", "is(pu)", "is(pd)" };
		}

		public string T2 { get; set; }

		public static List<string> DefaultT2List()
		{
			return new List<string>() { "mi", "a", "b", "c", "d", "e" };
		}
		public string T3 { get; set; }
		public static List<string> DefaultT3List()
		{
			return new List<string>() { "1", "2", "3", "4", "5" };
		}

		public string T4 { get; set; }
		public static List<string> DefaultT4List()
		{
			return new List<string>() { "(PIC)", "(EIC)", "(SIC)", "(m)", "(m1)", "(m2)", "(m3)", "(sm1)", "(sm2)", "(sm3)" };
		}

		/// <summary>
		/// Null fragments contribute nothing: T1 "1" and T2 "a" with T3 and T4 unset give "1a".
		/// </summary>
		public string TAfterT
		{
			get
			{
				return this.T1 + this.T2 + this.T3 + this.T4;
			}
		}

		/// <summary>
		/// For example, TSuffix1 "y", TSuffix2 "p" and T1 "2" give "ypT2". A suffix alone still
		/// yields text such as "pT".
		/// </summary>
		public string T
		{
			get
			{
				return this.TSuffix1 + this.TSuffix2 + "T" + this.TAfterT;
			}
		}

		/// <summary>
		/// Underscores are removed before the comparison, so fragments made only of underscores
		/// also count as empty. A set suffix makes the T part non-empty.
		/// </summary>
		public bool TisEmpty
		{
			get
			{
				return this.T.Replace("_", "") == "T";
			}
		}

		/// <summary>
		/// Only the length (at most 30) and the first character are checked, so "1a" and "4(m2)"
		/// pass while "5" fails. A null or empty value counts as valid.
		/// </summary>
		public static bool TValueIsValid(string value)
		{
			if (string.IsNullOrEmpty(value))
				return true;

			if (value.Length > 30)
				return false;

			// Every value starting with "is" is accepted here, before the single-character switch,
			// which would otherwise reject 'i'.
			if (value.Length >= 2
				&& value[0] == 'i'
				&& value[1] == 's')
				return true;

			switch (value[0])
			{
				case 'a':
				case '0':
				case '1':
				case '2':
				case '3':
				case '4':
				case 'X':
					return true;

				default:
					return false;
			}
		}

		/// <summary>
		/// Suffixes are not part of TAfterT, so they are never validated here.
		/// </summary>
		public bool TisValid
		{
			get
			{
				return TValueIsValid(this.TAfterT);
			}
		}

		/// <summary>
		/// A trailing ",is" is cut off first, and the rest must be "is", "m" or an integer from 2
		/// to 999. For example, "3,is" becomes "3" and passes, while "1" and "1000" fail.
		/// </summary>
		public static bool TmSymbolIsValid(string value)
		{
			if (string.IsNullOrEmpty(value))
				return true;

			var valuenew = value.EndsWith(",is")
				? value.Substring(0, value.Length - 3)
				: value;

			if (valuenew == "is")
				return true;

			if (valuenew == "m")
				return true;

			if (int.TryParse(valuenew, out var vintvalue))
				if ((vintvalue >= 2 && vintvalue <= 9)
					|| vintvalue >= 10 && vintvalue <= 999)
					return true;

			return false;
		}

		#endregion

		#region N

		public string NSuffix1 { get; set; }

		public static List<string> DefaultNSuffix1List()
		{
			return new List<string>() { "y", "r", "a", "yr" };
		}

		public string NSuffix2 { get; set; }

		public static List<string> DefaultNSuffix2List()
		{
			return new List<string>() { "p", "c" };
		}

		public string N1 { get; set; }

		/// <summary>
		/// The comparison is ordinal and exact, so a lowercase "x" does not count.
		/// </summary>
		public bool N1isX
		{
			get
			{
				return this.N1 == "X";
			}
		}

		public static List<string> DefaultN1List()
		{
			return new List<string>() { "X", "0", "1", "2", "3" };
		}

		public string N2 { get; set; }

		public static List<string> DefaultN2List()
		{
			return new List<string>() { "a", "b", "c", "d", "mi" };
		}

		public string N3 { get; set; }

		public static List<string> DefaultN3List()
		{
			return new List<string>() { "1", "2", "3" };
		}

		/// <summary>
		/// NLKPos, NLKGesamt and NLKTD default to 0, and NAfterN treats 0 as "not given".
		/// </summary>
		public int NLKPos { get; set; }

		public int NLKGesamt { get; set; }

		public int NLKTD { get; set; }

		public string NLKZusatz { get; set; }

		public static List<string> DefaultNLKZusatzList()
		{
			return new List<string>() { "(sn-)", "(sn+)", "(i-)", "(i+)", "(mol-)", "(mol+)" };
		}

		/// <summary>
		/// Produces text such as "(3/12)" from NLKPos 3 and NLKGesamt 12.
		/// </summary>
		public string NLKPosGesamt
		{
			get
			{
				return $"({this.NLKPos}/{this.NLKGesamt})";
			}
		}

		public string NLKTDs
		{
			get
			{
				return $"({this.NLKTD}TDs)";
			}
		}

		/// <summary>
		/// The positive/total pair is dropped when N1 is "X" or when both counts are zero, and the
		/// count in parentheses is dropped when NLKTD is 0. For example, N1 "1", N2 "a", NLKPos 3,
		/// NLKGesamt 12, NLKTD 0 and no NLKZusatz give "1a(3/12)". A pair such as "(0/5)" is kept.
		/// </summary>
		public string NAfterN
		{
			get
			{
				var nlkposgesamt = this.NLKPosGesamt;
				if (N1isX)
					nlkposgesamt = null;
				if (string.Equals(nlkposgesamt, "(0/0)", StringComparison.Ordinal))
					nlkposgesamt = null;

				var nlktds = this.NLKTDs;
				if (string.Equals(nlktds, "(0TDs)", StringComparison.Ordinal))
					nlktds = null;

				return this.N1 + this.N2 + this.N3 + nlkposgesamt + nlktds + this.NLKZusatz;
			}
		}

		public string N
		{
			get
			{
				return this.NSuffix1 + this.NSuffix2 + "N" + this.NAfterN;
			}
		}

		public bool NisEmpty
		{
			get
			{
				// Underscores are stripped before the comparison. The "N(0/0)" form is also
				// treated as empty.
				var n = this.N.Replace("_", "");
				return n == "N" || n == "N(0/0)";
			}
		}

		/// <summary>
		/// Like the T check, only the length and the first character are tested. If N1 is unset but
		/// the counts are not, NAfterN starts with "(", as in "(2/5)", and the value is rejected.
		/// </summary>
		public static bool NValueIsValid(string value)
		{
			if (string.IsNullOrEmpty(value))
				return true;

			if (value.Length > 30)
				return false;

			switch (value[0])
			{
				case '0':
				case '1':
				case '2':
				case '3':
				case 'X':
					return true;

				default:
					return false;
			}
		}

		public bool NisValid
		{
			get
			{
				return NValueIsValid(this.NAfterN);
			}
		}
		#endregion

		#region M
		public string MSuffix1 { get; set; }

		public static List<string> DefaultMSuffix1List()
		{
			return new List<string>() { "y", "r", "a", "yr" };
		}

		public string MSuffix2 { get; set; }

		public static List<string> DefaultMSuffix2List()
		{
			return new List<string>() { "p", "c" };
		}

		public string M1 { get; set; }

		public static List<string> DefaultM1List()
		{
			return new List<string>() { "X", "0", "1", "2" };
		}

		public string M2 { get; set; }

		public static List<string> DefaultM2List()
		{
			return new List<string>() { "a", "b", "c", "d", "e", "mi", "cy+" };
		}

		/// <summary>
		/// There is no backing string. Reading rebuilds the text from the booleans, and writing
		/// overwrites all eleven booleans.
		/// </summary>
		public string MZusatz
		{
			get
			{
				return GetMZusatz();
			}
			set
			{
				SetMZusatz(value);
			}
		}

		public static List<string> DefaultMZusatzList()
		{
			return new List<string>() { "(PUL)", "(OSS)", "(HEP)", "(BRA)", "(LYM)", "(MAR)", "(PLE)", "(PER)", "(ADR)", "(SKI)", "(OTH)" };
		}
		/// <summary>
		/// Each flag matches one code of DefaultMZusatzList. GetMZusatz emits the set codes in the
		/// order the flags are declared, whatever order they were parsed in.
		/// </summary>
		public bool MZusatzPUL;
		public bool MZusatzOSS;
		public bool MZusatzHEP;
		public bool MZusatzBRA;
		public bool MZusatzLYM;
		public bool MZusatzMAR;
		public bool MZusatzPLE;
		public bool MZusatzPER;
		public bool MZusatzADR;
		public bool MZusatzSKI;
		public bool MZusatzOTH;


		/// <summary>
		/// Checkboxen in das textliche MZusatz verwandeln
		/// Rückwärts: aus dem Text die Werte entnehmen und alle Checkboxvariablen setzen
		/// </summary>
		public string GetMZusatz()
		{
			// For example, MZusatzPUL and MZusatzHEP set gives "(PUL,HEP)". With no flag set the
			// result is null rather than "()", so MAfterM adds nothing.
			var mzusatzsl = new List<string>();
			if (MZusatzPUL)
				mzusatzsl.Add("PUL");
			if (MZusatzOSS)
				mzusatzsl.Add("OSS");
			if (MZusatzHEP)
				mzusatzsl.Add("HEP");
			if (MZusatzBRA)
				mzusatzsl.Add("BRA");
			if (MZusatzLYM)
				mzusatzsl.Add("LYM");
			if (MZusatzMAR)
				mzusatzsl.Add("MAR");
			if (MZusatzPLE)
				mzusatzsl.Add("PLE");
			if (MZusatzPER)
				mzusatzsl.Add("PER");
			if (MZusatzADR)
				mzusatzsl.Add("ADR");
			if (MZusatzSKI)
				mzusatzsl.Add("SKI");
			if (MZusatzOTH)
				mzusatzsl.Add("OTH");
			var st = string.Join(",", mzusatzsl);
			if (!string.IsNullOrEmpty(st))
				return "(" + st + ")";
			return null;
		}

		/// <summary>
		/// Checkboxen in das textliche MZusatz verwandeln
		/// Rückwärts: aus dem Text die Werte entnehmen und alle Checkboxvariablen setzen
		/// </summary>
		public void SetMZusatz(string mzusatz)
		{
			// All flags are cleared first, so codes missing from the new text end up false, and a
			// null or blank value clears everything.
			this.MZusatzPUL = false;
			this.MZusatzOSS = false;
			this.MZusatzHEP = false;
			this.MZusatzBRA = false;
			this.MZusatzLYM = false;
			this.MZusatzMAR = false;
			this.MZusatzPLE = false;
			this.MZusatzPER = false;
			this.MZusatzADR = false;
			this.MZusatzSKI = false;
			this.MZusatzOTH = false;

			if (string.IsNullOrWhiteSpace(mzusatz))
				return;

			// All parentheses are removed, not just the outer pair, and the rest is split on
			// commas. Tokens are compared case-insensitively but are not trimmed, so " HEP" after
			// a comma and space sets nothing. Unknown tokens are ignored.
			mzusatz = mzusatz.Replace("(", "");
			mzusatz = mzusatz.Replace(")", "");

			var mzssl = mzusatz.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
			foreach (var mzs in mzssl)
			{
				if (string.Equals(mzs, "PUL", StringComparison.OrdinalIgnoreCase))
					this.MZusatzPUL = true;
				else if (string.Equals(mzs, "OSS", StringComparison.OrdinalIgnoreCase))
					this.MZusatzOSS = true;
				else if (string.Equals(mzs, "HEP", StringComparison.OrdinalIgnoreCase))
					this.MZusatzHEP = true;
				else if (string.Equals(mzs, "BRA", StringComparison.OrdinalIgnoreCase))
					this.MZusatzBRA = true;
				else if (string.Equals(mzs, "LYM", StringComparison.OrdinalIgnoreCase))
					this.MZusatzLYM = true;
				else if (string.Equals(mzs, "MAR", StringComparison.OrdinalIgnoreCase))
					this.MZusatzMAR = true;
				else if (string.Equals(mzs, "PLE", StringComparison.OrdinalIgnoreCase))
					this.MZusatzPLE = true;
				else if (string.Equals(mzs, "PER", StringComparison.OrdinalIgnoreCase))
					this.MZusatzPER = true;
				else if (string.Equals(mzs, "ADR", StringComparison.OrdinalIgnoreCase))
					this.MZusatzADR = true;
				else if (string.Equals(mzs, "SKI", StringComparison.OrdinalIgnoreCase))
					this.MZusatzSKI = true;
				else if (string.Equals(mzs, "OTH", StringComparison.OrdinalIgnoreCase))
					this.MZusatzOTH = true;
			}
		}

		/// <summary>
		/// MZusatz is read through its getter here, so the flags decide this part of the text.
		/// </summary>
		public string MAfterM
		{
			get
			{
				return this.M1 + this.M2 + this.MZusatz;
			}
		}

		public string M
		{
			get
			{
				return this.MSuffix1 + this.MSuffix2 + "M" + this.MAfterM;
			}
		}

		/// <summary>
		/// Underscores are removed before comparing with the bare letter, just as for T and N.
		/// </summary>
		public bool MisEmpty
		{
			get
			{
				return this.M.Replace("_", "") == "M";
			}
		}

		/// <summary>
		/// Only the length and the first character ('0', '1' or 'X') are checked, and an empty
		/// value is valid.
		/// </summary>
		public static bool MValueIsValid(string value)
		{
			if (string.IsNullOrEmpty(value))
				return true;

			if (value.Length > 30)
				return false;

			switch (value[0])
			{
				case '0':
				case '1':
				case 'X':
					return true;
				default:
					return false;
			}
		}

		public bool MisValid
		{
			get
			{
				return MValueIsValid(this.MAfterM);
			}
		}

		#endregion

		#region S - Serum-Parameter
		public string S1 { get; set; }

		public static List<string> DefaultS1List()
		{
			return new List<string>() { "X", "0", "1", "2", "3" };
		}

		public string S
		{
			get
			{
				return "S" + this.S1;
			}
		}

		public bool SisEmpty
		{
			get
			{
				// Unlike T, N and M, underscores are not stripped here, so this is true only when
				// S1 is null or empty.
				return this.S == "S";
			}
		}

		/// <summary>
		/// Unlike the T, N and M checks, the whole value must equal one of the listed choices, so
		/// "1a" fails.
		/// </summary>
		public static bool SValueIsValid(string value)
		{
			if (string.IsNullOrEmpty(value))
				return true;

			switch (value)
			{
				case "0":
				case "1":
				case "2":
				case "3":
				case "X":
					return true;
				default:
					return false;
			}
		}

		public bool SisValid
		{
			get
			{
				return SValueIsValid(this.S1);
			}
		}

		#endregion

		#region L - Lymphgefäßinvasion
		public string L1 { get; set; }

		public static List<string> DefaultL1List()
		{
			return new List<string>() { "X", "0", "1" };
		}

		public string L
		{
			get
			{
				return "L" + this.L1;
			}
		}

		public bool LisEmpty
		{
			get
			{
				return this.L == "L";
			}
		}

		/// <summary>
		/// The whole value must equal "0", "1" or "X", and null or empty counts as valid.
		/// </summary>
		public static bool LValueIsValid(string value)
		{
			if (string.IsNullOrEmpty(value))
				return true;
			switch (value)
			{
				case "0":
				case "1":
				case "X":
					return true;
				default:
					return false;
			}
		}

		public bool LisValid
		{
			get
			{
				return LValueIsValid(this.L1);
			}
		}
		#endregion

		#region V - Veneninvasion
		public string V1 { get; set; }

		public static List<string> DefaultV1List()
		{
			return new List<string>() { "X", "0", "1", "2" };
		}

		public string V
		{
			get
			{
				return "V" + this.V1;
			}
		}

		public bool VisEmpty
		{
			get
			{
				return this.V == "V";
			}
		}

		/// <summary>
		/// The whole value must equal "0", "1", "2" or "X".
		/// </summary>
		public static bool VValueIsValid(string value)
		{
			if (string.IsNullOrEmpty(value))
				return true;
			switch (value)
			{
				case "0":
				case "1":
				case "2":
				case "X":
					return true;
				default:
					return false;
			}
		}

		public bool VisValid
		{
			get
			{
				return VValueIsValid(this.V1);
			}
		}
		#endregion

		#region Pn - Perineurale Invasion
		public string Pn1 { get; set; }

		public static List<string> DefaultPn1List()
		{
			return new List<string>() { "X", "0", "1" };
		}

		public string Pn
		{
			get
			{
				return "Pn" + this.Pn1;
			}
		}

		public bool PnisEmpty
		{
			get
			{
				return this.Pn == "Pn";
			}
		}

		/// <summary>
		/// The whole value must equal "0", "1" or "X".
		/// </summary>
		public static bool PnValueIsValid(string value)
		{
			if (string.IsNullOrEmpty(value))
				return true;
			switch (value)
			{
				case "0":
				case "1":
				case "X":
					return true;
				default:
					return false;
			}
		}

		public bool PnisValid
		{
			get
			{
				return PnValueIsValid(this.Pn1);
			}
		}
		#endregion

		#region G - Grading
		public string G1 { get; set; }

		public static List<string> DefaultG1List()
		{
			return new List<string>() { "X", "0", "1", "2", "3", "4" };
		}

		public string G
		{
			get
			{
				return "G" + this.G1;
			}
		}

		public bool GisEmpty
		{
			get
			{
				return this.G == "G";
			}
		}

		#endregion

		#region R - Residuum
		public string R1 { get; set; }

		public static List<string> DefaultR1List()
		{
			return new List<string>() { "X", "0", "1", "2" };
		}

		public string R
		{
			get
			{
				return "R" + this.R1;
			}
		}

		public bool RisEmpty
		{
			get
			{
				return this.R == "R";
			}
		}

		#endregion

		#region Ris - Residue Imaging

		public string Ris1 { get; set; }

		public static List<string> DefaultRis1List()
		{
			return new List<string>() { "X", "0", "1" };
		}

		public string Ris
		{
			get
			{
				return "Ris" + this.Ris1;
			}
		}

		public bool RisisEmpty
		{
			get
			{
				return this.Ris == "Ris";
			}
		}

		#endregion

		/// <summary>
		/// For example, T "pT2", N "N1(3/12)" and an empty M give "pT2 N1(3/12)". Underscores are
		/// removed from the joined result.
		/// </summary>
		public string TNMOnly
		{
			get
			{
				var sl = new List<string>();
				if (!this.TisEmpty)
					sl.Add(this.T);
				if (!this.NisEmpty)
					sl.Add(this.N);
				if (!this.MisEmpty)
					sl.Add(this.M);
				return String.Join(" ", sl.Where(item => !String.IsNullOrEmpty(item)).Select(item => item.Trim()).ToArray()).Replace("_", "");
			}
		}

		/// <summary>
		/// The order G, S, L, V, Pn, R, Ris matches the component order of the pattern built in
		/// Read, so text composed here can be read back. Underscores are not removed in this part.
		/// </summary>
		public string GSLVPnRRis
		{
			get
			{
				List<string> sl = new List<string>();
				if (!this.GisEmpty)
					sl.Add(this.G);
				if (!this.SisEmpty)
					sl.Add(this.S);
				if (!this.LisEmpty)
					sl.Add(this.L);
				if (!this.VisEmpty)
					sl.Add(this.V);
				if (!this.PnisEmpty)
					sl.Add(this.Pn);
				if (!this.RisEmpty)
					sl.Add(this.R);
				if (!this.RisisEmpty)
					sl.Add(this.Ris);

				return String.Join(" ", sl.Where(item => !String.IsNullOrEmpty(item)).Select(item => item.Trim()));
			}
		}

		/// <summary>
		/// Joins the two groups with one space and skips either group when it is empty, for example
		/// "pT2 N1 M0 G2 L1".
		/// </summary>
		public string TNM
		{
			get
			{
				List<string> sl = new List<string>();
				sl.Add(this.TNMOnly);
				sl.Add(this.GSLVPnRRis);

				return String.Join(" ", sl.Where(item => !String.IsNullOrEmpty(item)).Select(item => item.Trim()));

			}
		}

		#region Auswahllisten
		/// <summary>
		/// Per-instance copies of the option lists, so one instance's choices can be changed
		/// without touching another's.
		/// </summary>
		public List<string> TSuffix1List = TNMCodierung.DefaultTSuffix1List();
		public List<string> TSuffix2List = TNMCodierung.DefaultTSuffix2List();
		public List<string> T1List = TNMCodierung.DefaultT1List();
		public List<string> T2List = TNMCodierung.DefaultT2List();
		public List<string> T3List = TNMCodierung.DefaultT3List();
		public List<string> T4List = TNMCodierung.DefaultT4List();

		public List<string> NSuffix1List = TNMCodierung.DefaultNSuffix1List();
		public List<string> NSuffix2List = TNMCodierung.DefaultNSuffix2List();
		public List<string> N1List = TNMCodierung.DefaultN1List();
		public List<string> N2List = TNMCodierung.DefaultN2List();
		public List<string> N3List = TNMCodierung.DefaultN3List();
		/// <summary>
		/// These start empty here, and the constructor then replaces them with filled lists.
		/// </summary>
		public List<int> NLKPosList = new List<int>();
		public List<int> NLKGesamtList = new List<int>();
		public List<int> NLKTDList = new List<int>();
		public List<string> NLKZusatzList = TNMCodierung.DefaultNLKZusatzList();

		public List<string> MSuffix1List = TNMCodierung.DefaultMSuffix1List();
		public List<string> MSuffix2List = TNMCodierung.DefaultMSuffix2List();
		public List<string> M1List = TNMCodierung.DefaultM1List();
		public List<string> M2List = TNMCodierung.DefaultM2List();
		public List<string> MZusatzList = TNMCodierung.DefaultMZusatzList();

		public List<string> S1List = TNMCodierung.DefaultS1List();
		public List<string> L1List = TNMCodierung.DefaultL1List();
		public List<string> V1List = TNMCodierung.DefaultV1List();
		public List<string> Pn1List = TNMCodierung.DefaultPn1List();
		public List<string> G1List = TNMCodierung.DefaultG1List();
		public List<string> R1List = TNMCodierung.DefaultR1List();
		public List<string> Ris1List = TNMCodierung.DefaultRis1List();
		#endregion

		/// <summary>
		/// Fills each count list with 0 through 200, which makes 201 entries.
		/// </summary>
		public TNMCodierung()
		{
			this.NLKPosList = new List<int>(201);
			this.NLKGesamtList = new List<int>(201);
			this.NLKTDList = new List<int>(201);
			for (var i = 0; i <= 200; i++)
			{
				this.NLKPosList.Add(i);
				this.NLKGesamtList.Add(i);
				this.NLKTDList.Add(i);
			}
		}

		/// <summary>
		/// Parses a code string into a new instance and never returns null. Blank input gives an
		/// empty instance. When allowWC is true, whitespace is allowed between a component's
		/// prefixes, letter and values. Whitespace between components is accepted in both modes.
		/// </summary>
		public static TNMCodierung Read(string tnm, bool allowWC = false)
		{
			if (string.IsNullOrWhiteSpace(tnm))
				return new TNMCodierung();

			// Rewrites spelling variants into the forms used in the option lists. The order
			// matters: "is (PU)" first becomes "is(PU)" and then "is(pu)", and "(m;ii)" becomes
			// "(m2)".
			var input = tnm
				.Replace("is (", "is(")
				.Replace(" )", ")")
				.Replace("is PU", "is(pu)")
				.Replace("isPU", "is(pu)")
				.Replace("(PU)", "(pu)")
				.Replace("is PD", "is(pd)")
				.Replace("isPD", "is(pd)")
				.Replace("(PD)", "(pd)")
				.Replace("(m; i)", "(m1)")
				.Replace("(m;i)", "(m1)")
				.Replace("(m; ii)", "(m2)")
				.Replace("(m;ii)", "(m2)")
				.Replace("(m; iii)", "(m3)")
				.Replace("(m;iii)", "(m3)");

			// The instance is created before the try block, so if anything throws, the fields
			// assigned before the failure are kept and returned.
			var ret = new TNMCodierung();
			try
			{
				var t_tsuffix1 = ChoicePattern("TSuffix1", DefaultTSuffix1List());
				var t_tsuffix2 = ChoicePattern("TSuffix2", new List<string>() { "c", "p", "u" });
				var t_t1 = DefaultT1List();
				// "is" is moved to the end so that the longer "is(DCIS)"-style choices are tried
				// first. The rest of the pattern is optional, so an earlier "is" would match and
				// leave "(DCIS)" unparsed.
				t_t1.Remove("is");
				t_t1.Add("is");
				var t_t1m = ChoicePattern("T1", t_t1);
				var t_t2 = ChoicePattern("T2", DefaultT2List());
				var t_t3 = ChoicePattern("T3", DefaultT3List());
				var t_t4 = ChoicePattern("T4", DefaultT4List());
				// Every piece inside the group is optional except the literal T, so the group
				// matches either a full T part or nothing.
				var t_t = "(?<T>(" + t_tsuffix1 + @"\s*" + t_tsuffix2 + @"\s*T\s*" + t_t1m + @"\s*" + t_t2 + @"\s*" + t_t3 + @"\s*" + t_t4 + ")?)";
				if (!allowWC)
					t_t = "(?<T>(" + t_tsuffix1 + t_tsuffix2 + "T" + t_t1m + t_t2 + t_t3 + t_t4 + ")?)";

				var n_nsuffix1 = ChoicePattern("NSuffix1", DefaultNSuffix1List());
				var n_nsuffix2 = ChoicePattern("NSuffix2", new List<string>() { "c", "p", "u" });
				var n_n1 = ChoicePattern("N1", DefaultN1List());
				// "(mi)" is added as an accepted spelling and is turned back into "mi" after
				// matching.
				var n2list = DefaultN2List().Append("(mi)").Distinct().ToList();
				var n_n2 = ChoicePattern("N2", n2list);
				var n_n3 = ChoicePattern("N3", DefaultN3List());
				// Digit runs of any length match here. GetInteger turns values that are too long
				// for an int into 0 and logs a warning.
				var n_nlkpos = "(?<NLKPos>[\\d]+)";
				var n_nlkgesamt = "(?<NLKGesamt>[\\d]+)";
				var n_nlktd = "(?<NLKTD>[\\d]+)";
				var n_nlkzusatz = ChoicePattern("NLKZusatz", DefaultNLKZusatzList());
				// Spaces inside "( 3 / 12 )" are allowed even when allowWC is false, because these
				// \s* are built in unconditionally.
				var n_nlkposgesamt = "(?<NLKPosGesamt>([(]\\s*" + n_nlkpos + "\\s*[/]\\s*" + n_nlkgesamt + @"\s*[)])?)";
				var n_nlktd_gesamt = "(?<NLKTDGesamt>([(]\\s*" + n_nlktd + @"\s*TDs\s*[)])?)";
				var n_n = "(?<N>(" + n_nsuffix1 + @"\s*" + n_nsuffix2 + @"\s*N\s*" + n_n1 + @"\s*" + n_n2 + @"\s*" + n_n3 + @"\s*" + n_nlkposgesamt + @"\s*" + n_nlktd_gesamt + @"\s*" + n_nlkzusatz + ")?)";
				if (!allowWC)
					n_n = "(?<N>(" + n_nsuffix1 + n_nsuffix2 + "N" + n_n1 + n_n2 + n_n3 + n_nlkposgesamt + n_nlktd_gesamt + n_nlkzusatz + ")?)";

				var m_msuffix1 = ChoicePattern("MSuffix1", DefaultMSuffix1List());
				var m_msuffix2 = ChoicePattern("MSuffix2", new List<string>() { "c", "p", "u" });
				var m_m1 = ChoicePattern("M1", DefaultM1List());
				var m_m2list = DefaultM2List();
				// "cy+" is moved to the front so it is tried before "c"; otherwise "c" would match
				// and leave "y+" and every later part unparsed.
				m_m2list.Remove("cy+");
				m_m2list.Insert(0, "cy+");
				var m_m2 = ChoicePattern("M2", m_m2list);
				// Captures any text in parentheses that contains no ")". SetMZusatz later keeps
				// only the codes it knows.
				var m_mzusatz = "(?<MZusatz>([(][^)]+[)])?)";
				var m_m = "(?<M>(" + m_msuffix1 + @"\s*" + m_msuffix2 + @"\s*M\s*" + m_m1 + @"\s*" + m_m2 + @"\s*" + m_mzusatz + ")?)";
				if (!allowWC)
					m_m = "(?<M>(" + m_msuffix1 + m_msuffix2 + "M" + m_m1 + m_m2 + m_mzusatz + ")?)";

				var g_g1 = ChoicePattern("G1", DefaultG1List());
				// The letter alone, such as "G", also matches, leaving G1 empty.
				var g_g = @"(?<G>(G\s*" + g_g1 + ")?)";
				if (!allowWC)
					g_g = "(?<G>(G" + g_g1 + ")?)";

				var s_s1 = ChoicePattern("S1", DefaultS1List());
				var s_s = @"(?<S>(S\s*" + s_s1 + ")?)";
				if (!allowWC)
					s_s = "(?<S>(S" + s_s1 + ")?)";

				var l_l1 = ChoicePattern("L1", DefaultL1List());
				var l_l = @"(?<L>(L\s*" + l_l1 + ")?)";
				if (!allowWC)
					l_l = "(?<L>(L" + l_l1 + ")?)";

				var v_v1 = ChoicePattern("V1", DefaultV1List());
				var v_v = @"(?<V>(V\s*" + v_v1 + ")?)";
				if (!allowWC)
					v_v = "(?<V>(V" + v_v1 + ")?)";

				var Pn_Pn1 = ChoicePattern("Pn1", DefaultPn1List());
				var Pn_Pn = @"(?<Pn>(Pn\s*" + Pn_Pn1 + ")?)";
				if (!allowWC)
					Pn_Pn = "(?<Pn>(Pn" + Pn_Pn1 + ")?)";

				var r_r1 = ChoicePattern("R1", DefaultR1List());
				var r_r = @"(?<R>(R\s*" + r_r1 + ")?)";
				if (!allowWC)
					r_r = "(?<R>(R" + r_r1 + ")?)";

				var ris_Ris1 = ChoicePattern("Ris1", DefaultRis1List());
				var ris_Ris = @"(?<Ris>(Ris\s*" + ris_Ris1 + ")?)";
				if (!allowWC)
					ris_Ris = "(?<Ris>(Ris" + ris_Ris1 + ")?)";

				// The components must appear in this order. Every part is optional, so Regex.Match
				// always succeeds at the start of the input. For example, "G2 pT1" gives G1 "2"
				// but no T, and text like "Befund: pT2" matches nothing useful and leaves every
				// field empty.
				var sp = @"\s*" + t_t + @"\s*" + n_n + @"\s*" + m_m + @"\s*" + g_g + @"\s*" + s_s + @"\s*" + l_l + @"\s*" + v_v + @"\s*" + Pn_Pn + @"\s*" + r_r + @"\s*" + ris_Ris;

				var m = System.Text.RegularExpressions.Regex.Match(input, sp);

				var t = m?.Groups["T"]?.Value;
				var tsuffix1 = m?.Groups["TSuffix1"]?.Value;
				var tsuffix2 = m?.Groups["TSuffix2"]?.Value;
				var t1 = m?.Groups["T1"]?.Value;
				var t2 = m?.Groups["T2"]?.Value;
				var t3 = m?.Groups["T3"]?.Value;
				var t4 = m?.Groups["T4"]?.Value;

				var n = m?.Groups["N"]?.Value;
				var nsuffix1 = m?.Groups["NSuffix1"]?.Value;
				var nsuffix2 = m?.Groups["NSuffix2"]?.Value;
				var n1 = m?.Groups["N1"]?.Value;
				// Group values are "" when a group did not take part in the match, so the fields
				// below become "" rather than null.
				var n2 = m?.Groups["N2"]?.Value?.Replace("(mi)", "mi");
				var n3 = m?.Groups["N3"]?.Value;
				var nlkpos = m?.Groups["NLKPos"]?.Value;
				var nlkgesamt = m?.Groups["NLKGesamt"]?.Value;
				var nlkposgesamt = m?.Groups["NLKPosGesamt"]?.Value;
				var nlktd = m?.Groups["NLKTD"]?.Value;
				var nlktdgesamt = m?.Groups["NLKTDGesamt"]?.Value;
				var nlkzusatz = m?.Groups["NLKZusatz"]?.Value;

				var msum = m?.Groups["M"]?.Value;
				var msuffix1 = m?.Groups["MSuffix1"]?.Value;
				var msuffix2 = m?.Groups["MSuffix2"]?.Value;
				var m1 = m?.Groups["M1"]?.Value;
				var m2 = m?.Groups["M2"]?.Value;
				var mzusatz = m?.Groups["MZusatz"]?.Value;

				var g = m?.Groups["G"]?.Value;
				var g1 = m?.Groups["G1"]?.Value;

				var s1 = m?.Groups["S1"]?.Value;

				var l = m?.Groups["L"]?.Value;
				var l1 = m?.Groups["L1"]?.Value;

				var v = m?.Groups["V"]?.Value;
				var v1 = m?.Groups["V1"]?.Value;

				var pn = m?.Groups["Pn"]?.Value;
				var pn1 = m?.Groups["Pn1"]?.Value;

				var r = m?.Groups["R"]?.Value;
				var r1 = m?.Groups["R1"]?.Value;

				var ris = m?.Groups["Ris"]?.Value;
				var ris1 = m?.Groups["Ris1"]?.Value;

				// The suffix text goes through GetYRA and GetCPU instead of being copied, which
				// reduces it to one canonical choice or null.
				ret.TSuffix1 = GetYRA(tsuffix1);
				ret.TSuffix2 = GetCPU(tsuffix2);
				ret.T1 = t1?.Trim();
				ret.T2 = t2?.Trim();
				ret.T3 = t3?.Trim();
				ret.T4 = t4?.Trim();

				ret.NSuffix1 = GetYRA(nsuffix1);
				ret.NSuffix2 = GetCPU(nsuffix2);
				ret.N1 = n1?.Trim();
				ret.N2 = n2?.Trim();
				ret.N3 = n3?.Trim();
				// Missing counts become 0, which NAfterN then leaves out of the text.
				ret.NLKPos = GetInteger(nlkpos, "NLKPos", input);
				ret.NLKGesamt = GetInteger(nlkgesamt, "NLKGesamt", input);
				ret.NLKTD = GetInteger(nlktd, "NLKTD", input);
				ret.NLKZusatz = nlkzusatz?.Trim();

				ret.MSuffix1 = GetYRA(msuffix1);
				ret.MSuffix2 = GetCPU(msuffix2);
				ret.M1 = m1?.Trim();
				ret.M2 = m2?.Trim();
				// An empty capture clears all M flags.
				ret.SetMZusatz(mzusatz);

				ret.G1 = g1?.Trim();

				ret.S1 = s1?.Trim();

				ret.L1 = l1?.Trim();

				ret.V1 = v1?.Trim();

				ret.Pn1 = pn1?.Trim();

				ret.R1 = r1?.Trim();

				ret.Ris1 = ris1?.Trim();
			}
			catch (Exception ex)
			{
				// The exception is logged with the normalised input rather than rethrown, and the
				// caller receives the instance as it was filled so far.
				Log.Log.Warning("TNMCodierung.Read: Ausnahme beim Lesen von '" + input + "'", ex);
			}

			return ret;
		}

		/// <summary>
		/// Returns 0 for an empty capture without logging. It logs a warning and returns 0 when the
		/// text does not parse, for example when the number is too big for an int.
		/// </summary>
		private static int GetInteger(string matchtext, string info, string input)
		{
			if (string.IsNullOrEmpty(matchtext))
				return 0;

			if (int.TryParse(matchtext, out int nlk))
				return nlk;

			Log.Log.Warning($"TNMCodierung.GetInteger '{info}': '{matchtext}' ist keine gültige Zahl, es wird 0 verwendet. {input}");

			return 0;
		}

		/// <summary>
		/// "yr" is tested before "y" and "r", so "yr" is not cut down to one letter. For input
		/// "yrpT2", the regex tries "y" first, fails on the next character, backtracks to "yr", and
		/// this then returns "yr".
		/// </summary>
		private static string GetYRA(string matchtext)
		{
			if (matchtext?.Contains("yr") == true)
				return "yr";
			if (matchtext?.Contains("y") == true)
				return "y";
			if (matchtext?.Contains("r") == true)
				return "r";
			if (matchtext?.Contains("a") == true)
				return "a";
			return null;
		}

		/// <summary>
		/// Returns the first of "c", "p" or "u" found in the text, in that order, or null.
		/// </summary>
		private static string GetCPU(string matchtext)
		{
			if (matchtext?.Contains("c") == true)
				return "c";
			if (matchtext?.Contains("p") == true)
				return "p";
			if (matchtext?.Contains("u") == true)
				return "u";
			return null;
		}

		/// <summary>
		/// Wraps "(", ")", "+" and "-" in character classes and joins the choices with "|", making
		/// the whole choice optional. For example, "L1" with X, 0, 1 gives "(?&lt;L1&gt;(X|0|1)?)".
		/// Other regex metacharacters in a choice would be read as pattern syntax. Alternatives are
		/// tried in list order, so a shorter earlier choice can hide a longer later one.
		/// </summary>
		static string ChoicePattern(string groupname, IEnumerable<string> choices)
		{
			choices = choices.Select(s => s
					.Replace("(", "[(]")
					.Replace(")", "[)]")
					.Replace("+", "[+]")
					.Replace("-", "[-]")
			);
			var pattern = "(" + string.Join("|", choices) + ")?";
			return $"(?<{groupname}>{pattern})";
		}
	}
}
