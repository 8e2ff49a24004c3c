/*
 * Declares one data class per form. Each class carries a Muster attribute with a five-character
 * code and has string auto-properties, each tagged with a Feld attribute that gives a number and a
 * Typ value. The classes hold no logic, so these attribute values are the only description of each
 * field in this file. Fourteen of the nineteen classes declare exactly the same eleven-property
 * block, from Familienname to Ausstellungsdatum. Muster21 and Muster25 add form-specific fields to
 * that block, and Muster30 has none of it. Muster39B and Muster39D add address fields and route
 * the interface's LANR and NebenBetriebsstaettennummer to properties with other names.
 */
namespace BRARETIA.KBV.Barcode
{
    //' Muster 20C
    [Muster("20C02")]
    public class Muster20C : IMusterTyp1
        {
            /// <summary>
            /// Every property is a plain string whatever its Typ, so nothing in these classes
            /// checks a value's length or characters against its Feld number. Familienname gets 28
            /// and Typ.A, the same pair it has in every class that declares it.
            /// </summary>
            [Feld(28, Typ.A)]
            public string Familienname
            {get; set; }
            [Feld(15, Typ.A)]
            public string Vorname
            {get; set; }
            /// <summary>
            /// Typ.N fields are still held as strings, so leading zeros are kept as given because
            /// no numeric conversion happens here.
            /// </summary>
            [Feld(8, Typ.N)]
            public string Geburtsdatum
            {get; set; }
            /// <summary>
            /// The Feld numbers of the eleven-property block add up to 105:
            /// 28+15+8+4+7+12+4+1+9+9+8. Changing one of them changes that total for this class
            /// only, because each class declares its own copy of the block.
            /// </summary>
            [Feld(4, Typ.N)]
            public string BisDatumDerGueltigkeit
            { get; set; }
            [Feld(7, Typ.N)]
            public string IKDerKrankenkasse
            { get; set; }
            [Feld(12, Typ.A)]
            public string Versichertennummer
            { get; set; }
            [Feld(4, Typ.N)]
            public string Versichertenstatus
            { get; set; }
            /// <summary>
            /// This one-position flag is Typ.A, unlike the Typ.N Versichertenstatus just above it,
            /// so a letter here fits the declared type.
            /// </summary>
            [Feld(1, Typ.A)]
            public string StatusergaenzungDMPKennzeichnung
            { get; set; }
            [Feld(9, Typ.N)]
            public string NebenBetriebsstaettennummer
            { get; set; }
            [Feld(9, Typ.N)]
            public string LANR
            { get; set; }        
            /// <summary>
            /// Ausstellungsdatum closes the block with the same 8 and Typ.N as Geburtsdatum.
            /// </summary>
            [Feld(8, Typ.N)]
            public string Ausstellungsdatum
            { get; set; }
    }

    //' Muster 21
    [Muster("21 02")]
    public class Muster21 : IMusterTyp3
    {
        /// <summary>
        /// Formularcode has no Feld attribute. It is the only auto-property in the file declared
        /// without one, so it carries no Feld number or Typ.
        /// </summary>
        public string Formularcode
        { get; set; }
        /// <summary>
        /// From here to Ausstellungsdatum, Muster21 repeats the eleven-property block unchanged.
        /// Its own fields follow after it.
        /// </summary>
        [Feld(28, Typ.A)]
        public string Familienname
        { get; set; }
        [Feld(15, Typ.A)]
        public string Vorname
        { get; set; }
        [Feld(8, Typ.N)]
        public string Geburtsdatum
        { get; set; }
        [Feld(4, Typ.N)]
        public string BisDatumDerGueltigkeit
        { get; set; }
        [Feld(7, Typ.N)]
        public string IKDerKrankenkasse
        { get; set; }
        [Feld(12, Typ.A)]
        public string Versichertennummer
        { get; set; }
        [Feld(4, Typ.N)]
        public string Versichertenstatus
        { get; set; }
        [Feld(1, Typ.A)]
        public string StatusergaenzungDMPKennzeichnung
        { get; set; }
        [Feld(9, Typ.N)]
        public string NebenBetriebsstaettennummer
        { get; set; }
        [Feld(9, Typ.N)]
        public string LANR
        { get; set; }
        [Feld(8, Typ.N)]
        public string Ausstellungsdatum
        { get; set; }
        /// <summary>
        /// BetreuungVon and BetreuungBis take the same 8 and Typ.N as the other date-named fields
        /// in the block.
        /// </summary>
        [Feld(8, Typ.N)]
        public string BetreuungVon
        { get; set; }
        [Feld(8, Typ.N)]
        public string BetreuungBis
        { get; set; }
        /// <summary>
        /// Notwendig and Unfall are single-position Typ.N fields, declared as strings like the
        /// rest.
        /// </summary>
        [Feld(1, Typ.N)]
        public string Notwendig
        { get; set; }
        [Feld(1, Typ.N)]
        public string Unfall
        { get; set; }
    }

