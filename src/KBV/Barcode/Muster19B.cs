/*
 * Declares the data record for the form "19B03" under IMusterTyp3 and IHatGeschlecht. It has the
 * common eleven fields, then AerztlicherNotfalldienstUrlaubNotfall, UnfallUnfallfolgen, Geschlecht
 * and a 52-wide diagnosis text. Apart from the code and the name Diagnose, it matches Muster19A.
 */
namespace BRARETIA.KBV.Barcode
{
    [MusterAttribute("19B03")]
    public class Muster19B : IMusterTyp3, IHatGeschlecht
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
        public string AerztlicherNotfalldienstUrlaubNotfall { get; set; } 
        [Feld(1, Typ.N)]
        public string UnfallUnfallfolgen { get; set; } 
        [Feld(1, Typ.N)]
        public string Geschlecht { get; set; }
        /// <summary>
        /// Named Diagnose here, while Muster19A calls the same 52-wide field Diagnosen.
        /// </summary>
        [Feld(52, Typ.A)]
        public string Diagnose { get; set; }
    }
}
