namespace BRARETIA.KBV.Barcode
{
    /// <summary>
    /// Declares the data record for the form "18 03". It has the common eleven Feld-tagged string
    /// properties with the same order and arguments as Muster12A to Muster14.
    /// </summary>
    [MusterAttribute("18 03")]
    public class Muster18 : IMusterTyp2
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
        /// These two properties implement IMusterTyp2 directly and store their own values.
        /// </summary>
        [Feld(9, Typ.N)]
        public string NebenBetriebsstaettennummer { get; set; }
        [Feld(9, Typ.N)]
        public string LANR { get; set; }
        [Feld(8, Typ.N)]
        public string Ausstellungsdatum { get; set; }
    }
}
