namespace BRARETIA.IO.OBDS
{
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "9.0.30729.4200")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public class oBDSPatientMeldungVerlauf {
        
        private Verlauf_TypMeldeanlass _Meldeanlass;
        
        private System.DateTime _Untersuchungsdatum_Verlauf;
        
        private Verlauf_TypGesamtbeurteilung_Tumorstatus _Gesamtbeurteilung_Tumorstatus;

        private Verlauf_TypVerlauf_Lokaler_Tumorstatus _Verlauf_Lokaler_Tumorstatus;

        private bool _Verlauf_Lokaler_TumorstatusSpecified;

        private Verlauf_TypVerlauf_Tumorstatus_Lymphknoten _Verlauf_Tumorstatus_Lymphknoten;

        private bool _Verlauf_Tumorstatus_LymphknotenSpecified;

        private Verlauf_TypVerlauf_Tumorstatus_Fernmetastasen _Verlauf_Tumorstatus_Fernmetastasen;

        private bool _Verlauf_Tumorstatus_FernmetastasenSpecified;

        private Menge_FM_TypFernmetastase[] _Menge_FM;
        
        private Histologie_Typ _Histologie;
        
        private TNM_Typ _TNM;
        
        private Menge_Weitere_Klassifikation_TypWeitere_Klassifikation[] _Menge_Weitere_Klassifikation;
        
        private Menge_Genetik_TypGenetische_Variante[] _Menge_Genetik;
        
        private Allgemeiner_Leistungszustand_Typ _Allgemeiner_Leistungszustand;
        
        private Modul_Allgemein_Typ _Modul_Allgemein;
        
        private Modul_Mamma_Typ _Modul_Mamma;
        
        private Modul_Darm_Typ _Modul_Darm;
        
        private Modul_Prostata_Typ _Modul_Prostata;
        
        private Modul_Malignes_Melanom_Typ _Modul_Malignes_Melanom;
        
        private Modul_DKKR_Typ _Modul_DKKR;
        
        private Modul_DKKR_Tumor_Typ _Modul_DKKR_Tumor;
        
        private string _Verlauf_ID;
        
        public Verlauf_TypMeldeanlass Meldeanlass {
            get {
                return this._Meldeanlass;
            }
            set {
                this._Meldeanlass = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime Untersuchungsdatum_Verlauf {
            get {
                return this._Untersuchungsdatum_Verlauf;
            }
            set {
                this._Untersuchungsdatum_Verlauf = value;
            }
        }

        [System.Xml.Serialization.XmlElement(ElementName = "Untersuchungsdatum_Verlauf")]
        public string Untersuchungsdatum_Verlauf_String
        {
            get
            {
                return Tools.DatetimeToDatumTyp(Untersuchungsdatum_Verlauf, "yyyy-MM-dd");
            }

            set
            {
                Untersuchungsdatum_Verlauf = Tools.DatumTypToDatetime(value);
            }
        }
        
        public Verlauf_TypGesamtbeurteilung_Tumorstatus Gesamtbeurteilung_Tumorstatus {
            get {
                return this._Gesamtbeurteilung_Tumorstatus;
            }
            set {
                this._Gesamtbeurteilung_Tumorstatus = value;
            }
        }
        
        public Verlauf_TypVerlauf_Lokaler_Tumorstatus Verlauf_Lokaler_Tumorstatus {
            get {
                return this._Verlauf_Lokaler_Tumorstatus;
            }
            set {
                this._Verlauf_Lokaler_Tumorstatus = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool Verlauf_Lokaler_TumorstatusSpecified {
            get {
                return this._Verlauf_Lokaler_TumorstatusSpecified;
            }
            set {
                this._Verlauf_Lokaler_TumorstatusSpecified = value;
            }
        }
        
        public Verlauf_TypVerlauf_Tumorstatus_Lymphknoten Verlauf_Tumorstatus_Lymphknoten {
            get {
                return this._Verlauf_Tumorstatus_Lymphknoten;
            }
            set {
                this._Verlauf_Tumorstatus_Lymphknoten = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool Verlauf_Tumorstatus_LymphknotenSpecified {
            get {
                return this._Verlauf_Tumorstatus_LymphknotenSpecified;
            }
            set {
                this._Verlauf_Tumorstatus_LymphknotenSpecified = value;
            }
        }
        
        public Verlauf_TypVerlauf_Tumorstatus_Fernmetastasen Verlauf_Tumorstatus_Fernmetastasen {
            get {
                return this._Verlauf_Tumorstatus_Fernmetastasen;
            }
            set {
                this._Verlauf_Tumorstatus_Fernmetastasen = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool Verlauf_Tumorstatus_FernmetastasenSpecified {
            get {
                return this._Verlauf_Tumorstatus_FernmetastasenSpecified;
            }
            set {
                this._Verlauf_Tumorstatus_FernmetastasenSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Fernmetastase", IsNullable=false)]
        public Menge_FM_TypFernmetastase[] Menge_FM {
            get {
                return this._Menge_FM;
            }
            set {
                this._Menge_FM = value;
            }
        }
        
        public Histologie_Typ Histologie {
            get {
                return this._Histologie;
            }
            set {
                this._Histologie = value;
            }
        }
        
        public TNM_Typ TNM {
            get {
                return this._TNM;
            }
            set {
                this._TNM = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Weitere_Klassifikation", IsNullable=false)]
        public Menge_Weitere_Klassifikation_TypWeitere_Klassifikation[] Menge_Weitere_Klassifikation {
            get {
                return this._Menge_Weitere_Klassifikation;
            }
            set {
                this._Menge_Weitere_Klassifikation = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Genetische_Variante", IsNullable=false)]
        public Menge_Genetik_TypGenetische_Variante[] Menge_Genetik {
            get {
                return this._Menge_Genetik;
            }
            set {
                this._Menge_Genetik = value;
            }
        }
        
        public Allgemeiner_Leistungszustand_Typ Allgemeiner_Leistungszustand {
            get {
                return this._Allgemeiner_Leistungszustand;
            }
            set {
                this._Allgemeiner_Leistungszustand = value;
            }
        }
        
        public Modul_Allgemein_Typ Modul_Allgemein {
            get {
                return this._Modul_Allgemein;
            }
            set {
                this._Modul_Allgemein = value;
            }
        }
        
        public Modul_Mamma_Typ Modul_Mamma {
            get {
                return this._Modul_Mamma;
            }
            set {
                this._Modul_Mamma = value;
            }
        }
        
        public Modul_Darm_Typ Modul_Darm {
            get {
                return this._Modul_Darm;
            }
            set {
                this._Modul_Darm = value;
            }
        }
        
        public Modul_Prostata_Typ Modul_Prostata {
            get {
                return this._Modul_Prostata;
            }
            set {
                this._Modul_Prostata = value;
            }
        }
        
        public Modul_Malignes_Melanom_Typ Modul_Malignes_Melanom {
            get {
                return this._Modul_Malignes_Melanom;
            }
            set {
                this._Modul_Malignes_Melanom = value;
            }
        }
        
        [System.Obsolete()]
        public Modul_DKKR_Typ Modul_DKKR {
            get {
                return this._Modul_DKKR;
            }
            set {
                this._Modul_DKKR = value;
            }
        }
        
        public Modul_DKKR_Tumor_Typ Modul_DKKR_Tumor {
            get {
                return this._Modul_DKKR_Tumor;
            }
            set {
                this._Modul_DKKR_Tumor = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Verlauf_ID {
            get {
                return this._Verlauf_ID;
            }
            set {
                this._Verlauf_ID = value;
            }
        }
    }
}
