/*
 * Declares the data record for the form "15 02" under IMusterTyp3, without IHatGeschlecht. It
 * starts with the common eleven fields and appends six single-purpose ones: Folgegeraet,
 * UnfallUnfallfolgen, BVG, Diagnoseart, a 50-wide Diagnose and HoerhilfeNotwendig. LANR and
 * NebenBetriebsstaettennummer are ordinary public properties, not forwarded aliases.
 */
namespace BRARETIA.KBV.Barcode
{
    [MusterAttribute("15 02")]
    public class Muster15_1 : IMusterTyp3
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
        /// <summary>
        /// These four one-wide flags are Typ.N. HoerhilfeNotwendig at the end is also one wide but
        /// tagged Typ.A.
        /// </summary>
        [Feld(1, Typ.N)]
        public string Folgegeraet { get; set; }
        [Feld(1, Typ.N)]
        public string UnfallUnfallfolgen { get; set; }
        [Feld(1, Typ.N)]
        public string BVG { get; set; }
        [Feld(1, Typ.N)]
        public string Diagnoseart { get; set; }
        [Feld(50, Typ.A)]
        public string Diagnose { get; set; }
        [Feld(1, Typ.A)]
        public string HoerhilfeNotwendig { get; set; }
    }
}
