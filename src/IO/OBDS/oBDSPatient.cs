namespace BRARETIA.IO.OBDS {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public class oBDSPatient  {
        
        private string _Patient_ID;
        
        private oBDSPatientPatienten_Stammdaten _Patienten_Stammdaten;
        
        private DKKR_Patienten_Stammdaten_Melder_Typ _DKKR_Patienten_Stammdaten;
        
        private oBDSPatientMeldung[] _Menge_Meldung;
        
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
        
        public oBDSPatientPatienten_Stammdaten Patienten_Stammdaten {
            get {
                return _Patienten_Stammdaten;
            }
            set {
                _Patienten_Stammdaten = value;
            }
        }
        
        public DKKR_Patienten_Stammdaten_Melder_Typ DKKR_Patienten_Stammdaten {
            get {
                return _DKKR_Patienten_Stammdaten;
            }
            set {
                _DKKR_Patienten_Stammdaten = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Meldung", IsNullable=false)]
        public oBDSPatientMeldung[] Menge_Meldung {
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
}
