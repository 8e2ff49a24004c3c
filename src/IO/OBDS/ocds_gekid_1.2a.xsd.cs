namespace BRARETIA.IO.OBDS {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public partial class ADT_GEKIDAbsender {
        private string _Bezeichnung;
        private string _Ansprechpartner;
        private string _Anschrift;
        private string _Telefon;
        private string _EMail;
        private string _Absender_ID;
        private string _Software_ID;
        private string _Software_Version;
        private string _Installations_ID;

        public string Bezeichnung {
            get {
                return _Bezeichnung;
            }
            set {
                _Bezeichnung = value;
            }
        }

        public string Ansprechpartner {
            get {
                return _Ansprechpartner;
            }
            set {
                _Ansprechpartner = value;
            }
        }

        public string Anschrift {
            get {
                return _Anschrift;
            }
            set {
                _Anschrift = value;
            }
        }

        public string Telefon {
            get {
                return _Telefon;
            }
            set {
                _Telefon = value;
            }
        }

        public string EMail {
            get {
                return _EMail;
            }
            set {
                _EMail = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Absender_ID {
            get {
                return _Absender_ID;
            }
            set {
                _Absender_ID = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Software_ID {
            get {
                return _Software_ID;
            }
            set {
                _Software_ID = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Software_Version {
            get {
                return _Software_Version;
            }
            set {
                _Software_Version = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Installations_ID {
            get {
                return _Installations_ID;
            }
            set {
                _Installations_ID = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public partial class ADT_GEKIDPatient {
        private string _Patient_ID;
        private ADT_GEKIDPatientPatienten_Stammdaten _Patienten_Stammdaten;
        private ADT_GEKIDPatientMeldung[] _Menge_Meldung;
        private string _Anmerkung;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Patient_ID {
            get {
                return _Patient_ID;
            }
            set {
                _Patient_ID = value;
            }
        }

        public ADT_GEKIDPatientPatienten_Stammdaten Patienten_Stammdaten {
            get {
                return _Patienten_Stammdaten;
            }
            set {
                _Patienten_Stammdaten = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Meldung", IsNullable=false)]
        public ADT_GEKIDPatientMeldung[] Menge_Meldung {
            get {
                return _Menge_Meldung;
            }
            set {
                _Menge_Meldung = value;
            }
        }

        public string Anmerkung {
            get {
                return _Anmerkung;
            }
            set {
                _Anmerkung = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public partial class ADT_GEKIDPatientPatienten_Stammdaten {
        public object _Versichertendaten;

        private Versichertendaten_GKV_Typ _Versichertendaten_GKV;
        private Versichertendaten_PKV_Typ _Versichertendaten_PKV;
        private Versichertendaten_Sonstige_Typ _Versichertendaten_Sonstige;

        private string _Nachname;
        private string _Titel;
        private string _Namenszusatz;
        private string _Namensvorsatz;
        private string _Vornamen;
        private string _Geburtsname;
        private string[] _Menge_Frueherer_Name;
        private string _Geschlecht;
        private System.DateTime _Geburtsdatum;
        private ADT_GEKIDPatientPatienten_StammdatenAdresse[] _Menge_Adresse;
        private string _Patient_ID;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public object Versichertendaten 
        {
            get
            {
                if (Versichertendaten_GKV != null)
                    return Versichertendaten_GKV;
                else if (Versichertendaten_PKV != null)
                    return Versichertendaten_PKV;
                else if (Versichertendaten_Sonstige != null)
                    return Versichertendaten_Sonstige;
                else
                    return null;

            }

            set
            {
                if (value is Versichertendaten_GKV_Typ)
                {
                    Versichertendaten_GKV = value as Versichertendaten_GKV_Typ;
                    Versichertendaten_PKV = null;
                    Versichertendaten_Sonstige = null;
                }
                else if (value is Versichertendaten_PKV_Typ)
                {
                    Versichertendaten_GKV = null; 
                    Versichertendaten_PKV = value as Versichertendaten_PKV_Typ;
                    Versichertendaten_Sonstige = null; 
                }
                else if (value is Versichertendaten_Sonstige_Typ)
                {
                    Versichertendaten_GKV = null;
                    Versichertendaten_PKV = null;
                    Versichertendaten_Sonstige = value as Versichertendaten_Sonstige_Typ;
                }
                else
                {
                    Versichertendaten_GKV = null;
                    Versichertendaten_PKV = null;
                    Versichertendaten_Sonstige = null;
                }

            }

        }


        public Versichertendaten_GKV_Typ Versichertendaten_GKV {
            get {
                return _Versichertendaten_GKV;
            }
            set {
                _Versichertendaten_GKV = value;
            }
        }

        public Versichertendaten_PKV_Typ Versichertendaten_PKV {
            get {
                return _Versichertendaten_PKV;
            }
            set {
                _Versichertendaten_PKV = value;
            }
        }

        public Versichertendaten_Sonstige_Typ Versichertendaten_Sonstige {
            get {
                return _Versichertendaten_Sonstige;
            }
            set {
                _Versichertendaten_Sonstige = value;
            }
        }

        public string Nachname {
            get {
                return _Nachname;
            }
            set {
                _Nachname = value;
            }
        }

        public string Titel {
            get {
                return _Titel;
            }
            set {
                _Titel = value;
            }
        }

        public string Namenszusatz {
            get {
                return _Namenszusatz;
            }
            set {
                _Namenszusatz = value;
            }
        }

        public string Namensvorsatz {
            get {
                return _Namensvorsatz;
            }
            set {
                _Namensvorsatz = value;
            }
        }

        public string Vornamen {
            get {
                return _Vornamen;
            }
            set {
                _Vornamen = value;
            }
        }

        public string Geburtsname {
            get {
                return _Geburtsname;
            }
            set {
                _Geburtsname = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Patienten_Frueherer_Name", IsNullable=false)]
        public string[] Menge_Frueherer_Name {
            get {
                return _Menge_Frueherer_Name;
            }
            set {
                _Menge_Frueherer_Name = value;
            }
        }

        public string Geschlecht {
            get {
                return _Geschlecht;
            }
            set {
                if (value == "f" || value == "F")
                    value = "W";

                if (value == "x" || value == "X")
                    value = "X";
           

                _Geschlecht = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime Geburtsdatum {
            get {
                return _Geburtsdatum;
            }
            set {
                _Geburtsdatum = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Patienten_Geburtsdatum")]
        public string Geburtsdatum_String
        {
            get
            {
                return Tools.DatetimeToDatumTyp(Geburtsdatum, "dd.MM.yyyy");
            }

            set
            {
                Geburtsdatum = Tools.DatumTypToDatetime(value);
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Adresse", IsNullable=false)]
        public ADT_GEKIDPatientPatienten_StammdatenAdresse[] Menge_Adresse {
            get {
                return _Menge_Adresse;
            }
            set {
                _Menge_Adresse = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Patient_ID {
            get {
                return _Patient_ID;
            }
            set {
                _Patient_ID = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public partial class ADT_GEKIDPatientPatienten_StammdatenAdresse {
        private string _Strasse;
        private string _Hausnummer;
        private string _Land;
        private string _PLZ;
        private string _Ort;

        public string Strasse {
            get {
                return _Strasse;
            }
            set {
                _Strasse = value;
            }
        }

        public string Hausnummer {
            get {
                return _Hausnummer;
            }
            set {
                _Hausnummer = value;
            }
        }

        public string Land {
            get {
                return _Land;
            }
            set {
                _Land = value;
            }
        }

        public string PLZ {
            get {
                return _PLZ;
            }
            set {
                _PLZ = value;
            }
        }

        public string Ort {
            get {
                return _Ort;
            }
            set {
                _Ort = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public partial class ADT_GEKIDPatientMeldung {
        private Meldebegruendung_Typ _Meldebegruendung;
        private JNU_Typ _Einwilligung_nicht_meldepflichtig;
        private bool _Einwilligung_nicht_meldepflichtigSpecified;
        private string _Zertifizierung;
        private JNU_Typ _Eigene_Leistung;
        private Tumorzuordnung_Typ _Tumorzuordnung;
        private ADT_GEKIDPatientMeldungDiagnose _Diagnose;
        private ADT_GEKIDPatientMeldungOP _OP;
        private ADT_GEKIDPatientMeldungPathologie _Pathologie;
        private ADT_GEKIDPatientMeldungST _ST;
        private ADT_GEKIDPatientMeldungSYST _SYST;
        private ADT_GEKIDPatientMeldungTod _Tod;
        private ADT_GEKIDPatientMeldungVerlauf _Verlauf;
        private ADT_GEKIDPatientMeldungTumorkonferenz _Tumorkonferenz;
        private Menge_Zusatzitem_TypZusatzitem[] _Menge_Zusatzitem;
        private string _Anmerkung;
        private string _Meldung_ID;
        private string _Melder_ID;

        public Meldebegruendung_Typ Meldebegruendung {
            get {
                return _Meldebegruendung;
            }
            set {
                _Meldebegruendung = value;
            }
        }

        public JNU_Typ Einwilligung_nicht_meldepflichtig {
            get {
                return _Einwilligung_nicht_meldepflichtig;
            }
            set {
                _Einwilligung_nicht_meldepflichtig = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Einwilligung_nicht_meldepflichtigSpecified {
            get {
                return _Einwilligung_nicht_meldepflichtigSpecified;
            }
            set {
                _Einwilligung_nicht_meldepflichtigSpecified = value;
            }
        }

        public string Zertifizierung {
            get {
                return _Zertifizierung;
            }
            set {
                _Zertifizierung = value;
            }
        }

        public JNU_Typ Eigene_Leistung {
            get {
                return _Eigene_Leistung;
            }
            set {
                _Eigene_Leistung = value;
            }
        }

        public Tumorzuordnung_Typ Tumorzuordnung {
            get {
                return _Tumorzuordnung;
            }
            set {
                _Tumorzuordnung = value;
            }
        }

        public ADT_GEKIDPatientMeldungDiagnose Diagnose {
            get {
                return _Diagnose;
            }
            set {
                _Diagnose = value;
            }
        }

        public ADT_GEKIDPatientMeldungOP OP {
            get {
                return _OP;
            }
            set {
                _OP = value;
            }
        }

        public ADT_GEKIDPatientMeldungPathologie Pathologie {
            get {
                return _Pathologie;
            }
            set {
                _Pathologie = value;
            }
        }

        public ADT_GEKIDPatientMeldungST ST {
            get {
                return _ST;
            }
            set {
                _ST = value;
            }
        }

        public ADT_GEKIDPatientMeldungSYST SYST {
            get {
                return _SYST;
            }
            set {
                _SYST = value;
            }
        }

        public ADT_GEKIDPatientMeldungTod Tod {
            get {
                return _Tod;
            }
            set {
                _Tod = value;
            }
        }

        public ADT_GEKIDPatientMeldungVerlauf Verlauf {
            get {
                return _Verlauf;
            }
            set {
                _Verlauf = value;
            }
        }

        public ADT_GEKIDPatientMeldungTumorkonferenz Tumorkonferenz {
            get {
                return _Tumorkonferenz;
            }
            set {
                _Tumorkonferenz = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Zusatzitem", IsNullable=false)]
        public Menge_Zusatzitem_TypZusatzitem[] Menge_Zusatzitem {
            get {
                return _Menge_Zusatzitem;
            }
            set {
                _Menge_Zusatzitem = value;
            }
        }

        public string Anmerkung {
            get {
                return _Anmerkung;
            }
            set {
                _Anmerkung = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Meldung_ID {
            get {
                return _Meldung_ID;
            }
            set {
                _Meldung_ID = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Melder_ID {
            get {
                return _Melder_ID;
            }
            set {
                _Melder_ID = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public partial class ADT_GEKIDPatientMeldungDiagnose {
        private string _Primaertumor_Diagnosetext;
        private Topographie_ICD_O_Typ _Primaertumor_Topographie_ICD_O;
        private string _Primaertumor_Topographie_Freitext;
        private Diagnose_TypDiagnosesicherung _Diagnosesicherung;
        private Diagnose_TypFruehere_Tumorerkrankung[] _Menge_Fruehere_Tumorerkrankung;
        private Histologie_Typ _Histologie;
        private Menge_FM_TypFernmetastase[] _Menge_FM;
        private TNM_Typ _cTNM;
        private TNM_Typ _pTNM;
        private Menge_Weitere_Klassifikation_TypWeitere_Klassifikation[] _Menge_Weitere_Klassifikation;
        private Menge_Genetik_TypGenetische_Variante[] _Menge_Genetik;
        private string _Allgemeiner_Leistungszustand;
        private Modul_Allgemein_Typ _Modul_Allgemein;
        private Modul_Mamma_Typ _Modul_Mamma;
        private Modul_Darm_Typ _Modul_Darm;
        private Modul_Prostata_Typ _Modul_Prostata;
        private Modul_Malignes_Melanom_Typ _Modul_Malignes_Melanom;
        private Modul_DKKR_Typ _Modul_DKKR;

        public string Primaertumor_Diagnosetext {
            get {
                return _Primaertumor_Diagnosetext;
            }
            set {
                _Primaertumor_Diagnosetext = value;
            }
        }

        public Topographie_ICD_O_Typ Primaertumor_Topographie_ICD_O {
            get {
                return _Primaertumor_Topographie_ICD_O;
            }
            set {
                _Primaertumor_Topographie_ICD_O = value;
            }
        }

        public string Primaertumor_Topographie_Freitext {
            get {
                return _Primaertumor_Topographie_Freitext;
            }
            set {
                _Primaertumor_Topographie_Freitext = value;
            }
        }

        public Diagnose_TypDiagnosesicherung Diagnosesicherung {
            get {
                return _Diagnosesicherung;
            }
            set {
                _Diagnosesicherung = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Fruehere_Tumorerkrankung", IsNullable=false)]
        public Diagnose_TypFruehere_Tumorerkrankung[] Menge_Fruehere_Tumorerkrankung {
            get {
                return _Menge_Fruehere_Tumorerkrankung;
            }
            set {
                _Menge_Fruehere_Tumorerkrankung = value;
            }
        }

        public Histologie_Typ Histologie {
            get {
                return _Histologie;
            }
            set {
                _Histologie = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Fernmetastase", IsNullable=false)]
        public Menge_FM_TypFernmetastase[] Menge_FM {
            get {
                return _Menge_FM;
            }
            set {
                _Menge_FM = value;
            }
        }

        public TNM_Typ cTNM {
            get {
                return _cTNM;
            }
            set {
                _cTNM = value;
            }
        }

        public TNM_Typ pTNM {
            get {
                return _pTNM;
            }
            set {
                _pTNM = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Weitere_Klassifikation", IsNullable=false)]
        public Menge_Weitere_Klassifikation_TypWeitere_Klassifikation[] Menge_Weitere_Klassifikation {
            get {
                return _Menge_Weitere_Klassifikation;
            }
            set {
                _Menge_Weitere_Klassifikation = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Genetische_Variante", IsNullable=false)]
        public Menge_Genetik_TypGenetische_Variante[] Menge_Genetik {
            get {
                return _Menge_Genetik;
            }
            set {
                _Menge_Genetik = value;
            }
        }

        public string Allgemeiner_Leistungszustand {
            get {
                return _Allgemeiner_Leistungszustand;
            }
            set {
                _Allgemeiner_Leistungszustand = value;
            }
        }

        public Modul_Allgemein_Typ Modul_Allgemein {
            get {
                return _Modul_Allgemein;
            }
            set {
                _Modul_Allgemein = value;
            }
        }

        public Modul_Mamma_Typ Modul_Mamma {
            get {
                return _Modul_Mamma;
            }
            set {
                _Modul_Mamma = value;
            }
        }

        public Modul_Darm_Typ Modul_Darm {
            get {
                return _Modul_Darm;
            }
            set {
                _Modul_Darm = value;
            }
        }

        public Modul_Prostata_Typ Modul_Prostata {
            get {
                return _Modul_Prostata;
            }
            set {
                _Modul_Prostata = value;
            }
        }

        public Modul_Malignes_Melanom_Typ Modul_Malignes_Melanom {
            get {
                return _Modul_Malignes_Melanom;
            }
            set {
                _Modul_Malignes_Melanom = value;
            }
        }

        public Modul_DKKR_Typ Modul_DKKR {
            get {
                return _Modul_DKKR;
            }
            set {
                _Modul_DKKR = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public partial class ADT_GEKIDPatientMeldungOP {
        private string _OP_Intention;
        private System.DateTime _Datum;
        private OP_TypOPS[] _Menge_OPS;
        private Histologie_Typ _Histologie;
        private TNM_Typ _TNM;
        private Residualstatus_Typ _Residualstatus;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Menge_Weitere_Klassifikation_TypWeitere_Klassifikation[] _Menge_Weitere_Klassifikation;

        private Menge_Genetik_TypGenetische_Variante[] _Menge_Genetik;
        private OP_TypKomplikationen _Komplikationen;
        private Operateur_Typ[] _Menge_Operateur;
        private Modul_Allgemein_Typ _Modul_Allgemein;
        private Modul_Mamma_Typ _Modul_Mamma;
        private Modul_Darm_Typ _Modul_Darm;
        private Modul_Prostata_Typ _Modul_Prostata;
        private Modul_Malignes_Melanom_Typ _Modul_Malignes_Melanom;
        private string _OP_ID;

        public string Intention {
            get {
                return _OP_Intention;
            }
            set {
                _OP_Intention = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime Datum {
            get {
                return _Datum;
            }
            set {
                _Datum = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Datum")]
        public string Datum_String
        {
            get
            {
                return Tools.DatetimeToDatumTyp(Datum, "dd.MM.yyyy");
            }

            set
            {
                Datum = Tools.DatumTypToDatetime(value);
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("OPS", IsNullable=false)]
        public OP_TypOPS[] Menge_OPS {
            get {
                return _Menge_OPS;
            }
            set {
                _Menge_OPS = value;
            }
        }

        public Histologie_Typ Histologie {
            get {
                return _Histologie;
            }
            set {
                _Histologie = value;
            }
        }

        public TNM_Typ TNM {
            get {
                return _TNM;
            }
            set {
                _TNM = value;
            }
        }

        public Residualstatus_Typ Residualstatus {
            get {
                return _Residualstatus;
            }
            set {
                _Residualstatus = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Weitere_Klassifikation", IsNullable=false)]
        public Menge_Weitere_Klassifikation_TypWeitere_Klassifikation[] Menge_Weitere_Klassifikation {
            get {
                return _Menge_Weitere_Klassifikation;
            }
            set {
                _Menge_Weitere_Klassifikation = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Genetische_Variante", IsNullable=false)]
        public Menge_Genetik_TypGenetische_Variante[] Menge_Genetik {
            get {
                return _Menge_Genetik;
            }
            set {
                _Menge_Genetik = value;
            }
        }

        public OP_TypKomplikationen Komplikationen {
            get {
                return _Komplikationen;
            }
            set {
                _Komplikationen = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Operateur", IsNullable=false)]
        public Operateur_Typ[] Menge_Operateur {
            get {
                return _Menge_Operateur;
            }
            set {
                _Menge_Operateur = value;
            }
        }

        public Modul_Allgemein_Typ Modul_Allgemein {
            get {
                return _Modul_Allgemein;
            }
            set {
                _Modul_Allgemein = value;
            }
        }

        public Modul_Mamma_Typ Modul_Mamma {
            get {
                return _Modul_Mamma;
            }
            set {
                _Modul_Mamma = value;
            }
        }

        public Modul_Darm_Typ Modul_Darm {
            get {
                return _Modul_Darm;
            }
            set {
                _Modul_Darm = value;
            }
        }

        public Modul_Prostata_Typ Modul_Prostata {
            get {
                return _Modul_Prostata;
            }
            set {
                _Modul_Prostata = value;
            }
        }

        public Modul_Malignes_Melanom_Typ Modul_Malignes_Melanom {
            get {
                return _Modul_Malignes_Melanom;
            }
            set {
                _Modul_Malignes_Melanom = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OP_ID {
            get {
                return _OP_ID;
            }
            set {
                _OP_ID = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public partial class ADT_GEKIDPatientMeldungPathologie {
        private string _Primaertumor_Diagnosetext;
        private Topographie_ICD_O_Typ _Primaertumor_Topographie_ICD_O;
        private string _Primaertumor_Topographie_Freitext;
        private Pathologie_TypDiagnosesicherung _Diagnosesicherung;
        private Histologie_Typ _Histologie;
        private Menge_FM_TypFernmetastase[] _Menge_FM;
        private TNM_Typ _cTNM;
        private TNM_Typ _pTNM;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public R_Typ _Lokale_Beurteilung_Residualstatus;

        private bool _Lokale_Beurteilung_ResidualstatusSpecified;
        private Menge_Weitere_Klassifikation_TypWeitere_Klassifikation[] _Menge_Weitere_Klassifikation;
        private Menge_Genetik_TypGenetische_Variante[] _Menge_Genetik;
        private Pathologie_TypEinsender _Einsender;
        private string _Befundtext;
        private Modul_Mamma_patho_Typ _Modul_Mamma;
        private Modul_Darm_patho_Typ _Modul_Darm;
        private Modul_Prostata_patho_Typ _Modul_Prostata;
 
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Modul_Malignes_Melanom_patho_Typ _Modul_Malignes_Melanom;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Modul_DKKR_Typ _Modul_DKKR;

        private string _Befund_ID;

        public string Primaertumor_Diagnosetext {
            get {
                return _Primaertumor_Diagnosetext;
            }
            set {
                _Primaertumor_Diagnosetext = value;
            }
        }

        public Topographie_ICD_O_Typ Primaertumor_Topographie_ICD_O {
            get {
                return _Primaertumor_Topographie_ICD_O;
            }
            set {
                _Primaertumor_Topographie_ICD_O = value;
            }
        }

        public string Primaertumor_Topographie_Freitext {
            get {
                return _Primaertumor_Topographie_Freitext;
            }
            set {
                _Primaertumor_Topographie_Freitext = value;
            }
        }

        public Pathologie_TypDiagnosesicherung Diagnosesicherung {
            get {
                return _Diagnosesicherung;
            }
            set {
                _Diagnosesicherung = value;
            }
        }

        public Histologie_Typ Histologie {
            get {
                return _Histologie;
            }
            set {
                _Histologie = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Fernmetastase", IsNullable=false)]
        public Menge_FM_TypFernmetastase[] Menge_FM {
            get {
                return _Menge_FM;
            }
            set {
                _Menge_FM = value;
            }
        }

        public TNM_Typ cTNM {
            get {
                return _cTNM;
            }
            set {
                _cTNM = value;
            }
        }

        public TNM_Typ pTNM {
            get {
                return _pTNM;
            }
            set {
                _pTNM = value;
            }
        }

        public R_Typ Lokale_Beurteilung_Residualstatus {
            get {
                return _Lokale_Beurteilung_Residualstatus;
            }
            set {
                _Lokale_Beurteilung_Residualstatus = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Lokale_Beurteilung_ResidualstatusSpecified {
            get {
                return _Lokale_Beurteilung_ResidualstatusSpecified;
            }
            set {
                _Lokale_Beurteilung_ResidualstatusSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Weitere_Klassifikation", IsNullable=false)]
        public Menge_Weitere_Klassifikation_TypWeitere_Klassifikation[] Menge_Weitere_Klassifikation {
            get {
                return _Menge_Weitere_Klassifikation;
            }
            set {
                _Menge_Weitere_Klassifikation = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Genetische_Variante", IsNullable=false)]
        public Menge_Genetik_TypGenetische_Variante[] Menge_Genetik {
            get {
                return _Menge_Genetik;
            }
            set {
                _Menge_Genetik = value;
            }
        }

        public Pathologie_TypEinsender Einsender {
            get {
                return _Einsender;
            }
            set {
                _Einsender = value;
            }
        }

        public string Befundtext {
            get {
                return _Befundtext;
            }
            set {
                _Befundtext = value;
            }
        }

        public Modul_Mamma_patho_Typ Modul_Mamma {
            get {
                return _Modul_Mamma;
            }
            set {
                _Modul_Mamma = value;
            }
        }

        public Modul_Darm_patho_Typ Modul_Darm {
            get {
                return _Modul_Darm;
            }
            set {
                _Modul_Darm = value;
            }
        }

        public Modul_Prostata_patho_Typ Modul_Prostata {
            get {
                return _Modul_Prostata;
            }
            set {
                _Modul_Prostata = value;
            }
        }

        public Modul_Malignes_Melanom_patho_Typ Modul_Malignes_Melanom {
            get {
                return _Modul_Malignes_Melanom;
            }
            set {
                _Modul_Malignes_Melanom = value;
            }
        }

        public Modul_DKKR_Typ Modul_DKKR {
            get {
                return _Modul_DKKR;
            }
            set {
                _Modul_DKKR = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Befund_ID {
            get {
                return _Befund_ID;
            }
            set {
                _Befund_ID = value;
            }
        }
    }
}
