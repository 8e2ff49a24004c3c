/*
 * Maps the numeric field identifiers of KVDT records to named members. Each member's integer value
 * is the identifier itself, so a parsed number can be cast straight to Kennnummer and a member
 * cast back to int for writing. Most names end with the identifier in four-digit form, e.g.
 * Software_0103 = 103, while the value drops the leading zero. To write a four-character code,
 * format the value, as in ((int)k).ToString("D4"), which turns 103 into "0103". Declaration order
 * is not numeric, so code must rely on values, never on position.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography;
using System.Xml.Schema;
using System.Xml.Serialization;
using BRARETIA;

namespace BRARETIA.KBV.KVDT
{
    /// <summary>
    /// The @ only marks a verbatim identifier, and Kennnummer is no keyword, so code uses the plain
    /// name. Casting an unknown number still succeeds and yields an unnamed value, so use
    /// Enum.IsDefined to test a number read from a file.
    /// </summary>
    public enum @Kennnummer
    {
        /// <summary>
        /// Enum.GetValues returns members sorted by value, not by declaration. KBVPrüfnummer_0101
        /// (101), declared near the end, therefore comes before this member (102).
        /// </summary>
        Softwareverantwortlicher_0102 = 102,

        /// <summary>
        /// Die Kennnummer 0103 enthält die Bezeichnung, Release- und Versionsnummer der Software, mit deren Hilfe der Datensatz erstellt wurde. Die Angabe erfolgt in der Form "Bezeichnung Versionsnummer.Releasekennziffer_Buchstabenfolge" , wobei das Unterstreichungszeichen als Trennzeichen zur vorhergehenden Angabe zu verstehen ist und die Buchstabenfolge (~"JJJJMMTT") das Datum der Fertigstellung, die Release- und Versionsnummer durch eine Ziffernfolge jeweils dem Format (n)n(n).(n)n(n)(n) ausgedrückt wird. Die Angabe ist rechtsbündig zu formatieren. Werden mehrere Programme des Anbieters verwendet - zum Beispiel ein Basismodul und eine Befundungssystem - , so sind diese durch ein Semikolon ohne trennendes Leerzeichen zu trennen. Führende Nullen sind beizubehalten, falls diese von der Versionsnummer des Programmherstellers vorgegeben sind bzw. Textbausteine mit der entsprechenden Versionsnummer versehen sind.
        /// </summary>
        Software_0103 = 103,

        /// <summary>
        /// Shares its leading text with KBVPrüfnummer_0101 further down; only the suffix and value,
        /// 105 versus 101, tell the two apart.
        /// </summary>
        KBVPrüfnummer_0105 = 105,

        EmailAdresseDesSV_0111 = 111,

        StraßeDesSV_0121 = 121,

        PLZDesSV_0122 = 122,

        OrtDesSV_0123 = 123,

        TelefonnummerDesSV_0124 = 124,

        TelefaxnummerDesSV_0125 = 125,

        RegionalerSystembetreuer_0126 = 126,

        StraßeDesSB_0127 = 127,

        PLZDesSB_0128 = 128,

        OrtDesSB_0129 = 129,

        TelefonnummerDesSB_0130 = 130,

        TelefaxnummerDesSB_0131 = 131,

        ReleaseStandDerSoftware_0132 = 132,

        /// <summary>
        /// The 02xx block is not sorted: StraßeDerBSNRAdresse_0205 follows KVBereich_0214, and
        /// PlzDerBSNRAdresse_0215 comes after the telephone members.
        /// </summary>
        BetriebsOderNebenbetriebsstättennummer_0201 = 201,

        BSNRPraxisbezeichnung_0203 = 203,

        KrankenhausIK_0213 = 213,

        KVBereich_0214 = 214,

        StraßeDerBSNRAdresse_0205 = 205,

        Telefonnummer_0208 = 208,

        Telefaxnummer_0209 = 209,

        ArztnameErläuterung_0211 = 211,

        LebenslangeArztnummer_0212 = 212,

        PlzDerBSNRAdresse_0215 = 215,

        OrtDerBSNRAdresse_0216 = 216,

        EMailBSNRPraxis_0218 = 218,

        TitelDesArztes_0219 = 219,

        Arztvorname_0220 = 220,

        NamenszusatzDesArztes_0221 = 221,

        ASVTeamnummer_0222 = 222,

        ASVPseudoLANR_0223 = 223,

        ProdukttypKonnektor_0224 = 224,

        TIFachanwendung_0225 = 225,

        Systemunterstuetzung_0226 = 226,

        AbrechnungVonLaborleistungen_0300 = 300,

        PnSD_uu_Analysen_0301 = 301,

        Gerätetyp_0302 = 302,

        Hersteller_0303 = 303,

        AnalytID_0304 = 304,

        RVZertifikat_0305 = 305,

        /// <summary>
        /// The 3xxx and higher identifiers already have four digits, so formatting them with "D4"
        /// adds no padding: 3000 stays "3000".
        /// </summary>
        Patientennummer_3000 = 3000,

        ScheinID_3003 = 3003,

        Kartentypgeneration_3004 = 3004,

        KennzifferSA_3005 = 3005,

        CDMVersion_3006 = 3006,

        Namenszusatz_3100 = 3100,

        Nachname_3101 = 3101,

        Vorname_3102 = 3102,

        Geburtsdatum_3103 = 3103,

        Titel_3104 = 3104,

        Versichertennummer_3105 = 3105,

        Straße_3107 = 3107,

        Versichertenart_3108 = 3108,

        Hausnummer_3109 = 3109,

        /// <summary>
        /// This member and GeschlechtdesPatienten_8407 further down are separate values, 3110 and
        /// 8407, despite the similar names.
        /// </summary>
        Geschlecht_3110 = 3110,

        Plz_3112 = 3112,

        Ort_3113 = 3113,

        Wohnsitzlaendercode_3114 = 3114,

        Anschriftenzusatz_3115 = 3115,

        WOP_3116 = 3116,

        Versicherten_ID_3119 = 3119,

        Vorsatzwort_3120 = 3120,

        PostfachPLZ_3121 = 3121,

        PostfachOrt_3122 = 3122,

        Postfach_3123 = 3123,

        PostfachWohnsitzlaendercode_3124 = 3124,

        /// <summary>
        /// Values 3673 to 3677 are consecutive and match by name the ICDCode_6001 to
        /// Diagnosenausnahmetatbestand_6008 group. That group skips 6002, 6005 and 6007, so the
        /// offset between pairs runs 2328, 2329, 2329, 2330, 2331. No single number converts one
        /// group into the other.
        /// </summary>
        Dauerdiagnose_3673 = 3673,

        DiagnosensicherheitDauerdiagnose_3674 = 3674,

        SeitenlokalisationDauerdiagnose_3675 = 3675,

        DiagnosenerläuterungDauerdiagnose_3676 = 3676,

        DiagnosenausnahmetatbestandDauerdiagnosen_3677 = 3677,

        /// <summary>
        /// The 41xx block has gaps: 4103, 4105 and 4107 have no member, so casting those numbers
        /// gives unnamed values.
        /// </summary>
        Quartal_4101 = 4101,

        Ausstellungsdatum_4102 = 4102,

        AbrechnungsVKNR_4104 = 4104,

        KostenträgerAbrechnungsbereich_4106 = 4106,

        Zulassungsnummer_4108 = 4108,

        LetzterEinlesetagDerKVKImQuartal_4109 = 4109,

        VersicherungsschutzEnde_4110 = 4110,

        Kostentraegerkennung_4111 = 4111,

        Versichertenstatus_4112 = 4112,

        Statusergänzung_4113 = 4113,

        Gebührenordnung_4121 = 4121,

        Abrechnungsgebiet_4122 = 4122,

        PersonenkreisUntersuchungskategorie_4123 = 4123,

        SKTZusatzangaben_4124 = 4124,

        Gültigkeitszeitraum_4125 = 4125,

        SKTBemerkungen_4126 = 4126,

        BesonderePersonengruppe_4131 = 4131,

        DMP_Kennzeichnung_4132 = 4132,

        VersicherungsschutzBeginn_4133 = 4133,

        Kostentraegername_4134 = 4134,

        Unfall_4202 = 4202,

        EingeschränkterLeistungsanspruch_4204 = 4204,

        Auftrag_4205 = 4205,

        TagDerEntbindung_4206 = 4206,

        DiagnoseVerdachtsdiagnose_4207 = 4207,

        BefundMedikation_4208 = 4208,

        AuftragDiagnoseVerdacht_4209 = 4209,

        BehandlungstagbeiIVDLeistungen_4214 = 4214,

        /// <summary>
        /// BSNRDesErstveranlassers_4217 and LANRDesErstveranlassers_4241 are declared side by side
        /// though their values are far apart. The same holds for the 4218 and 4242 pair that
        /// follows.
        /// </summary>
        BSNRDesErstveranlassers_4217 = 4217,

        LANRDesErstveranlassers_4241 = 4241,

        BSNRDesÜberweisers_4218 = 4218,

        LANRDesÜberweisers_4242 = 4242,

        ASVTeamnummerDesErstveranlassers_4225 = 4225,

        LANRASVDesErstveranlassers_4248 = 4248,

        LANRASVDesUeberweisers_4249 = 4249,

        ASVNRDesUeberweisers_4226 = 4226,

        ÜberweisungVonAnderenÄrzten_4219 = 4219,

        ÜberweisungAan_4220 = 4220,

        KurativPräventiv_4221 = 4221,

        Ausnahmeindikation_4229 = 4229,

        StationäreBehandlung_4233 = 4233,

        AnerkanntePsychotherapie_4234 = 4234,

        DatumDesAnerkennungsbescheides_4235 = 4235,

        AbklärungSomatischerUrsachen_4236 = 4236,

        Scheinuntergruppe_4239 = 4239,

        WeiterbehandelnderArzt_4243 = 4243,

        BewilligteLeistung_4244 = 4244,

        AnzahlBewilligterLeistungen_4245 = 4245,

        AnzahlAbgerechneterLeistungen_4246 = 4246,

        AntragsdatumAnerkennungsbescheid_4247 = 4247,

        Kurart_4261 = 4261,

        DurchführungAlsKompaktkur_4262 = 4262,

        GenehmigteKurdauerInWochen_4263 = 4263,

        Anreisetag_4264 = 4264,

        Abreisetag_4265 = 4265,

        KurabbruchAm_4266 = 4266,

        BewilligteKurverlängerungInWochen_4267 = 4267,

        BewilligungsdatumKurverlängerung_4268 = 4268,

        VerhaltenspräventiveMaßnahmenAngeregt_4269 = 4269,

        VerhaltenspräventiveMaßnahmenDurchgeführt_4270 = 4270,

        KompaktkurNichtMöglich_4271 = 4271,

        Leistungstag_5000 = 5000,

        Gebührennummer_5001 = 5001,

        ArtDerUntersuchung_5002 = 5002,

        Multiplikator_5005 = 5005,

        UmUhrzeit_5006 = 5006,

        DKM_5008 = 5008,

        FreierBegründungstext_5009 = 5009,

        SachkostenBezeichnung_5011 = 5011,

        SachkostenMaterialkostenInCent_5012 = 5012,

        ProzentDerLeistung_5013 = 5013,

        Organ_5015 = 5015,

        NameDesArztes_5016 = 5016,

        BesuchsortBeiHausbesuchen_5017 = 5017,

        ZoneBeiBesuchen_5018 = 5018,

        Erbringungsort_5019 = 5019,

        Wiederholungsuntersuchung_5020 = 5020,

        JahrDerLetztenKrebsfrüherkennungsuntersuchung_5021 = 5021,

        GONummernZusatz_5023 = 5023,

        GNRZusatzkennzeichen_5024 = 5024,

        Aufnahmedatum_5025 = 5025,

        Entlassungsdatum_5026 = 5026,

        OPDatum_5034 = 5034,

        OPSchlüssel_5035 = 5035,

        GNRAlsBegründung_5036 = 5036,

        GesamtSchnittNahtZeit_5037 = 5037,

        Komplikation_5038 = 5038,

        PatientennummerDesFEKBogens_5040 = 5040,

        SeitenlokalisationOPS_5041 = 5041,

        Mengenangabe_KM_AM_5042 = 5042,

        Maßeinheit_KM_AM_5043 = 5043,

        BetriebswirtschaftlichKalkulierterPreisInCent_5044 = 5044,

        OMIM_G_KodeDesUntersuchtenGens_5070 = 5070,

        OMIM_P_Kode_ArtDerErkrankung_5071 = 5071,

        /// <summary>
        /// Gen_Name (5072) and ArtDerErkrankung (5073) carry no numeric suffix, unlike
        /// Gen_Name_5078 and ArtDerErkrankung_5079. Enum.Parse matches the exact name, so
        /// "Gen_Name" and "Gen_Name_5078" yield different values.
        /// </summary>
        Gen_Name = 5072,

        ArtDerErkrankung = 5073,

        NameHerstellerLIeferant_5074 = 5074,

        ArtikelModellnummer_5075 = 5075,

        HGNC_Gensymbol_5077 = 5077,

        Gen_Name_5078 = 5078,

        ArtDerErkrankung_5079 = 5079,

        /// <summary>
        /// 5098, 5099, 5101 and 5100 are declared in that order, so
        /// ASVTeamnummerDesVertragsartztes_5100 follows the larger value 5101.
        /// </summary>
        BSNRDesOrtesDerLeistungserbringung_5098 = 5098,

        LANRDesLeistungserbringers_5099 = 5099,

        PseudoLANRDesLeistungserbringers_5101 = 5101,

        ASVTeamnummerDesVertragsartztes_5100 = 5100,

        ICDCode_6001 = 6001,

        Diagnosensicherheit_6003 = 6003,

        Seitenlokalisation_6004 = 6004,

        Diagnosenerläuterung_6006 = 6006,

        Diagnosenausnahmetatbestand_6008 = 6008,

        /// <summary>
        /// Satzart_8000 stands apart from the other 8xxx members, which are declared after the 92xx
        /// members further down.
        /// </summary>
        Satzart_8000 = 8000,

        Empfänger_9102 = 9102,

        Erstellungsdatum_9103 = 9103,

        VerwendeterZeichensatz_9106 = 9106,

        ErstellungsdatumADT_9115 = 9115,

        ErstellungsdatumKADT_9116 = 9116,

        ErstellungsdatumSADT_9122 = 9122,

        EnthalteneDatenpaketeDieserDatei_9132 = 9132,

        Abrechnungsquartal_9204 = 9204,

        VersionDerSatzbeschreibung_9212 = 9212,

        AVWGPrüfnummerDerAVS_9250 = 9250,

        AnzahlTeilabrechnungen_9260 = 9260,

        Abrechnungsteil_XvonY_9261 = 9261,

        /// <summary>
        /// Low values start again here, after the 9xxx block, so new members may go anywhere. If
        /// two members share a value, Enum.ToString and Enum.GetName on that value can return
        /// either name.
        /// </summary>
        KBVPrüfnummer_0101 = 101,

        Kassenname_2002 = 2002,

        GrößedesPatienten_3622 = 3622,

        GewichtdesPatienten_3623 = 3623,

        Behandlunggemäß116bSGBV_4203 = 4203,

        KontrolluntersuchungeinerbekanntenInfektion_4231 = 4231,

        Kapitel_5402 = 5402,

        /// <summary>
        /// Declared between 5402 and 8300, but its value 8100 falls between Satzart_8000 and
        /// Labor_8300.
        /// </summary>
        Satzlänge_8100 = 8100,

        Labor_8300 = 8300,

        EingangsdatumdesAuftragsimLabor_8301 = 8301,

        Berichtsdatum_8302 = 8302,

        Berichtszeit_8303 = 8303,

        AnforderungsIdent_8310 = 8310,

        AuftragsnummerdesLabors_8311 = 8311,

        KundenArztNummer_8312 = 8312,

        Nachforderung_8313 = 8313,

        Laborname_8320 = 8320,

        StraßederLaboradresse_8321 = 8321,

        PLZderLaboradresse_8322 = 8322,

        OrtderLaboradresse_8323 = 8323,

        TelefonnummerdesLabors_8324 = 8324,

        TelefaxnummerdesLabors_8325 = 8325,

        Befundart_8401 = 8401,

        Gebührenordnung_8403 = 8403,

        Patienteninformation_8405 = 8405,

        KosteninCent_8406 = 8406,

        GeschlechtdesPatienten_8407 = 8407,

        TestIdent_8410 = 8410,

        Testbezeichnung_8411 = 8411,

        QMSTestIdent_8413 = 8413,

        QMSTestbezeichnung_8414 = 8414,

        Nichtanforderbar_8415 = 8415,

        TestStatus_8418 = 8418,

        /// <summary>
        /// Values 8420 to 8423 are consecutive, while 8412, 8416, 8417 and 8419 in the surrounding
        /// test block have no member.
        /// </summary>
        Ergebniswert_8420 = 8420,

        Einheit_8421 = 8421,

        GrenzwertIndikator_8422 = 8422,

        Pathologischbekannt_8423 = 8423,

        Mutterschaft_8424 = 8424,

        Budgetfrei_8425 = 8425,

        ProbenmaterialIdent_8428 = 8428,

        ProbenmaterialIndex_8429 = 8429,

        ProbenmaterialBezeichnung_8430 = 8430,

        ProbenmaterialSpezifikation_8431 = 8431,

        AbnahmeDatum_8432 = 8432,

        AbnahmeZeit_8433 = 8433,

        Anforderungen_8434 = 8434,

        NormalwertText_8460 = 8460,

        NormalwertUntergrenze_8461 = 8461,

        NormalwertObergrenze_8462 = 8462,

        TestbezogeneHinweise_8470 = 8470,

        MedrelevanteInformation_8471 = 8471,

        ZusätzlicheInformation_8472 = 8472,

        ErgebnisText_8480 = 8480,

        AuftragsbezogeneHinweise_8490 = 8490,

        DringlichkeitsStatus_8501 = 8501,

        Infektiös_8503 = 8503,

        MedikamenteneinnahmezumZeitpunktderProbenentnahme_8504 = 8504,

        Schwangerschaft_8510 = 8510,

        SchwangerschaftsdauerinWochenTage_8511 = 8511,

        ErsteTagdesletztenZyklus_8512 = 8512,

        MengedesProbenmaterials_8520 = 8520,

        Maßeinheit_8521 = 8521,

        SammelzeitdesProbenmaterials_8522 = 8522,

        BenötigteMenge_8523 = 8523,

        Materialpriorität_8527 = 8527,

        BeinhaltetfolgendeTestIdents_8528 = 8528,

        Sortierindex_8529 = 8529,

        StufendiagnostikPriorität_8530 = 8530,

        FreierSuchbegriff_8531 = 8531,

        SuchbegriffPriorität_8532 = 8532,

        /// <summary>
        /// In the 86xx block, 8603 to 8605 have no member, so these values cast to unnamed results.
        /// </summary>
        NamedesRechnungsempfängers_8601 = 8601,

        TitelVornamedesRechnungsempfängers_8602 = 8602,

        WohnortdesRechnungsempfängers_8606 = 8606,

        StraßedesRechnungsempfängers_8607 = 8607,

        KommentarAktenzeichen_8608 = 8608,

        Abrechnungstyp_8609 = 8609,

        Privattarif_8610 = 8610,

        ZusätzlicherBefundweg_8611 = 8611,

        Rufnummer_8612 = 8612,

        ZusätzlicherEmpfänger_8613 = 8613,

        Abrechnungdurch_8614 = 8614,

        Auftraggeber_8615 = 8615,

        /// <summary>
        /// 9104 and 9105 belong numerically between Erstellungsdatum_9103 and
        /// VerwendeterZeichensatz_9106, declared well above, so this is one more place where
        /// position carries no meaning.
        /// </summary>
        Referenzdatum_9104 = 9104,

        OrdnungsnummerdesDatenträgersdiesesDatenpaketes_9105 = 9105,

        GesamtlängedesDatenpaketes_9202 = 9202,

        PrüfsummeElektronischeSignatur_9300 = 9300,

        Kryptoschlüssel_9301 = 9301,

        /// <summary>
        /// 9472 is the largest value, and int, the default underlying type, holds every value.
        /// default(Kennnummer) is 0, which has no member, so an unset field shows up as an unnamed
        /// 0.
        /// </summary>
        AllgemeineInformationen_9472 = 9472,
    }
}
