/*
 * Declares the data record for the form registered under the code "10 05". Each field is a string
 * property tagged with a Feld attribute that holds a number and a Typ. The attributes carry no
 * index, so the order in which the properties are declared is the only sequence information the
 * class gives. The class also takes on IMusterTyp2 through explicit members that forward to the
 * Überweiser fields, so the two interface names share storage with Feld-tagged properties.
 */
namespace BRARETIA.KBV.Barcode
{
    /// <summary>
    /// Dynamisch is set to true here, as on Muster10A, Muster10L and Muster11. The other forms in
    /// this namespace leave it at the attribute's default.
    /// </summary>
    [MusterAttribute("10 05", Dynamisch = true)]
    public class Muster10 : IMusterTyp3, IHatGeschlecht
    {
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
        public string IKDerKrankenkasse {  get; set; }
        [Feld(12, Typ.A)]
        public string Versichertennummer { get; set; }
        [Feld(4, Typ.N)]
        public string Versichertenstatus { get; set; }
        [Feld(1, Typ.A)]
        public string StatusergaenzungDMPKennzeichnung { get; set; }
        /// <summary>
        /// The record holds two doctor pairs: the Erstveranlasser fields and the Überweiser fields.
        /// Only the Überweiser pair is exposed through IMusterTyp2.
        /// </summary>
        [Feld(9, Typ.N)]
        public string VertragsarztBSNRDesErstveranlassers { get; set; }
        [Feld(9, Typ.N)]
        public string ErstveranlasserLANR { get; set; }
        [Feld(9, Typ.N)]
        public string BSNRUeberweiser { get; set; }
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
        public string UnfallUnfallfolgen { get; set; }
        [Feld(1, Typ.N)]
        public string KontrolluntersuchungeinerbekanntenInfektion { get; set; }
        [Feld(5, Typ.N)]
        public string Ausnahmeindikation { get; set; }
        [Feld(8, Typ.N)]
        public string Abnahmedatum { get; set; }
        [Feld(4, Typ.N)]
        public string Abnahmezeit { get; set; }
        [Feld(1, Typ.N)]
        public string BehandlungGemaess116bSGBV { get; set; }
        [Feld(1, Typ.N)]
        public string EingeschraenkterLeistungsanspruchGemaess16Abs3aSGBV { get; set; }
        [Feld(1, Typ.N)]
        public string BefundübermittlungEiltDringlichkeitsstatus { get; set; }
        [Feld(20, Typ.A)]
        public string TelefonNr { get; set; }
        [Feld(20, Typ.A)]
        public string FaxNr { get; set; }
        [Feld(70, Typ.A)]
        public string DiagnoseVerdachtsdiagnose { get; set; }
        [Feld(140, Typ.A)]
        public string BefundMedikation { get; set; }
        [Feld(210, Typ.A)]
        public string Auftrag { get; set; }

        /// <summary>
        /// This member is visible only through an IMusterTyp2 reference. Reading or writing it
        /// there changes UeberweiserLANR, never ErstveranlasserLANR, and it has no Feld attribute
        /// of its own.
        /// </summary>
        string IMusterTyp2.LANR 
        {
            get { return UeberweiserLANR; }
            set { UeberweiserLANR = value; }
        }

        /// <summary>
        /// The same forwarding applies to the Betriebsstättennummer: IMusterTyp2 callers get
        /// BSNRUeberweiser. VertragsarztBSNRDesErstveranlassers stays reachable only through the
        /// class type.
        /// </summary>
        string IMusterTyp2.NebenBetriebsstaettennummer 
        { 
            get { return BSNRUeberweiser; }
            set { BSNRUeberweiser = value; }
            
        }
    }
}
