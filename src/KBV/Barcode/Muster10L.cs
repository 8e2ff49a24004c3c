/*
 * Declares the data record for the form registered under "10L01". It matches Muster10 property for
 * property, in names, order and Feld arguments, and differs only in the MusterAttribute code. A
 * change made to either layout is not carried into the other, so the two must be edited together
 * if they are to stay alike. Like Muster10, it exposes the Überweiser pair through explicit
 * IMusterTyp2 members.
 */
namespace BRARETIA.KBV.Barcode
{
    [MusterAttribute("10L01", Dynamisch = true)]
    public class Muster10L : IMusterTyp3, IHatGeschlecht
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
        public string IKDerKrankenkasse { get; set; }
        [Feld(12, Typ.A)]
        public string Versichertennummer { get; set; }
        [Feld(4, Typ.N)]
        public string Versichertenstatus { get; set; }
        [Feld(1, Typ.A)]
        public string StatusergaenzungDMPKennzeichnung { get; set; }
        /// <summary>
        /// The Erstveranlasser pair here has no interface alias. Only the Überweiser pair that
        /// follows is reachable through IMusterTyp2.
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
        /// <summary>
        /// The name UnfallUnfallfolgen matches Muster10 but not Muster10A, which calls the same
        /// kind of flag Unfall.
        /// </summary>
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
        /// This member is visible only through an IMusterTyp2 reference and reads and writes
        /// UeberweiserLANR. It holds no separate value and has no Feld attribute.
        /// </summary>
        string IMusterTyp2.LANR
        {
            get { return UeberweiserLANR; }
            set { UeberweiserLANR = value; }
        }

        /// <summary>
        /// IMusterTyp2 callers that set the Betriebsstättennummer overwrite BSNRUeberweiser, not
        /// VertragsarztBSNRDesErstveranlassers.
        /// </summary>
        string IMusterTyp2.NebenBetriebsstaettennummer
        {
            get { return BSNRUeberweiser; }
            set { BSNRUeberweiser = value; }

        }
    }
}