    //' Muster 25
    [Muster("25 02")]
    public class Muster25 : IMusterTyp3
    {
        /// <summary>
        /// Muster25 also lists IMusterTyp3 and starts with the same eleven-property block, but
        /// unlike Muster21 it declares no Formularcode.
        /// </summary>
        [Feld(28, Typ.A)]
        public string Familienname
        { get; set; }
        [Feld(15, Typ.A)]
        public string Vorname
        { get; set; }
        [Feld(8, Typ.N)]
        public string Geburtsdatum
        { get; set; }
        [Feld(4, Typ.N)]
        public string BisDatumDerGueltigkeit
        { get; set; }
        [Feld(7, Typ.N)]
        public string IKDerKrankenkasse
        { get; set; }
        [Feld(12, Typ.A)]
        public string Versichertennummer
        { get; set; }
        [Feld(4, Typ.N)]
        public string Versichertenstatus
        { get; set; }
        [Feld(1, Typ.A)]
        public string StatusergaenzungDMPKennzeichnung
        { get; set; }
        [Feld(9, Typ.N)]
        public string NebenBetriebsstaettennummer
        { get; set; }
        [Feld(9, Typ.N)]
        public string LANR
        { get; set; }
        [Feld(8, Typ.N)]
        public string Ausstellungsdatum
        { get; set; }

        /// <summary>
        /// The form-specific part of Muster25 begins here. Its first three entries are
        /// single-position Typ.N fields.
        /// </summary>
        [Feld(1, Typ.N)]
        public string SchwaechungDerGesundheitKrankheitsverhuetung
        { get; set; }
        [Feld(1, Typ.N)]
        public string VermeidungVerschlimmerungBehandlungsbedKrankheiten
        { get; set; }
        [Feld(1, Typ.N)]
        public string GefaehrdungGesundheitlEntwVonKindern
        { get; set; }
        /// <summary>
        /// InBehandlungSeit and LetzteUntersuchung use 6, not the 8 given to Geburtsdatum and
        /// Ausstellungsdatum.
        /// </summary>
        [Feld(6, Typ.N)]
        public string InBehandlungSeit
        { get; set; }
        [Feld(6, Typ.N)]
        public string LetzteUntersuchung
        { get; set; }
        /// <summary>
        /// With 37 and Typ.A, EmpfohlenerKurort has the largest Feld number in the file, ahead of
        /// the 28 used for Familienname and Kassenname.
        /// </summary>
        [Feld(37, Typ.A)]
        public string EmpfohlenerKurort
        { get; set; }
        /// <summary>
        /// DauerInWochen is a two-position Typ.N field. A one-digit value is stored here as given,
        /// with no padding added by this class.
        /// </summary>
        [Feld(2, Typ.N)]
        public string DauerInWochen
        { get; set; }
        /// <summary>
        /// Kompaktkur ends Muster25 as one more single-position Typ.N field.
        /// </summary>
        [Feld(1, Typ.N)]
        public string Kompaktkur
        { get; set; }
    }

