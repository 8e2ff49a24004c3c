/*
 * Layout for form code "01A02" ("01", Formularcodeergaenzung "A", version "02"). It has no name or
 * birth date fields and starts directly with the insurance data. Its widths add up to 159
 * characters after the code.
 */
namespace BRARETIA.KBV.Barcode
{
	[Muster("01A02")]
	public class Muster1A : IMusterTyp4, IMusterTyp2
	{
		[Feld(4, Typ.N)]
		public string BisDatumDerGueltigkeit { get; set; }

		[Feld(7, Typ.N)]
		public string IKDerKrankenkasse { get; set; }

		[Feld(12, Typ.A)]
		public string Versichertennummer { get; set; }

		[Feld(4, Typ.N)]
		public string Versichertenstatus { get; set; }

		[Feld(1, Typ.A)]
		public string StatusergaenzungDMPKennzeichnung { get; set; }

		[Feld(9, Typ.N)]
		public string NebenBetriebsstaettennummer { get; set; }

		[Feld(9, Typ.N)]
		public string LANR { get; set; }

		[Feld(8, Typ.N)]
		public string Ausstellungsdatum { get; set; }

		/// <summary>
		/// Each one-digit N flag takes a single character; in tab-separated mode an empty token is
		/// padded to "0".
		/// </summary>
		[Feld(1, Typ.N)]
		public string Erstbescheinigung { get; set; }

		[Feld(1, Typ.N)]
		public string Folgebescheinigung { get; set; }

		[Feld(1, Typ.N)]
		public string Arbeitsunfall { get; set; }

		[Feld(1, Typ.N)]
		public string Durchgangsarzt { get; set; }

		[Feld(8, Typ.N)]
		public string ArbeitsunfaehigSeit { get; set; }

		[Feld(8, Typ.N)]
		public string VoraussichtlicheAUBis { get; set; }

		[Feld(8, Typ.N)]
		public string FestgestelltAm { get; set; }

		[Feld(1, Typ.N)]
		public string SonstigerUnfall { get; set; }

		[Feld(1, Typ.N)]
		public string BVG { get; set; }

		[Feld(1, Typ.N)]
		public string Diagnoseart { get; set; }

		/// <summary>
		/// Diagnose is the last and widest field, taking 74 of the 159 characters.
		/// </summary>
		[Feld(74, Typ.A)]
		public string Diagnose { get; set; }
	}
}
