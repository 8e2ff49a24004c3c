/*
 * Declares the data record for the form registered under "10A01", built like Muster10. It has
 * Feld-tagged string properties whose declaration order is the only sequence, plus explicit
 * IMusterTyp2 members that forward to the Überweiser fields. It has no Erstveranlasser pair and no
 * phone, fax or long free-text fields, and it ends with a list-valued Auftrag. The using directive
 * serves only that List<string>.
 */
using System.Collections.Generic;

namespace BRARETIA.KBV.Barcode
{
    [MusterAttribute("10A01", Dynamisch = true)]
    public class Muster10A : IMusterTyp3, IHatGeschlecht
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
        /// The property is named Unfall here, where Muster10 and Muster10L use UnfallUnfallfolgen.
        /// A reflection lookup by the longer name finds nothing on this class.
        /// </summary>
        [Feld(1, Typ.N)]
        public string Unfall { get; set; }
        [Feld(5, Typ.N)]
        public string Ausnahmeindikation { get; set; }
        [Feld(8, Typ.N)]
        public string Abnahmedatum { get; set; }
        [Feld(4, Typ.N)]
        public string Abnahmezeit { get; set; }
        [Feld(60, Typ.A)]
        public string Abrechnungsdiagnose { get; set; }
        [Feld(60, Typ.A)]
        public string Freitext { get; set; }
        /// <summary>
        /// Auftrag is the only List&lt;string&gt; property among these forms and the only one
        /// tagged FeldFF instead of Feld. Without an initializer it stays null until a caller
        /// assigns a list.
        /// </summary>
        [FeldFF(2, Typ.N)]
        public List<string> Auftrag { get; set; }

        /// <summary>
        /// LANR forwards to UeberweiserLANR, and NebenBetriebsstaettennummer below forwards to
        /// BSNRUeberweiser. Both are explicit, so they are visible only through IMusterTyp2.
        /// </summary>
        string IMusterTyp2.LANR
        {
            get { return UeberweiserLANR; }
            set { UeberweiserLANR = value; }
        }

        string IMusterTyp2.NebenBetriebsstaettennummer
        {
            get { return BSNRUeberweiser; }
            set { BSNRUeberweiser = value; }

        }
    }
}