    //'Muster 26A
    [Muster("26A02")]
    public class Muster26A : IMusterTyp1
    {
        /// <summary>
        /// Muster26A declares only the eleven-property block under the code "26A02", the same
        /// layout as Muster20C.
        /// </summary>
        [Feld(28, Typ.A)]
        public string Familienname
        { get; set; }
        [Feld(15, Typ.A)]
        public string Vorname
        { get; set; }
        [Feld(8, Typ.N)]
        public string Geburtsdatum
        { get; set; }
        [Feld(4, Typ.N)]
        public string BisDatumDerGueltigkeit
        { get; set; }
        [Feld(7, Typ.N)]
        public string IKDerKrankenkasse
        { get; set; }
        [Feld(12, Typ.A)]
        public string Versichertennummer
        { get; set; }
        [Feld(4, Typ.N)]
        public string Versichertenstatus
        { get; set; }
        [Feld(1, Typ.A)]
        public string StatusergaenzungDMPKennzeichnung
        { get; set; }
        [Feld(9, Typ.N)]
        public string NebenBetriebsstaettennummer
        { get; set; }
        [Feld(9, Typ.N)]
        public string LANR
        { get; set; }
        [Feld(8, Typ.N)]
        public string Ausstellungsdatum
        { get; set; }
    }

    //'Muster 26B
    [Muster("26B02")]
    public class Muster26B : IMusterTyp1
    {
        /// <summary>
        /// Muster26B uses the same eleven-property block with the code "26B02". Only the Muster
        /// attribute tells it apart from Muster26A.
        /// </summary>
        [Feld(28, Typ.A)]
        public string Familienname
        { get; set; }
        [Feld(15, Typ.A)]
        public string Vorname
        { get; set; }
        [Feld(8, Typ.N)]
        public string Geburtsdatum
        { get; set; }
        [Feld(4, Typ.N)]
        public string BisDatumDerGueltigkeit
        { get; set; }
        [Feld(7, Typ.N)]
        public string IKDerKrankenkasse
        { get; set; }
        [Feld(12, Typ.A)]
        public string Versichertennummer
        { get; set; }
        [Feld(4, Typ.N)]
        public string Versichertenstatus
        { get; set; }
        [Feld(1, Typ.A)]
        public string StatusergaenzungDMPKennzeichnung
        { get; set; }
        [Feld(9, Typ.N)]
        public string NebenBetriebsstaettennummer
        { get; set; }
        [Feld(9, Typ.N)]
        public string LANR
        { get; set; }
        [Feld(8, Typ.N)]
        public string Ausstellungsdatum
        { get; set; }
    }

    //'Muster 26C
    [Muster("26C02")]
    public class Muster26C : IMusterTyp1
    {
        /// <summary>
        /// Muster26C repeats the block again, this time under "26C02".
        /// </summary>
        [Feld(28, Typ.A)]
        public string Familienname
        { get; set; }
        [Feld(15, Typ.A)]
        public string Vorname
        { get; set; }
        [Feld(8, Typ.N)]
        public string Geburtsdatum
        { get; set; }
        [Feld(4, Typ.N)]
        public string BisDatumDerGueltigkeit
        { get; set; }
        [Feld(7, Typ.N)]
        public string IKDerKrankenkasse
        { get; set; }
        [Feld(12, Typ.A)]
        public string Versichertennummer
        { get; set; }
        [Feld(4, Typ.N)]
        public string Versichertenstatus
        { get; set; }
        [Feld(1, Typ.A)]
        public string StatusergaenzungDMPKennzeichnung
        { get; set; }
        [Feld(9, Typ.N)]
        public string NebenBetriebsstaettennummer
        { get; set; }
        [Feld(9, Typ.N)]
        public string LANR
        { get; set; }
        [Feld(8, Typ.N)]
        public string Ausstellungsdatum
        { get; set; }
    }

    //'Muster 27A
    [Muster("27A02")]
    public class Muster27A : IMusterTyp1
    {
        /// <summary>
        /// Muster27A has the plain eleven-property block with the code "27A02".
        /// </summary>
        [Feld(28, Typ.A)]
        public string Familienname
        { get; set; }
        [Feld(15, Typ.A)]
        public string Vorname
        { get; set; }
        [Feld(8, Typ.N)]
        public string Geburtsdatum
        { get; set; }
        [Feld(4, Typ.N)]
        public string BisDatumDerGueltigkeit
        { get; set; }
        [Feld(7, Typ.N)]
        public string IKDerKrankenkasse
        { get; set; }
        [Feld(12, Typ.A)]
        public string Versichertennummer
        { get; set; }
        [Feld(4, Typ.N)]
        public string Versichertenstatus
        { get; set; }
        [Feld(1, Typ.A)]
        public string StatusergaenzungDMPKennzeichnung
        { get; set; }
        [Feld(9, Typ.N)]
        public string NebenBetriebsstaettennummer
        { get; set; }
        [Feld(9, Typ.N)]
        public string LANR
        { get; set; }
        [Feld(8, Typ.N)]
        public string Ausstellungsdatum
        { get; set; }
    }

