/*
 * Parses and checks a five-character insured-status code: position 1 is the status, positions 2–4
 * a sample assignment whose first digit selects sex, pension and birth century and whose last two
 * digits give the birth year, and position 5 a supplement code. The constructor normalizes the
 * input once, and the read-only properties slice that string, mapping unknown values to null or
 * Int32.MinValue. Validate reports rule breaches to an IValidation and keeps checking after most
 * of them. An NUnit test runs the validation on fixed valid and invalid codes.
 */
using ACL.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.KBV
{
	/// <summary>
	/// NUnit builds the fixture with an empty string, so the instance Status is empty; Test uses
	/// only the static methods.
	/// </summary>
	[NUnit.Framework.TestFixture("")]
	public class Versichertenstatus
	{
		#region Props

		public readonly string Status;

		public override string ToString() => Status;

		/// <summary>
		///   <para>Gibt den VStatus Wert (Stelle 1) zurück</para>
		/// </summary>
		public string VStatus
		{
			get
			{
				// An empty or null Status yields null rather than an empty string.
				if (!string.IsNullOrEmpty(Status))
					return Status.FirstOrDefault().ToString();

				return null;
			}
		}

		/// <summary>
		///   <para>Gibt den VStatus Wert (Stelle 1) zurück [M, F, R]</para>
		/// </summary>
		public string VStatusMFR
		{
			get
			{
				string vstatus = this.VStatus;

				// Codes 1, 3 and 5 map to M, F and R; anything else, including null, falls through
				// to null.
				switch (vstatus)
				{
				case "1":
					return "M";
				case "3":
					return "F";
				case "5":
					return "R";
				}

				// Ungültig
				return null;
			}
		}

		/// <summary>
		///   <para>Gibt den VStatus-Text (Stelle 1) zurück</para>
		/// </summary>
		public string VStatusText
		{
			get
			{
				string vstatus = this.VStatus;

				switch (vstatus)
				{
				case "1":
					return "Versicherungspflichtige und -berechtigte";
				case "3":
					return "Familienversicherte";
				case "5":
					return "Rentner in der Krankenversicherung der Rentner und deren familienversicherten Angehörige";
				}

				// Ungültig
				return null;
			}
		}

		/// <summary>
		///   <para>Gibt den Stichprobenzuordnung-Wert (Stelle 2-4) zurück</para>
		/// </summary>
		public string Stichprobenzuordnung
		{
			get
			{
				// Needs at least four characters; "1847" gives "847", and a shorter or null Status
				// yields null.
				if ((Status?.Length ?? 0) < 4)
					return null;

				return Status.Substring(1, 3);
			}
		}

		/// <summary>
		///   <para>Gibt den Stichprobenzuordnungs-Text (Stelle 2-4) zurück</para>
		/// </summary>
		public string StichprobenzuordnungText
		{
			get
			{
				string stichprobenzuordnung = this.Stichprobenzuordnung;

				if (string.IsNullOrEmpty(stichprobenzuordnung))
					return null;

				// The all-zero value means no sample membership and is checked before the digit
				// switch.
				if (stichprobenzuordnung=="000")
					return "Versicherter ohne Stichprobenbeteiligung";

				// Stelle 1 Geschlecht - Stelle 2, 3 Geburtsjahr
				switch (stichprobenzuordnung[0])
				{
				// Only the first digit selects the text; a value such as "011" matches no case and
				// yields null.
				case '1':
					return "weiblich, ohne EU-/BU-Rentenbezug";
				case '2':
					return "männlich, ohne EU-/BU-Rentenbezug";
				case '3':
					return "weiblich, mit EU-/BU-Rentenbezug";
				case '4':
					return "männlich, mit EU-/BU-Rentenbezug";
				case '5':
					return "weiblich, ohne EU-/BU-Rentenbezug";
				case '6':
					return "männlich, ohne EU-/BU-Rentenbezug";
				case '7':
					return "weiblich, ohne EU-/BU-Rentenbezug";
				case '8':
					return "männlich, ohne EU-/BU-Rentenbezug";
				}

				// Ungültig
				return null;
			}
		}

		/// <summary>
		///   <para>Gibt das Flag der Stichprobenzuordnung (Stelle 2-4) zurück</para>
		/// </summary>
		public int StichprobenzuordnungFlag
		{
			get
			{
				string stichprobenzuordnung = this.Stichprobenzuordnung;

				// Int32.MinValue is the sentinel for empty, "000" and non-digit cases.
				if (string.IsNullOrEmpty(stichprobenzuordnung))
					return Int32.MinValue;

				if (stichprobenzuordnung=="000")
					return Int32.MinValue;

				// Stelle 1 Geschlecht - Stelle 2, 3 Geburtsjahr
				string sflag = stichprobenzuordnung.Substring(0, 1);

				int flag = 0;

				if (!Int32.TryParse(sflag, out flag))
					return Int32.MinValue;

				return flag;
			}
		}

		/// <summary>
		///   <para>Gibt das Geschlecht der Stichprobenzuordnung (Stelle 2-4) zurück</para>
		/// </summary>
		public string StichprobenzuordnungGeschlecht
		{
			get
			{
				// Odd flags mean female and even flags male; the sentinel, 0 or 9 give null.
				switch (StichprobenzuordnungFlag)
				{
				case 1:
				case 3:
				case 5:
				case 7:
					return "weiblich";
				case 2:
				case 4:
				case 6:
				case 8:
					return "männlich";
				}

				return null;
			}
		}


		/// <summary>
		///   <para>Gibt das Geburtsjahr der Stichprobenzuordnung (Stelle 2-4) zurück</para>
		/// </summary>
		public int StichprobenzuordnungGeburtsjahr
		{
			get
			{
				string stichprobenzuordnung = this.Stichprobenzuordnung;

				if (string.IsNullOrEmpty(stichprobenzuordnung))
					return Int32.MinValue;

				if (stichprobenzuordnung=="000")
					return Int32.MinValue;

				// Stelle 1 Geschlecht - Stelle 2, 3 Geburtsjahr
				string syear = stichprobenzuordnung.Substring(1, 2);

				int year = 0;

				// The century comes from the flag: "656" parses year 56 and flag 6, giving 1856;
				// flags 1–4 add 1900, flags 7–8 add 2000, and other flags return the sentinel.
				if (!Int32.TryParse(syear, out year))
					return Int32.MinValue;

				// Stelle 1 Geschlecht - Stelle 2, 3 Geburtsjahr
				switch (StichprobenzuordnungFlag)
				{
				case 1:
					return 1900 + year;
				case 2:
					return 1900 + year;
				case 3:
					return 1900 + year;
				case 4:
					return 1900 + year;
				case 5:
					return 1800 + year;
				case 6:
					return 1800 + year;
				case 7:
					return 2000 + year;
				case 8:
					return 2000 + year;
				}

				// Ungültig
				return Int32.MinValue;
			}
		}

		/// <summary>
		///   <para>Gibt den Ergaengungs-Wert (Stelle 5) zurück</para>
		/// </summary>
		public string Ergaenzung
		{
			get
			{
				// Requires length five or more; a longer Status still reads index 4.
				if ((Status?.Length ?? 0) < 5)
					return null;

				return Status[4].ToString();
			}
		}

		/// <summary>
		///   <para>Gibt den Ergaenzungs-Text (Stelle 5) zurück</para>
		/// </summary>
		public string ErgaenzungText
		{
			get
			{
				string ergaenzung = this.Ergaenzung;

				if (string.IsNullOrEmpty(ergaenzung))
					return null;

				// The letters match the set Validate accepts; any other character gives null.
				switch (ergaenzung)
				{
				case "1":
					return "Versicherter aus alten Bundesländern";
				case "4":
					return "Sozialhilfeempfänger, § 264 SGB V";
				case "6":
					return "Betreute Ausländer im Inland, BVG inkl. OEG, IfSG, SVG, ZHG, HHG, PrVG sowie BEG";
				case "7":
					return "Sozialversicherungsabkommen, nach Aufwand, Grenzgänger";
				case "8":
					return "Sozialversicherungsabkommen, pauschal";
				case "9":
					return "Versicherter aus neuen Bundesländern";
				case "D":
					return "Versicherter aus alten Bundesländern, und Disease-Management-Programme für Asthma Bronchiale";
				case "F":
					return "Versicherter aus neuen Bundesländern, und Disease-Management-Programme für Asthma Bronchiale";
				case "A":
					return "Versicherter aus alten Bundesländern, und Disease-Management-Programme für Brustkrebs";
				case "C":
					return "Versicherter aus neuen Bundesländern, und Disease-Management-Programme für Brustkrebs";
				case "S":
					return "Versicherter aus alten Bundesländern, und Disease-Management-Programme für COPD";
				case "P":
					return "Versicherter aus neuen Bundesländern, und Disease-Management-Programme für COPD";
				case "E":
					return "Versicherter aus alten Bundesländern, und Disease-Management-Programme für Diabetes mellitus Typ 1";
				case "N":
					return "Versicherter aus neuen Bundesländern, und Disease-Management-Programme für Diabetes mellitus Typ 1";
				case "M":
					return "Versicherter aus alten Bundesländern, und Disease-Management-Programme für Diabetes mellitus Typ 2";
				case "X":
					return "Versicherter aus neuen Bundesländern, und Disease-Management-Programme für Diabetes mellitus Typ 2";
				case "K":
					return "Versicherter aus alten Bundesländern, und Disease-Management-Programme für Koronare Herzkrankheit";
				case "L":
					return "Versicherter aus neuen Bundesländern, und Disease-Management-Programme für Koronare Herzkrankheit";
				}

				return null;
			}
		}
		#endregion

		public Versichertenstatus(string status)
		{
			// Trim and ToUpperInvariant run once here, so " 1000d " is stored as "1000D" and the
			// properties need not normalize again.
			Status = status?.Trim()?.ToUpperInvariant();
		}


		/// <summary>
		/// Validates the normalized Status, whereas the static IstGueltig checks its argument as
		/// given, apart from upper-casing single positions.
		/// </summary>
		public bool Gueltig => IstGueltig(Status);

		public static bool IstGueltig(string versichertenstatus)
		{
			// A fresh Validation collects the failures, and Ok is read only after all checks have
			// run.
			IValidation v = new Validation();

			IstGueltig(versichertenstatus, v);

			return v.Ok;
		}

		public static void IstGueltig(string versichertenstatus, IValidation validation)
		{
			// The status string itself is passed as the object being validated, with no prefix
			// text and no tag.
			Validate(validation, versichertenstatus, versichertenstatus, null, null);
		}

		public static void Validate(IValidation validation, string versichertenstatus, object validateObject, string validatePreText, string validateTag)
		{
			// Empty and wrong-length inputs return early because the Substring calls below need
			// exactly five characters.
			if (string.IsNullOrEmpty(versichertenstatus))
			{
				validation?.Fail(validateObject, validatePreText + "Versichertenstatus ist leer", validateTag);

				return;
			}

			if (versichertenstatus.Length != 5)
			{
				validation?.Fail(validateObject, validatePreText + "Versichertenstatus ist nicht 5stellig", validateTag);

				return;
			}

			// A non-digit in positions 1–4 is reported, but checking continues, so "2A001" fails
			// the digit rule and also the checks at positions 1 and 2.
			if (versichertenstatus.Substring(0, 4).Where(c => !Char.IsDigit(c)).Count() > 0)
			{
				validation?.Fail(validateObject, validatePreText + "Versichertenstatus darf nur an Stelle 1-4 nur Ziffern enthalten", validateTag);
			}

			string vstatus = versichertenstatus.Substring(0, 1).ToUpperInvariant();

			switch (vstatus)
			{
			case "1":
			case "3":
			case "5":
				// ok
				break;
			default:
				validation?.Fail(validateObject, validatePreText + "Versichertenstatus erlaubt an Stelle 1 nur 1, 3 oder 5.", validateTag);
				break;
			}

			string stichprobe = versichertenstatus.Substring(1, 3).ToUpperInvariant();

			// "000" skips the position-2 check; otherwise its first character must be 1–8, so
			// "10111" fails on "0" and "19001" fails on "9".
			if (stichprobe != "000")
			{
				// Stelle 1 Geschlecht - Stelle 2, 3 Geburtsjahr
				string gschlecht = stichprobe.Substring(0, 1);

				switch (gschlecht)
				{
				case "1":
					break;
				case "2":
					break;
				case "3":
					break;
				case "4":
					break;
				case "5":
					break;
				case "6":
					break;
				case "7":
					break;
				case "8":
					break;
				default:
					validation?.Fail(validateObject, validatePreText + "Versichertenstatus erlaubt an Stelle 2 nur 1, 2, 3, 4, 5, 6, 7 oder 8.", validateTag);
					break;
				}
			}

			string ergaenzung = versichertenstatus.Substring(4, 1).ToUpperInvariant();

			// Upper-casing here lets a lowercase letter such as "d" pass without the constructor's
			// normalization, while "B", "G" and "H" are rejected.
			switch (ergaenzung)
			{
			case "1":
			case "4":
			case "6":
			case "7":
			case "8":
			case "9":
			case "A":
			case "C":
			case "D":
			case "E":
			case "F":
			case "K":
			case "L":
			case "M":
			case "N":
			case "P":
			case "S":
			case "X":
				// ok
				break;
			default:
				validation?.Fail(validateObject, validatePreText + "Versichertenstatus erlaubt an Stelle 5 nur 1, 4, 6, 7, 8, 9, D, F, A, C, S, P, E, N, M, X, K oder L.", validateTag);
				break;
			}
		}
		#region Test

		[NUnit.Framework.Test]
		public void Test()
		{
			// Each code must leave the Validation without Error, e.g. "56519": status 5, sample
			// "651" starting with 6, supplement 9.
			var gueltig = new List<string>();

			gueltig.Add("10001");
			gueltig.Add("30001");
			gueltig.Add("50001");

			gueltig.Add("10009");
			gueltig.Add("30009");
			gueltig.Add("50009");

			gueltig.Add("56519");

			foreach (string vs in gueltig)
			{
				var v = new Validation();

				IstGueltig(vs, v);

				if (v.Error)
				{
					NUnit.Framework.Assert.Fail(vs + ": " + v.FailText);
				}
			}

			// Each code must leave Ok false; the list covers wrong lengths, status digits other
			// than 1, 3 and 5, bad sample leads and unknown supplement letters.
			var ungueltig = new List<string>();

			ungueltig.Add("1");
			ungueltig.Add("18");
			ungueltig.Add("184");
			ungueltig.Add("1847");
			ungueltig.Add("184704");
			ungueltig.Add("1847040");
			ungueltig.Add("18470401");
			ungueltig.Add("184704012");

			ungueltig.Add("20001");
			ungueltig.Add("40001");
			ungueltig.Add("60001");
			ungueltig.Add("70001");
			ungueltig.Add("80001");
			ungueltig.Add("90001");

			ungueltig.Add("10111");
			ungueltig.Add("19001");

			ungueltig.Add("1000B");
			ungueltig.Add("3000G");
			ungueltig.Add("5000H");

			foreach (string vs in ungueltig)
			{
				var v = new Validation();

				IstGueltig(vs, v);

				if (v.Ok)
				{
					NUnit.Framework.Assert.Fail(vs + ": " + v.FailText);
				}
			}
		}

		#endregion
	}
}
