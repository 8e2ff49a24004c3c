/*
 * Declares the data record for the form "12B02". It repeats the eleven-field layout of Muster12A
 * exactly, and only the MusterAttribute code tells them apart.
 */
namespace BRARETIA.KBV.Barcode
{
    [MusterAttribute("12B02")]
    public class Muster12B : IMusterTyp2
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
        /// <summary>
        /// These two properties implement IMusterTyp2 implicitly and hold their own values.
        /// </summary>
        [Feld(9, Typ.N)]
        public string NebenBetriebsstaettennummer { get; set; }
        [Feld(9, Typ.N)]
        public string LANR { get; set; }
        [Feld(8, Typ.N)]
        public string Ausstellungsdatum { get; set; }
    }
}