    //'Muster 27B
    [Muster("27B02")]
    public class Muster27B : IMusterTyp1
    {
        /// <summary>
        /// Muster27B repeats the block under "27B02". Its entries are declared one by one, so each
        /// Feld value here is read as written, not taken from a shared definition.
        /// </summary>
        [Feld(28, Typ.A)]
        public string Familienname
        { get; set; }
        [Feld(15, Typ.A)]
        public string Vorname
        { get; set; }
        [Feld(8, Typ.N)]
        public string Geburtsdatum
        { get; set; }
        [Feld(4, Typ.N)]
        public string BisDatumDerGueltigkeit
        { get; set; }
        [Feld(7, Typ.N)]
        public string IKDerKrankenkasse
        { get; set; }
        [Feld(12, Typ.A)]
        public string Versichertennummer
        { get; set; }
        [Feld(4, Typ.N)]
        public string Versichertenstatus
        { get; set; }
        [Feld(1, Typ.A)]
        public string StatusergaenzungDMPKennzeichnung
        { get; set; }
        [Feld(9, Typ.A)]
        public string NebenBetriebsstaettennummer
        { get; set; }
        [Feld(9, Typ.N)]
        public string LANR
        { get; set; }
        [Feld(8, Typ.N)]
        public string Ausstellungsdatum
        { get; set; }
    }

    //'Muster 27C
    [Muster("27C02")]
    public class Muster27C : IMusterTyp1
    {
        /// <summary>
        /// Muster27C has the eleven-property block under "27C02".
        /// </summary>
        [Feld(28, Typ.A)]
        public string Familienname
        { get; set; }
        [Feld(15, Typ.A)]
        public string Vorname
        { get; set; }
        [Feld(8, Typ.N)]
        public string Geburtsdatum
        { get; set; }
        [Feld(4, Typ.N)]
        public string BisDatumDerGueltigkeit
        { get; set; }
        [Feld(7, Typ.N)]
        public string IKDerKrankenkasse
        { get; set; }
        [Feld(12, Typ.A)]
        public string Versichertennummer
        { get; set; }
        [Feld(4, Typ.N)]
        public string Versichertenstatus
        { get; set; }
        [Feld(1, Typ.A)]
        public string StatusergaenzungDMPKennzeichnung
        { get; set; }
        [Feld(9, Typ.N)]
        public string NebenBetriebsstaettennummer
        { get; set; }
        [Feld(9, Typ.N)]
        public string LANR
        { get; set; }
        [Feld(8, Typ.N)]
        public string Ausstellungsdatum
        { get; set; }
    }

    //'Muster 28A
    [Muster("28A02")]
    public class Muster28A : IMusterTyp1
    {
        /// <summary>
        /// Muster28A declares the block under "28A02".
        /// </summary>
        [Feld(28, Typ.A)]
        public string Familienname
        { get; set; }
        [Feld(15, Typ.A)]
        public string Vorname
        { get; set; }
        [Feld(8, Typ.N)]
        public string Geburtsdatum
        { get; set; }
        [Feld(4, Typ.N)]
        public string BisDatumDerGueltigkeit
        { get; set; }
        [Feld(7, Typ.N)]
        public string IKDerKrankenkasse
        { get; set; }
        [Feld(12, Typ.A)]
        public string Versichertennummer
        { get; set; }
        [Feld(4, Typ.N)]
        public string Versichertenstatus
        { get; set; }
        [Feld(1, Typ.A)]
        public string StatusergaenzungDMPKennzeichnung
        { get; set; }
        [Feld(9, Typ.N)]
        public string NebenBetriebsstaettennummer
        { get; set; }
        [Feld(9, Typ.N)]
        public string LANR
        { get; set; }
        [Feld(8, Typ.N)]
        public string Ausstellungsdatum
        { get; set; }
    }

