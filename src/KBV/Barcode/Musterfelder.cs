/*
 * Declares nine record types, each bound by a Muster attribute to a five-character key and holding
 * eleven string properties, each tagged with a Feld attribute that carries a number and a Typ
 * value. The types hold no logic: the attributes are metadata on the declarations, and all nine
 * types implement the same three interfaces IMusterTyp1, IMuster and IMusterTyp2. Property names,
 * order and Feld arguments match across all types, with one exception in Muster70A noted there.
 */
namespace BRARETIA.KBV.Barcode
{
    /// <summary>
    /// The key '56 02' has a space where the other keys in this file have a letter, yet it is five
    /// characters long like all of them.
    /// </summary>
    [Muster("56 02")]
    public class Muster56_2 : IMusterTyp1, IMuster, IMusterTyp2
    {
        /// <summary>
        /// Across the eleven Feld attributes of each type the numbers add up to 105:
        /// 28+15+8+4+7+12+4+1+9+9+8.
        /// </summary>
        [Feld(28, Typ.A)]
        public string Familienname { get; set; }

        [Feld(15, Typ.A)]
        public string Vorname { get; set; }

        /// <summary>
        /// Every property is a string, even those tagged Typ.N, so a value keeps each character set
        /// on it, such as the leading zeros in '00123'.
        /// </summary>
        [Feld(8, Typ.N)]
        public string Geburtsdatum { get; set; }

        [Feld(4, Typ.N)]
        public string BisDatumDerGueltigkeit { get; set; }

        [Feld(7, Typ.N)]
        public string IKDerKrankenkasse { get; set; }

        /// <summary>
        /// Versichertennummer is one of four Typ.A fields in each type, together with Familienname,
        /// Vorname and StatusergaenzungDMPKennzeichnung; the other seven use Typ.N, except in
        /// Muster70A.
        /// </summary>
        [Feld(12, Typ.A)]
        public string Versichertennummer { get; set; }

        [Feld(4, Typ.N)]
        public string Versichertenstatus { get; set; }

        /// <summary>
        /// This is the only Feld in each type that carries the number 1.
        /// </summary>
        [Feld(1, Typ.A)]
        public string StatusergaenzungDMPKennzeichnung { get; set; }

        /// <summary>
        /// NebenBetriebsstaettennummer and LANR both carry the number 9 and follow each other in
        /// every type.
        /// </summary>
        [Feld(9, Typ.N)]
        public string NebenBetriebsstaettennummer { get; set; }

        [Feld(9, Typ.N)]
        public string LANR { get; set; }

        [Feld(8, Typ.N)]
        public string Ausstellungsdatum { get; set; }
    }

    /// <summary>
    /// Muster60A has the same field list as Muster56_2, number for number and Typ for Typ; only the
    /// Muster key differs.
    /// </summary>
    [Muster("60A02")]
    public class Muster60A : IMusterTyp1, IMuster, IMusterTyp2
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

    }


    /// <summary>
    /// Same field list as Muster60A; only the key '60B02' differs.
    /// </summary>
    [Muster("60B02")]
    public class Muster60B : IMusterTyp1, IMuster, IMusterTyp2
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

    }

    /// <summary>
    /// The class name carries a _1 suffix while the other 63 types have none; the key ends in 01
    /// like all 63 keys, and the fields match Muster56_2.
    /// </summary>
    [Muster("63A01")]
    public class Muster63A_1 : IMusterTyp1, IMuster, IMusterTyp2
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

    }

    /// <summary>
    /// Same field list as Muster63A_1 under the key '63B01'.
    /// </summary>
    [Muster("63B01")]
    public class Muster63B : IMusterTyp1, IMuster, IMusterTyp2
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

    }

    /// <summary>
    /// Same field list as Muster63A_1 under the key '63C01'.
    /// </summary>
    [Muster("63C01")]
    public class Muster63C : IMusterTyp1, IMuster, IMusterTyp2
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
    }


    /// <summary>
    /// Same field list as Muster63A_1 under the key '63D01'.
    /// </summary>
    [Muster("63D01")]
    public class Muster63D : IMusterTyp1, IMuster, IMusterTyp2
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
    }


    /// <summary>
    /// Same field list as the other types except NebenBetriebsstaettennummer, which is tagged Typ.A
    /// here instead of Typ.N.
    /// </summary>
    [Muster("70A02")]
    public class Muster70A : IMusterTyp1, IMuster, IMusterTyp2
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
        /// This is the only place in the file that pairs the number 9 with Typ.A; in every other
        /// type this property uses Typ.N.
        /// </summary>
        [Feld(9, Typ.A)]
        public string NebenBetriebsstaettennummer { get; set; }

        [Feld(9, Typ.N)]
        public string LANR { get; set; }

        [Feld(8, Typ.N)]
        public string Ausstellungsdatum { get; set; }
    }

    /// <summary>
    /// Muster70B tags NebenBetriebsstaettennummer with Typ.N, as the types before Muster70A do, so
    /// the two 70 types differ in that one attribute only.
    /// </summary>
    [Muster("70B02")]
    public class Muster70B : IMusterTyp1, IMuster, IMusterTyp2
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
        /// Typ.N here, unlike the matching property of Muster70A.
        /// </summary>
        [Feld(9, Typ.N)]
        public string NebenBetriebsstaettennummer { get; set; }

        [Feld(9, Typ.N)]
        public string LANR { get; set; }

        [Feld(8, Typ.N)]
        public string Ausstellungsdatum { get; set; }
    }
}
