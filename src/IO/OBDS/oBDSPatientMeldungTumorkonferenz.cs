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
    public class oBDSPatientMeldungTumorkonferenz {
        
        private Tumorkonferenz_TypMeldeanlass _Meldeanlass;

        private Datum_Datumsgenauigkeit _Datum;
        
        private Tumorkonferenz_TypTyp _Typ;
        
        private Tumorkonferenz_TypTherapieempfehlung _Therapieempfehlung;
        
        private string _Tumorkonferenz_ID;

        public Tumorkonferenz_TypMeldeanlass Meldeanlass {
            get {
                return this._Meldeanlass;
            }
            set {
                this._Meldeanlass = value;
            }
        }
        
        public Datum_Datumsgenauigkeit Datum {
            get {
                return this._Datum;
            }
            set {
                this._Datum = value;
            }
        }
        
        public Tumorkonferenz_TypTyp Typ {
            get {
                return this._Typ;
            }
            set {
                this._Typ = value;
            }
        }
        
        public Tumorkonferenz_TypTherapieempfehlung Therapieempfehlung {
            get {
                return this._Therapieempfehlung;
            }
            set {
                this._Therapieempfehlung = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Tumorkonferenz_ID {
            get {
                return this._Tumorkonferenz_ID;
            }
            set {
                this._Tumorkonferenz_ID = value;
            }
        }
    }
}
