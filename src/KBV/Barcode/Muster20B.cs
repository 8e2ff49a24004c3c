/*
 * Declares the data record for the form "20B02". It has the eleven Feld-tagged string properties
 * that the Muster12 to Muster18 forms use, with LANR and NebenBetriebsstaettennummer satisfying
 * IMusterTyp2 as plain public properties.
 */
namespace BRARETIA.KBV.Barcode
{
    [MusterAttribute("20B02")]
    public class Muster20B : IMusterTyp2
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
        [Feld(9, Typ.A)]
        public string NebenBetriebsstaettennummer { get; set; }
        [Feld(9, Typ.N)]
        public string LANR { get; set; }
        [Feld(8, Typ.N)]
        public string Ausstellungsdatum { get; set; }
    }
}