    //'Muster 28B
    [Muster("28B02")]
    public class Muster28B : IMusterTyp1
    {
        /// <summary>
        /// Muster28B declares the block under "28B02".
        /// </summary>
        [Feld(28, Typ.A)]
        public string Familienname
        { get; set; }
        [Feld(15, Typ.A)]
        public string Vorname
        { get; set; }
        [Feld(8, Typ.N)]
        public string Geburtsdatum
        { get; set; }
        [Feld(4, Typ.N)]
        public string BisDatumDerGueltigkeit
        { get; set; }
        [Feld(7, Typ.N)]
        public string IKDerKrankenkasse
        { get; set; }
        [Feld(12, Typ.A)]
        public string Versichertennummer
        { get; set; }
        [Feld(4, Typ.N)]
        public string Versichertenstatus
        { get; set; }
        [Feld(1, Typ.A)]
        public string StatusergaenzungDMPKennzeichnung
        { get; set; }
        [Feld(9, Typ.N)]
        public string NebenBetriebsstaettennummer
        { get; set; }
        [Feld(9, Typ.N)]
        public string LANR
        { get; set; }
        [Feld(8, Typ.N)]
        public string Ausstellungsdatum
        { get; set; }
    }

    //'Muster 28C
    [Muster("28C02")]
    public class Muster28C : IMusterTyp1
    {
        /// <summary>
        /// Muster28C declares the block under "28C02". The 28A–28C group uses the same layout as
        /// Muster20C.
        /// </summary>
        [Feld(28, Typ.A)]
        public string Familienname
        { get; set; }
        [Feld(15, Typ.A)]
        public string Vorname
        { get; set; }
        [Feld(8, Typ.N)]
        public string Geburtsdatum
        { get; set; }
        [Feld(4, Typ.N)]
        public string BisDatumDerGueltigkeit
        { get; set; }
        [Feld(7, Typ.N)]
        public string IKDerKrankenkasse
        { get; set; }
        [Feld(12, Typ.A)]
        public string Versichertennummer
        { get; set; }
        [Feld(4, Typ.N)]
        public string Versichertenstatus
        { get; set; }
        [Feld(1, Typ.A)]
        public string StatusergaenzungDMPKennzeichnung
        { get; set; }
        [Feld(9, Typ.N)]
        public string NebenBetriebsstaettennummer
        { get; set; }
        [Feld(9, Typ.N)]
        public string LANR
        { get; set; }
        [Feld(8, Typ.N)]
        public string Ausstellungsdatum
        { get; set; }
    }

    //'Muster 30
    [Muster("30 01", FormularcodeergaenzungVorhanden = false)]
    public class Muster30 : IMusterTyp5, IHatGeschlecht
    {
        /// <summary>
        /// Muster30 is the only class whose Muster attribute sets FormularcodeergaenzungVorhanden
        /// to false, and its code ends in "01" rather than "02". It lists IMusterTyp5 and declares
        /// none of the patient block. It begins with a 13-position Typ.A AnforderungsIdent.
        /// </summary>
        [Feld(13, Typ.A)]
        public string AnforderungsIdent
        { get; set; }
        [Feld(1, Typ.N)]
        public string Kassenart
        { get; set; }
        [Feld(2, Typ.N)]
        public string Altersgruppe
        { get; set; }
        /// <summary>
        /// Geschlecht is a single Typ.N position. Muster30, Muster39B and Muster39D, the three
        /// classes listing IHatGeschlecht, each declare it publicly with the same Feld values.
        /// </summary>
        [Feld(1, Typ.N)]
        public string Geschlecht
        { get; set; }
        [Feld(1, Typ.N)]
        public string Wiederholungsuntersuchung
        { get; set; }
        /// <summary>
        /// Twelve single-position Typ.N properties follow, from Hypertonie to Alkoholabusus, each
        /// held as its own string.
        /// </summary>
        [Feld(1, Typ.N)]
        public string Hypertonie
        { get; set; }
        [Feld(1, Typ.N)]
        public string KoronareHerzkrankheit
        { get; set; }
        [Feld(1, Typ.N)]
        public string SonstArterVerschlusskrankheit
        { get; set; }
        [Feld(1, Typ.N)]
        public string DiabetesMellitus
        { get; set; }
        /// <summary>
        /// This identifier contains the letter ä, so any code that matches properties by name has
        /// to use exactly this spelling.
        /// </summary>
        [Feld(1, Typ.N)]
        public string Hyperlipidämie
        { get; set; }
        [Feld(1, Typ.N)]
        public string Nierenkrankheiten
        { get; set; }
        [Feld(1, Typ.N)]
        public string Lungenerkrankung
        { get; set; }
        [Feld(1, Typ.N)]
        public string Nikotinabusus
        { get; set; }
        [Feld(1, Typ.N)]
        public string DauerhafteEmotBelastungsfakt
        { get; set; }
        [Feld(1, Typ.N)]
        public string Bewegungsmangel
        { get; set; }
        [Feld(1, Typ.N)]
        public string Adipositas
        { get; set; }
        [Feld(1, Typ.N)]
        public string Alkoholabusus
        { get; set; }
    }

