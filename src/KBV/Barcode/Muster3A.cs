/*
 * Layout for form code "03 02": the 105-character common block, then two 8-digit dates and 39
 * characters of free text, 160 characters after the code. Lookup goes by the attribute code, whose
 * third character is a blank and not the "A" in the class name.
 */
namespace BRARETIA.KBV.Barcode
{
	[Muster("03 02")]
	public class Muster3A : IMusterTyp3, IMusterTyp1, IMusterTyp2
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

		[Feld(8, Typ.N)]
		public string VoraussichtlicherEntbindungstermin { get; set; }

		[Feld(8, Typ.N)]
		public string Untersuchungsdatum { get; set; }

		[Feld(39, Typ.A)]
		public string BesondereFeststellungen { get; set; }
	}
}
