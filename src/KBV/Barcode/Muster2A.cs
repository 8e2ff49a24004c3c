/*
 * Layout for form code "02A02": the 105-character block of patient, insurance and issuer data,
 * then five one-digit flags and a 49-character Diagnose, 159 characters in all. Muster2B has the
 * same fields and widths and differs only in its Formularcodeergaenzung, "B", which Parser uses to
 * choose between the two.
 */
namespace BRARETIA.KBV.Barcode
{
	[Muster("02A02")]
	public class Muster2a : IMusterTyp3, IMusterTyp1, IMusterTyp2
	{
		[Feld(28, Typ.A)]
		public string Familienname { get; set; }

		[Feld(15, Typ.A)]
		public string Vorname { get; set; }

		[Feld(8, Typ.N)]
		public string Geburtsdatum { get; set; }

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

		[Feld(1, Typ.N)]
		public string Belegarztbehandlung { get; set; }

		[Feld(1, Typ.N)]
		public string Notfall { get; set; }

		[Feld(1, Typ.N)]
		public string Unfall { get; set; }

		[Feld(1, Typ.N)]
		public string BVG { get; set; }

		[Feld(1, Typ.N)]
		public string Diagnoseart { get; set; }

		[Feld(49, Typ.A)]
		public string Diagnose { get; set; }
	}
}
