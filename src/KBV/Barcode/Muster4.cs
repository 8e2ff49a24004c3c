/*
 * Layout for form code "04 03". It holds only the eleven-field, 105-character block of patient,
 * insurance and issuer data that opens most forms here, with no form-specific fields. Its blank
 * Formularcodeergaenzung is stored as " ".
 */
namespace BRARETIA.KBV.Barcode
{
	[Muster("04 03")]
	public class Muster4 : IMusterTyp3, IMusterTyp1, IMusterTyp2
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
