/*
 * Declares the smallest record here, the form "17 02" under IMusterTyp5. It has only name,
 * Krankenkasse IK and Versichertennummer, with no dates or doctor numbers.
 */
namespace BRARETIA.KBV.Barcode
{
    [MusterAttribute("17 02")]
    public class Muster17 : IMusterTyp5
    {
        [Feld(28, Typ.A)]
        public string Familienname { get; set; }
        [Feld(15, Typ.A)]
        public string Vorname { get; set; }
        [Feld(7, Typ.N)]
        public string IKDerKrankenkasse { get; set; }
        [Feld(12, Typ.A)]
        public string Versichertennummer { get; set; }
    }
}
