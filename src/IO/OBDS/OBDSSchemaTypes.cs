/*
 * Define the value types that XmlSerializer maps to and from oBDS XML: enums whose members become
 * element or attribute text, and small classes for a value with a unit, a date with its precision,
 * and two optional residual-status codes. Enum members without XmlEnumAttribute are written by
 * their C# name. Members with it are written as the given text, which lets codes that start with a
 * digit or contain spaces or hyphens have a legal identifier. On reading, only the listed texts
 * are accepted, so any other code makes deserialization fail. Types marked AnonymousType stand for
 * content declared inline in the schema.
 */
namespace BRARETIA.IO.OBDS {

    /// <summary>
    /// Yes (J), no (N) or unknown (U).
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum JNU_Typ {
        /// <summary>
        /// Numeric values follow declaration order, so J is 0 and is what an unassigned JNU_Typ
        /// field holds; only the member name, never the number, reaches the XML.
        /// </summary>
        J,
        
        N,
        
        U,
    }

    /// <summary>
    /// No (N) or unknown (U), the answer that stands in for a list in a choice.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum NU_Typ {
        /// <summary>
        /// N is 0 and U is 1, so N is the default; the names match JNU_Typ but the positions do not
        /// (N is 1 there), so convert between the two by name, not by cast.
        /// </summary>
        N,
        
