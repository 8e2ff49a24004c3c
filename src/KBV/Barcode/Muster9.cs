/*
 * Layout for form code "09 02": the common 105-character block, an 8-digit Entbindungsdatum and
 * three one-digit flags, 116 characters after the code.
 */
namespace BRARETIA.KBV.Barcode
{
	[Muster("09 02")]
	public class Muster9 : IMusterTyp3, IMusterTyp1, IMusterTyp2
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
		public string Entbindungsdatum { get; set; }

		/// <summary>
		/// With StripPadding on, a flag "0" stays "0", because RemovePadding always keeps the last
		/// character of an N field.
		/// </summary>
		[Feld(1, Typ.N)]
		public string WenigerAls2500gr { get; set; }

		[Feld(1, Typ.N)]
		public string NichtVollAusgebildeteReifezeichen { get; set; }

		[Feld(1, Typ.N)]
		public string VerfruehteBeendigungDerSchwangerschaft { get; set; }
	}
}
