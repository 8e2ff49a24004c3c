/*
 * Layout for form code "06 05", the only form here whose attribute sets Dynamisch. The tokenizer
 * itself switches to tab-separated reading when a barcode has a tab after its two-digit form code.
 * In that mode each width becomes the length that a short value is left-padded to. The widths add
 * up to 881 characters.
 */
namespace BRARETIA.KBV.Barcode
{
	[Muster("06 05", Dynamisch = true)]
	public class Muster6 : IMusterTyp3, IMusterTyp1, IMusterTyp2, IHatGeschlecht
	{
		/// <summary>
		/// Explicit interface implementations are not public instance properties, so Muster's
		/// GetProperties skips them. IMusterTyp2 callers therefore get UeberweiserLANR and
		/// BSNRUeberweiser without those values being read a second time.
		/// </summary>
		string IMusterTyp2.LANR
		{
			get => this.UeberweiserLANR;
			set => this.UeberweiserLANR = value;
		}

		string IMusterTyp2.NebenBetriebsstaettennummer
		{
			get => this.BSNRUeberweiser;
			set => this.BSNRUeberweiser = value;
		}

		/// <summary>
		/// AnforderungsIdent comes before the name, so the common block starts 13 characters later
		/// here than in the other forms.
		/// </summary>
		[Feld(13, Typ.A)]
		public string AnforderungsIdent { get; set; }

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
		public string BSNRUeberweiser { get; set; }

		/// <summary>
		/// Example in tab-separated mode: the token "123" becomes "000000123".
		/// </summary>
		[Feld(9, Typ.N)]
		public string UeberweiserLANR { get; set; }

		[Feld(8, Typ.N)]
		public string Ausstellungsdatum { get; set; }

		[Feld(1, Typ.N)]
		public string Geschlecht { get; set; }

		[Feld(15, Typ.A)]
		public string Titel { get; set; }

		[Feld(15, Typ.A)]
		public string Namenszusatz { get; set; }

		[Feld(3, Typ.A)]
		public string Laendercode { get; set; }

		[Feld(28, Typ.A)]
		public string StrasseMitHausnummer { get; set; }

		[Feld(23, Typ.A)]
		public string Ort { get; set; }

		[Feld(28, Typ.A)]
		public string Kassenname { get; set; }

		[Feld(7, Typ.A)]
		public string PLZ { get; set; }

		[Feld(2, Typ.N)]
		public string WOPKennzeichenKVBereich { get; set; }

		[Feld(1, Typ.N)]
		public string KurativPraeventivESSBeiBelegaerztlBehandlung { get; set; }

		[Feld(1, Typ.N)]
		public string BehandlungGemaess116bSGBV { get; set; }

		[Feld(1, Typ.N)]
		public string UnfallUnfallfolgen { get; set; }

		[Feld(8, Typ.N)]
		public string OPDatum { get; set; }

		[Feld(60, Typ.A)]
		public string UeberweisungAn { get; set; }

		[Feld(8, Typ.N)]
		public string AUBis { get; set; }

		[Feld(1, Typ.N)]
		public string Untersuchungsart { get; set; }

		[Feld(1, Typ.N)]
		public string EingeschraenkterLeistungsanspruchgemaess16Abs3aSGBV { get; set; }

		[Feld(140, Typ.A)]
		public string DiagnoseVerdachtsdiagnose { get; set; }

		[Feld(140, Typ.A)]
		public string BefundMedikation { get; set; }

		[Feld(280, Typ.A)]
		public string Auftrag { get; set; }
	}
}