        U,
    }

    /// <summary>
    /// Residual tumour, with the codes of TNMCodierung.DefaultR1List() behind "R".
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum R_Typ {
        /// <summary>
        /// R0 is member 0 and so the default value; Residualstatus_Typ relies on its Specified
        /// flags, not on this default, to tell an unset status from R0.
        /// </summary>
        R0,
        
        R1,
        
        R2,
        
        RX,
    }

    /// <summary>
    /// Written as the bare letters P, N or U; a field of this type that has never been assigned
    /// reads as P, the first member.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum Hormonrezeptor_Typ {
        P,
        
        N,
        
        U,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum Meldebegruendung_Typ {
        I,
        
        A,
    }

    /// <summary>
    /// ICD-10-GM edition of a code, written as "10 yyyy GM".
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum ICD_Version_Typ {
        /// <summary>
        /// Identifiers cannot hold spaces or start with a digit, so each member maps to its spaced
        /// edition text; supporting a further edition needs a new member with its own
        /// XmlEnumAttribute, since an unlisted edition text makes reading fail.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("10 2004 GM")]
        Item10_2004_GM,
        
        [System.Xml.Serialization.XmlEnumAttribute("10 2005 GM")]
        Item10_2005_GM,
        
        [System.Xml.Serialization.XmlEnumAttribute("10 2006 GM")]
        Item10_2006_GM,
        
        [System.Xml.Serialization.XmlEnumAttribute("10 2007 GM")]
        Item10_2007_GM,
        
        [System.Xml.Serialization.XmlEnumAttribute("10 2008 GM")]
        Item10_2008_GM,
        
        [System.Xml.Serialization.XmlEnumAttribute("10 2009 GM")]
        Item10_2009_GM,
        
        [System.Xml.Serialization.XmlEnumAttribute("10 2010 GM")]
        Item10_2010_GM,
        
        [System.Xml.Serialization.XmlEnumAttribute("10 2011 GM")]
        Item10_2011_GM,
        
        [System.Xml.Serialization.XmlEnumAttribute("10 2012 GM")]
        Item10_2012_GM,
        
        [System.Xml.Serialization.XmlEnumAttribute("10 2013 GM")]
        Item10_2013_GM,
        
        [System.Xml.Serialization.XmlEnumAttribute("10 2014 GM")]
        Item10_2014_GM,
        
        [System.Xml.Serialization.XmlEnumAttribute("10 2015 GM")]
        Item10_2015_GM,
        
        [System.Xml.Serialization.XmlEnumAttribute("10 2016 GM")]
        Item10_2016_GM,
        
        [System.Xml.Serialization.XmlEnumAttribute("10 2017 GM")]
        Item10_2017_GM,
        
        [System.Xml.Serialization.XmlEnumAttribute("10 2018 GM")]
        Item10_2018_GM,
        
        [System.Xml.Serialization.XmlEnumAttribute("10 2019 GM")]
        Item10_2019_GM,
        
        [System.Xml.Serialization.XmlEnumAttribute("10 2020 GM")]
        Item10_2020_GM,
        
        [System.Xml.Serialization.XmlEnumAttribute("10 2021 GM")]
        Item10_2021_GM,
        
        [System.Xml.Serialization.XmlEnumAttribute("10 2022 GM")]
        Item10_2022_GM,
        
        [System.Xml.Serialization.XmlEnumAttribute("10 2023 GM")]
        Item10_2023_GM,
        
        [System.Xml.Serialization.XmlEnumAttribute("10 2024 GM")]
        Item10_2024_GM,
        
        /// <summary>
        /// Members run in year order, so numeric values rise with the year: Item10_2004_GM is 0 and
        /// Item10_2025_GM is 21; these numbers matter only to code that casts or compares, not to
        /// the XML.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("10 2025 GM")]
        Item10_2025_GM,
    }

    /// <summary>
    /// Three codes written by their names SIB, SEQ and KON; SIB is the default of an unassigned
    /// field.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum Boost_Typ {
        SIB,
        
        SEQ,
        
        KON,
    }

    /// <summary>
    /// Nuclide of a metabolic radiotherapy, written like "Co-60" in Strahlenart_Typ; SO is any other.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum Nuklide_Typ {
        /// <summary>
        /// The hyphen in these nuclide texts cannot appear in an identifier, so the three listed
        /// nuclides are mapped through XmlEnumAttribute while SO is written as its own name.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("I-131")]
        I131,
        
        [System.Xml.Serialization.XmlEnumAttribute("Lu-177")]
        Lu177,
        
        [System.Xml.Serialization.XmlEnumAttribute("Y-90")]
        Y90,
        
        SO,
    }

    /// <summary>
    /// ECOG performance status 0 to 4, or U for unknown.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum Allgemeiner_Leistungszustand_Typ {
        /// <summary>
        /// Digits cannot start an identifier, so 0 to 4 are mapped through XmlEnumAttribute while U
        /// needs no mapping; Item0 is numeric 0 and the default, so an unset field is written as
        /// "0".
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
        
        U,
    }

    /// <summary>
    /// O, S and U are written by name; O is the default.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum AnlassGleasonScore_Typ {
        O,
        
        S,
        
        U,
    }

    /// <summary>
    /// W, M and U are written by name; an unassigned field holds W.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum RASMutation_Typ {
        W,
        
        M,
        
        U,
    }

    /// <summary>
    /// The same edition codes as Topographie_ICD_O_TypVersion.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum Morphologie_ICD_O_TypVersion {
        /// <summary>
        /// The element text is the two-digit code and the member name is what code sees: the text
        /// "32" reads as ICD_O_3_1_2014, and writing ICD_O_3_2_2019 produces "33".
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("31")]
        ICD_O_3_0_2003,
        
        [System.Xml.Serialization.XmlEnumAttribute("32")]
        ICD_O_3_1_2014,
        
        [System.Xml.Serialization.XmlEnumAttribute("33")]
        ICD_O_3_2_2019,
    }

    /// <summary>
    /// Single-member inline type: GBq is both the default and the only unit text that reads back,
    /// so any other unit makes deserialization fail.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum Aktivitaets_TypEinheit {
        GBq,
    }

    /// <summary>
    /// Accepts only the texts 0, 1, 2, 4, 5, 6, 7 and 9; 3 and 8 have no member, so a document
    /// carrying either fails to deserialize.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum Diagnose_TypDiagnosesicherung {
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
        
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Item6,
        
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Item7,
        
        [System.Xml.Serialization.XmlEnumAttribute("9")]
        Item9,
    }

    /// <summary>
    /// Accepts only 5, 6 and 7, the same texts as the matching Diagnose_TypDiagnosesicherung
    /// members, but as a separate type; converting must go through the text, since Item5 is numeric
    /// 4 there and 0 here.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum Pathologie_TypDiagnosesicherung {
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Item6,
        
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Item7,
    }

    /// <summary>
    /// Grading with the codes of TNMCodierung.DefaultG1List().
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum Histologie_TypGrading {
        /// <summary>
        /// Digits 0 to 4 are mapped through XmlEnumAttribute and X is written by name; the default
        /// is Item0, written as "0".
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
        
        X,
    }

    /// <summary>
    /// Grade texts 1 to 5 with no unknown member, so an unassigned field reads as Item1, whose
    /// numeric value is 0, not 1.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum GleasonScore_TypGradPrimaer {
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
        
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
    }

    /// <summary>
    /// Same texts and order as GleasonScore_TypGradPrimaer but a distinct type, so a value must be
    /// cast to move between them; Item3 is numeric 2 in both, so the cast keeps the grade.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum GleasonScore_TypGradSekundaer {
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
        
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
    }

    /// <summary>
    /// Score texts 2 to 10, the range of a primary plus a secondary grade of 1 to 5 each (3 and 4
    /// give "7"); the numeric value is the score minus 2, so Item7 is 5 and Item10 is 8.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum GleasonScore_TypScoreErgebnis {
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
        
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Item6,
        
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Item7,
        
        [System.Xml.Serialization.XmlEnumAttribute("8")]
        Item8,
        
        [System.Xml.Serialization.XmlEnumAttribute("9")]
        Item9,
        
        [System.Xml.Serialization.XmlEnumAttribute("10")]
        Item10,
    }

    /// <summary>
    /// Classes 1 to 5 are mapped from digit text and U is written by name, six accepted values in
    /// all; the default is Item1.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum Modul_Darm_TypASA {
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
        
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        
        U,
    }

    /// <summary>
    /// Two codes, E and N, written by name; the default is E.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum Modul_Darm_TypArtEingriff {
        E,
        
        N,
    }

    /// <summary>
    /// A, B, C and U are all written by name; an unassigned field reads as A.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum Modul_Darm_TypGradRektumAnastomoseninsuffizienz {
        A,
        
        B,
        
        C,
        
        U,
    }

    /// <summary>
    /// Holds the same letters as JNU_Typ in the same positions (J 0, N 1, U 2), so a cast between
    /// the two keeps the letter even though they are separate types.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum Modul_Darm_TypRektumAnzeichnungStomaposition {
        J,
        
        N,
        
        U,
    }

    /// <summary>
    /// Digits 1 and 2 are mapped through XmlEnumAttribute and U is written by name; the default is
    /// Item1.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum Modul_Mamma_TypPraetherapeutischer_Menopausenstatus {
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        U,
    }

    /// <summary>
    /// Four letters written by name, M, S, T and N, with M as the default.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum Modul_Mamma_TypPraeopDrahtmarkierung {
        M,
        
        S,
        
        T,
        
        N,
    }

    /// <summary>
    /// Shares M, S and N with Modul_Mamma_TypPraeopDrahtmarkierung but has no T; N is numeric 2
    /// here and 3 there, so convert by name, not by cast.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum Modul_Mamma_TypIntraopPraeparatkontrolle {
        M,
        
        S,
        
        N,
    }

    /// <summary>
    /// Only J and N are accepted, with no U member; an unassigned field holds J.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum Modul_DKKR_TypMeldung_EW_DKKR {
        J,
        
        N,
    }

    /// <summary>
    /// Same two codes in the same order as Modul_DKKR_TypMeldung_EW_DKKR, so a cast between them
    /// keeps the letter.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum Modul_DKKR_TypMeldung_Austausch {
        J,
        
        N,
    }

    /// <summary>
    /// J and N only; unlike JNU_Typ there is no U member, so the text "U" fails to deserialize
    /// here.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum DKKR_Patienten_Stammdaten_Melder_TypDKKR_Einwilligung {
        J,
        
        N,
    }

    /// <summary>
    /// Site of a distant metastasis, with the codes of TNMCodierung.DefaultMZusatzList().
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum Menge_FM_TypFernmetastaseLokalisation {
        /// <summary>
        /// Written by name as three-letter codes; PUL is member 0 and the default, and OTH is the
        /// last of eleven.
        /// </summary>
        PUL,
        
        OSS,
        
        HEP,
        
        BRA,
        
        LYM,
        
        MAR,
        
        PLE,
        
        PER,
        
        ADR,
        
        SKI,
        
        OTH,
    }

    /// <summary>
    /// Single-member inline type: U is the only text it accepts and also its default, so any value
    /// of it writes "U".
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum CaBefallStanze_TypU {
        U,
    }

    /// <summary>
    /// N is 0 and U is 1, the same order as NU_Typ, so a cast between these two keeps the letter.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum OP_TypKomplikationenKomplikation_nein_oder_unbekannt {
        N,
        
        U,
    }

    /// <summary>
    /// Lists U before N, the reverse of NU_Typ and
    /// OP_TypKomplikationenKomplikation_nein_oder_unbekannt, so a cast from either swaps the
    /// letter: N (0 there) becomes U (0 here).
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum Modul_DKKR_TypGPOH_TherapiestudienpatientUnbekannt_nein {
        U,
        
        N,
    }

    /// <summary>
    /// Eight short codes written by name; ANI is the default and SON the last member.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum Komplikation_TypKuerzel {
        ANI,
        
        NAB,
        
        PNE,
        
        SEP,
        
        LUE,
        
        TVT,
        
        WUI,
        
        SON,
    }

    /// <summary>
    /// A date written as the element text ("yyyy-MM-dd"), with its precision as the attribute
    /// Datumsgenauigkeit.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public class Datum_Datumsgenauigkeit {
        /// <summary>
        /// A plain string, not an enum, so any precision code is accepted on reading and written
        /// back unchanged; while it is null XmlSerializer leaves the attribute out.
        /// </summary>
        private string _Datumsgenauigkeit;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Datumsgenauigkeit {
            get {
                return _Datumsgenauigkeit;
            }
            set {
                _Datumsgenauigkeit = value;
            }
        }

        /// <summary>
        /// Starts as DateTime.MinValue, so an instance whose date is never set is written as
        /// "0001-01-01".
        /// </summary>
        private System.DateTime _Datum;

        /// <summary>
        /// DataType "date" writes only the calendar date, so a time of day held in Datum is dropped
        /// on output and comes back as midnight after reading.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute(DataType="date")]
        public System.DateTime Datum {
            get {
                return _Datum;
            }
            set {
                _Datum = value;
            }
        }
    }

    /// <summary>
    /// Radiation dose with its unit, shaped like Aktivitaets_Typ.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public class Strahlendosis_Typ {
        /// <summary>
        /// No Specified flag accompanies the dose, so XmlSerializer always writes it, as 0 when it
        /// was never set.
        /// </summary>
        private decimal _Dosis;

        public decimal Dosis {
            get {
                return _Dosis;
            }
            set {
                _Dosis = value;
            }
        }

        /// <summary>
        /// Also written on every output, holding the enum's zero value when never set.
        /// </summary>
        private Strahlendosis_TypEinheit _Einheit;

        public Strahlendosis_TypEinheit Einheit {
            get {
                return _Einheit;
            }
            set {
                _Einheit = value;
            }
        }
    }

    /// <summary>
    /// Local and overall residual tumour status of an operation; each is written only while its
    /// Specified flag is true.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public class Residualstatus_Typ {
        /// <summary>
        /// Defaults to R0; XmlSerializer omits this element unless the Specified flag below is
        /// true, so assigning the value alone does not put it in the output.
        /// </summary>
        private R_Typ _Lokale_Beurteilung_Residualstatus;

        public R_Typ Lokale_Beurteilung_Residualstatus {
            get {
                return _Lokale_Beurteilung_Residualstatus;
            }
            set {
                _Lokale_Beurteilung_Residualstatus = value;
            }
        }

        /// <summary>
        /// XmlSerializer checks this flag before writing the local status and sets it to true when
        /// the element is present on input; XmlIgnore keeps the flag itself out of the XML.
        /// </summary>
        private bool _Lokale_Beurteilung_ResidualstatusSpecified;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Lokale_Beurteilung_ResidualstatusSpecified {
            get {
                return _Lokale_Beurteilung_ResidualstatusSpecified;
            }
            set {
                _Lokale_Beurteilung_ResidualstatusSpecified = value;
            }
        }

        /// <summary>
        /// Has its own Specified flag, independent of the local one, so either status can be
        /// written without the other.
        /// </summary>
        private R_Typ _Gesamtbeurteilung_Residualstatus;

        public R_Typ Gesamtbeurteilung_Residualstatus {
            get {
                return _Gesamtbeurteilung_Residualstatus;
            }
            set {
                _Gesamtbeurteilung_Residualstatus = value;
            }
        }

        /// <summary>
        /// Must be set together with Gesamtbeurteilung_Residualstatus: assigning RX while this flag
        /// stays false writes no overall status at all.
        /// </summary>
        private bool _Gesamtbeurteilung_ResidualstatusSpecified;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Gesamtbeurteilung_ResidualstatusSpecified {
            get {
                return _Gesamtbeurteilung_ResidualstatusSpecified;
            }
            set {
                _Gesamtbeurteilung_ResidualstatusSpecified = value;
            }
        }
    }

    /// <summary>
    /// Declares no members, so XmlSerializer writes an instance as an empty element and keeps none
    /// of the child content found when reading it.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public class Modul_Allgemein_Typ {
    }

    /// <summary>
    /// Memberless as well: an instance round-trips only as an empty element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public class Nebenwirkung_Typ {
    }

    /// <summary>
    /// Memberless as well: an instance round-trips only as an empty element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public class Ident_Nummern_Typ {
    }

    /// <summary>
    /// Inline type with no members; like the named memberless types here, reading keeps no child
    /// content.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public class Pathologie_TypEinsenderStrukturiert {
    }

    /// <summary>
    /// Inline type with no members; reading keeps no child content.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public class Pathologie_TypEinsenderUnstrukturiert {
    }

    /// <summary>
    /// Memberless as well: an instance round-trips only as an empty element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public class Melder_Typ {
    }
}
