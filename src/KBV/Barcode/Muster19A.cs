/*
 * Declares the data record for the form "19A03" under IMusterTyp3 and IHatGeschlecht. After the
 * common eleven fields come two flags, Geschlecht and a 52-wide diagnosis text. Muster19B matches
 * it in order and Feld arguments. The only difference is that its last property is named Diagnose
 * where this one is named Diagnosen, so name-based lookups must treat the two apart.
 */
namespace BRARETIA.KBV.Barcode
{
    [MusterAttribute("19A03")]
    public class Muster19A : IMusterTyp3, IHatGeschlecht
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
        /// <summary>
        /// Geschlecht follows the two flags here, whereas in Muster10 it directly follows
        /// Ausstellungsdatum.
        /// </summary>
        [Feld(1, Typ.N)]
        public string Geschlecht { get; set; }
        [Feld(52, Typ.A)]
        public string Diagnosen { get; set; }
    }
}