    //'Muster 39B
    [Muster("39B03", Dynamisch = true)]
    public class Muster39B : IMusterTyp3, IHatGeschlecht
    {
        /// <summary>
        /// Muster39B sets Dynamisch to true, as does Muster39D and no other class, and its code
        /// ends in "03". It opens with the same 13-position AnforderungsIdent as Muster30, then
        /// continues with the patient fields.
        /// </summary>
        [Feld(13, Typ.A)]
        public string AnforderungsIdent
        { get; set; }
        [Feld(28, Typ.A)]
        public string Familienname
        { get; set; }
        [Feld(15, Typ.A)]
        public string Vorname
        { get; set; }
        [Feld(8, Typ.N)]
        public string Geburtsdatum
        { get; set; }
        [Feld(4, Typ.N)]
        public string BisDatumDerGueltigkeit
        { get; set; }
        [Feld(7, Typ.N)]
        public string IKDerKrankenkasse
        { get; set; }
        [Feld(12, Typ.A)]
        public string Versichertennummer
        { get; set; }
        [Feld(4, Typ.N)]
        public string Versichertenstatus
        { get; set; }
        [Feld(1, Typ.A)]
        public string StatusergaenzungDMPKennzeichnung
        { get; set; }
        /// <summary>
        /// BSNRUeberweiser sits in the place NebenBetriebsstaettennummer has in the block and keeps
        /// its 9 and Typ.N. The interface-facing name is restored by the explicit members at the
        /// end of the class.
        /// </summary>
        [Feld(9, Typ.N)]
        public string BSNRUeberweiser
        { get; set; }
        /// <summary>
        /// UeberweiserLANR likewise stands in for LANR with the same 9 and Typ.N.
        /// </summary>
        [Feld(9, Typ.N)]
        public string UeberweiserLANR
        { get; set; }
        [Feld(8, Typ.N)]
        public string Ausstellungsdatum
        { get; set; }
        /// <summary>
        /// Geschlecht follows Ausstellungsdatum here, and the address and insurer fields come after
        /// it.
        /// </summary>
        [Feld(1, Typ.N)]
        public string Geschlecht
        { get; set; }
        [Feld(15, Typ.A)]
        public string Titel
        { get; set; }
        [Feld(15, Typ.A)]
        public string Namenszusatz
        { get; set; }
        /// <summary>
        /// Laendercode is a three-position Typ.A field, placed before the street and town fields.
        /// </summary>
        [Feld(3, Typ.A)]
        public string Laendercode
        { get; set; }
        [Feld(28, Typ.A)]
        public string StrasseMitHausnummer
        { get; set; }
        [Feld(23, Typ.A)]
        public string Ort
        { get; set; }
        [Feld(28, Typ.A)]
        public string Kassenname
        { get; set; }
        /// <summary>
        /// PLZ is declared Typ.A with 7 positions, so letters are allowed by the declared type,
        /// unlike the Typ.N fields.
        /// </summary>
        [Feld(7, Typ.A)]
        public string PLZ
        { get; set; }
        /// <summary>
        /// WOPKennzeichenKVBereich is a two-position Typ.N field and the last attributed property
        /// of the class.
        /// </summary>
        [Feld(2, Typ.N)]
        public string WOPKennzeichenKVBereich
        { get; set; }
        /// <summary>
        /// This explicit IMusterTyp2 member has no storage of its own. Setting LANR through an
        /// IMusterTyp2 reference writes UeberweiserLANR, so the value and its Feld metadata stay on
        /// one property. The member does not appear on the class's public surface. Because the
        /// class lists only IMusterTyp3 and IHatGeschlecht, IMusterTyp2 has to be reachable through
        /// one of them for this to compile.
        /// </summary>
        string IMusterTyp2.LANR { get => UeberweiserLANR; set => UeberweiserLANR = value; }
        /// <summary>
        /// In the same way, NebenBetriebsstaettennummer read or written through IMusterTyp2 goes
        /// straight to BSNRUeberweiser.
        /// </summary>
        string IMusterTyp2.NebenBetriebsstaettennummer { get=> BSNRUeberweiser; set => BSNRUeberweiser = value; }
    }

