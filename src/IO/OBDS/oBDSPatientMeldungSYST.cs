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
    public class oBDSPatientMeldungSYST {
        
        private SYST_TypMeldeanlass _Meldeanlass;
        
        private SYST_TypIntention _Intention;
        
        private SYST_TypStellung_OP _Stellung_OP;
        
        private SYST_TypTherapieart _Therapieart;
        
        private string _Protokoll;
        
        private Datum_Datumsgenauigkeit _Beginn;
        
        private SYST_TypSubstanz[] _Menge_Substanz;
        
        private SYST_TypEnde_Grund _Ende_Grund;
        
        private bool _Ende_GrundSpecified;
        
        private System.DateTime _Ende;
        
        private Nebenwirkung_Typ _Nebenwirkungen;
        
        private Modul_Allgemein_Typ _Modul_Allgemein;
        
        private string _SYST_ID;
        
        public SYST_TypMeldeanlass Meldeanlass {
            get {
                return this._Meldeanlass;
            }
            set {
                this._Meldeanlass = value;
            }
        }
        
        public SYST_TypIntention Intention {
            get {
                return this._Intention;
            }
            set {
                this._Intention = value;
            }
        }
        
        public SYST_TypStellung_OP Stellung_OP {
            get {
                return this._Stellung_OP;
            }
            set {
                this._Stellung_OP = value;
            }
        }
        
        public SYST_TypTherapieart Therapieart {
            get {
                return this._Therapieart;
            }
            set {
                this._Therapieart = value;
            }
        }
        
        public string Protokoll {
            get {
                return this._Protokoll;
            }
            set {
                this._Protokoll = value;
            }
        }
        
        public Datum_Datumsgenauigkeit Beginn {
            get {
                return this._Beginn;
            }
            set {
                this._Beginn = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Substanz", IsNullable=false)]
        public SYST_TypSubstanz[] Menge_Substanz {
            get {
                return this._Menge_Substanz;
            }
            set {
                this._Menge_Substanz = value;
            }
        }
        
        public SYST_TypEnde_Grund Ende_Grund {
            get {
                return this._Ende_Grund;
            }
            set {
                this._Ende_Grund = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool Ende_GrundSpecified {
            get {
                return this._Ende_GrundSpecified;
            }
            set {
                this._Ende_GrundSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime Ende {
            get {
                return this._Ende;
            }
            set {
                this._Ende = value;
            }
        }

        [System.Xml.Serialization.XmlElement(ElementName = "Ende")]
        public string Ende_String
        {
            get
            {
                return Tools.DatetimeToDatumTyp(Ende, "yyyy-MM-dd");
            }

            set
            {
                Ende = Tools.DatumTypToDatetime(value);
            }
        }
        
        public Nebenwirkung_Typ Nebenwirkungen {
            get {
                return this._Nebenwirkungen;
            }
            set {
                this._Nebenwirkungen = value;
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SYST_ID {
            get {
                return this._SYST_ID;
            }
            set {
                this._SYST_ID = value;
            }
        }
    }
}
