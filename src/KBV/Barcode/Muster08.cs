/*
 * Layout for form code "08 03", which MusterCode.Parse splits into "08", a blank
 * Formularcodeergaenzung and version "03". Its eleven fields add up to 105 characters after the
 * 5-character code when the barcode is fixed-width.
 */
namespace BRARETIA.KBV.Barcode
{
	[Muster("08 03")]
	public class Muster08 : IMusterTyp1, IMusterTyp2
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
	}
}
