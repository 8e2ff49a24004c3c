/*
 * Declares the data record for the form "11 02". It has eleven Feld-tagged string properties for
 * name, birth date, Krankenkasse, Versicherten data, doctor numbers and the Ausstellungsdatum.
 * Among the eleven-field forms, only this one sets Dynamisch = true.
 */
namespace BRARETIA.KBV.Barcode
{
    [MusterAttribute("11 02", Dynamisch = true)]
    public class Muster11 : IMusterTyp2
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
        /// These two ordinary public properties satisfy IMusterTyp2 directly. No other field needs
        /// forwarding to them.
        /// </summary>
        [Feld(9, Typ.N)]
        public string NebenBetriebsstaettennummer { get; set; }
        [Feld(9, Typ.N)]
        public string LANR { get; set; }
        [Feld(8, Typ.N)]
        public string Ausstellungsdatum { get; set; }
    }
}