    /// <summary>
    /// Muster39D has the same properties as Muster39B, in the same order and with the same Feld
    /// values. Only the code "39D03" differs, so keeping the two layouts alike means editing both
    /// classes.
    /// </summary>
    [Muster("39D03", Dynamisch = true)]
    public class Muster39D : IMusterTyp3, IHatGeschlecht
    {
        [Feld(13, Typ.A)]
        public string AnforderungsIdent
        { get; set; }
        [Feld(28, Typ.A)]
        public string Familienname
        { get; set; }
        [Feld(15, Typ.A)]
        public string Vorname
        { get; set; }
        [Feld(8, Typ.N)]
        public string Geburtsdatum
        { get; set; }
        [Feld(4, Typ.N)]
        public string BisDatumDerGueltigkeit
        { get; set; }
        [Feld(7, Typ.N)]
        public string IKDerKrankenkasse
        { get; set; }
        [Feld(12, Typ.A)]
        public string Versichertennummer
        { get; set; }
        [Feld(4, Typ.N)]
        public string Versichertenstatus
        { get; set; }
        [Feld(1, Typ.A)]
        public string StatusergaenzungDMPKennzeichnung
        { get; set; }
        /// <summary>
        /// As in Muster39B, BSNRUeberweiser and UeberweiserLANR replace the block's
        /// NebenBetriebsstaettennummer and LANR.
        /// </summary>
        [Feld(9, Typ.N)]
        public string BSNRUeberweiser
        { get; set; }
        [Feld(9, Typ.N)]
        public string UeberweiserLANR
        { get; set; }
        [Feld(8, Typ.N)]
        public string Ausstellungsdatum
        { get; set; }
        [Feld(1, Typ.N)]
        public string Geschlecht
        { get; set; }
        [Feld(15, Typ.A)]
        public string Titel
        { get; set; }
        [Feld(15, Typ.A)]
        public string Namenszusatz
        { get; set; }
        [Feld(3, Typ.A)]
        public string Laendercode
        { get; set; }
        [Feld(28, Typ.A)]
        public string StrasseMitHausnummer
        { get; set; }
        [Feld(23, Typ.A)]
        public string Ort
        { get; set; }
        [Feld(28, Typ.A)]
        public string Kassenname
        { get; set; }
        [Feld(7, Typ.A)]
        public string PLZ
        { get; set; }
        [Feld(2, Typ.N)]
        public string WOPKennzeichenKVBereich
        { get; set; }
        /// <summary>
        /// These explicit IMusterTyp2 members forward to the renamed properties, the same mapping
        /// as in Muster39B.
        /// </summary>
        string IMusterTyp2.LANR { get => UeberweiserLANR; set => UeberweiserLANR = value; }
        string IMusterTyp2.NebenBetriebsstaettennummer { get => BSNRUeberweiser; set => BSNRUeberweiser = value; }
    }  

    //' Muster 50
    [Muster("50 02")]
    public class Muster50_2 :IMusterTyp1
    {
        /// <summary>
        /// Muster50_2 declares the plain eleven-property block under "50 02". The space makes the
        /// form part of the code three characters long, so all nineteen codes stay five characters.
        /// </summary>
        [Feld(28, Typ.A)]
        public string Familienname
        { get; set; }
        [Feld(15, Typ.A)]
        public string Vorname
        { get; set; }
        [Feld(8, Typ.N)]
        public string Geburtsdatum
        { get; set; }
        [Feld(4, Typ.N)]
        public string BisDatumDerGueltigkeit
        { get; set; }
        [Feld(7, Typ.N)]
        public string IKDerKrankenkasse
        { get; set; }
        [Feld(12, Typ.A)]
        public string Versichertennummer
        { get; set; }
        [Feld(4, Typ.N)]
        public string Versichertenstatus
        { get; set; }
        [Feld(1, Typ.A)]
        public string StatusergaenzungDMPKennzeichnung
        { get; set; }
        [Feld(9, Typ.N)]
        public string NebenBetriebsstaettennummer
        { get; set; }
        [Feld(9, Typ.N)]
        public string LANR
        { get; set; }
        [Feld(8, Typ.N)]
        public string Ausstellungsdatum
        { get; set; }
    }

    //Muster 51
    [Muster("51 02")]
    public class Muster51_2 :IMusterTyp1
    {
        /// <summary>
        /// Muster51_2 has the same block under "51 02", with the same space padding as Muster50_2.
        /// </summary>
        [Feld(28, Typ.A)]
        public string Familienname
        { get; set; }
        [Feld(15, Typ.A)]
        public string Vorname
        { get; set; }
        [Feld(8, Typ.N)]
        public string Geburtsdatum
        { get; set; }
        [Feld(4, Typ.N)]
        public string BisDatumDerGueltigkeit
        { get; set; }
        [Feld(7, Typ.N)]
        public string IKDerKrankenkasse
        { get; set; }
        [Feld(12, Typ.A)]
        public string Versichertennummer
        { get; set; }
        [Feld(4, Typ.N)]
        public string Versichertenstatus
        { get; set; }
        [Feld(1, Typ.A)]
        public string StatusergaenzungDMPKennzeichnung
        { get; set; }
        [Feld(9, Typ.N)]
        public string NebenBetriebsstaettennummer
        { get; set; }
        [Feld(9, Typ.N)]
        public string LANR
        { get; set; }
        [Feld(8, Typ.N)]
        public string Ausstellungsdatum
        { get; set; }
    }

    //Muster 52
    [Muster("52 02")]
    public class Muster52_2 :IMusterTyp1
    {
        /// <summary>
        /// Muster52_2 has the block under "52 02".
        /// </summary>
        [Feld(28, Typ.A)]
        public string Familienname
        { get; set; }
        [Feld(15, Typ.A)]
        public string Vorname
        { get; set; }
        [Feld(8, Typ.N)]
        public string Geburtsdatum
        { get; set; }
        [Feld(4, Typ.N)]
        public string BisDatumDerGueltigkeit
        { get; set; }
        [Feld(7, Typ.N)]
        public string IKDerKrankenkasse
        { get; set; }
        [Feld(12, Typ.A)]
        public string Versichertennummer
        { get; set; }
        [Feld(4, Typ.N)]
        public string Versichertenstatus
        { get; set; }
        [Feld(1, Typ.A)]
        public string StatusergaenzungDMPKennzeichnung
        { get; set; }
        [Feld(9, Typ.N)]
        public string NebenBetriebsstaettennummer
        { get; set; }
        [Feld(9, Typ.N)]
        public string LANR
        { get; set; }
        [Feld(8, Typ.N)]
        public string Ausstellungsdatum
        { get; set; }
    }

    //Muster 53
    [Muster("53 02")]
    public class Muster53_2 :IMusterTyp1
    {
        /// <summary>
        /// Muster53_2 has the block under "53 02". It is the last class of the file and, like the
        /// others of its kind, declares every property itself.
        /// </summary>
        [Feld(28, Typ.A)]
        public string Familienname
        { get; set; }
        [Feld(15, Typ.A)]
        public string Vorname
        { get; set; }
        [Feld(8, Typ.N)]
        public string Geburtsdatum
        { get; set; }
        [Feld(4, Typ.N)]
        public string BisDatumDerGueltigkeit
        { get; set; }
        [Feld(7, Typ.N)]
        public string IKDerKrankenkasse
        { get; set; }
        [Feld(12, Typ.A)]
        public string Versichertennummer
        { get; set; }
        [Feld(4, Typ.N)]
        public string Versichertenstatus
        { get; set; }
        [Feld(1, Typ.A)]
        public string StatusergaenzungDMPKennzeichnung
        { get; set; }
        [Feld(9, Typ.N)]
        public string NebenBetriebsstaettennummer
        { get; set; }
        [Feld(9, Typ.N)]
        public string LANR
        { get; set; }
        [Feld(8, Typ.N)]
        public string Ausstellungsdatum
        { get; set; }
    }
}
