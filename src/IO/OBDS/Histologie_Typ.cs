namespace BRARETIA.IO.OBDS {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public class Histologie_Typ {
        
        private Datum_Datumsgenauigkeit _Tumor_Histologiedatum;
        
        private string _Histologie_EinsendeNr;
        
        private Morphologie_ICD_O_Typ[] _Menge_Morphologie_ICD_O;
        
        private string _Morphologie_Freitext;
        
        private Histologie_TypGrading _Grading;
        
        private string _LK_untersucht;
        
        private string _LK_befallen;
        
        private string _Sentinel_LK_untersucht;
        
        private string _Sentinel_LK_befallen;
        
        private string _Histologie_ID;

        public Datum_Datumsgenauigkeit Tumor_Histologiedatum {
            get {
                return _Tumor_Histologiedatum;
            }
            set {
                _Tumor_Histologiedatum = value;
            }
        }
        
        public string Histologie_EinsendeNr {
            get {
                return _Histologie_EinsendeNr;
            }
            set {
                _Histologie_EinsendeNr = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Morphologie_ICD_O")]
        public Morphologie_ICD_O_Typ[] Menge_Morphologie_ICD_O {
            get {
                return _Menge_Morphologie_ICD_O;
            }
            set {
                _Menge_Morphologie_ICD_O = value;
            }
        }
        
        public string Morphologie_Freitext {
            get {
                return _Morphologie_Freitext;
            }
            set {
                _Morphologie_Freitext = value;
            }
        }
        
        public Histologie_TypGrading Grading {
            get {
                return _Grading;
            }
            set {
                _Grading = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string LK_untersucht {
            get {
                return _LK_untersucht;
            }
            set {
                _LK_untersucht = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string LK_befallen {
            get {
                return _LK_befallen;
            }
            set {
                _LK_befallen = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string Sentinel_LK_untersucht {
            get {
                return _Sentinel_LK_untersucht;
            }
            set {
                _Sentinel_LK_untersucht = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string Sentinel_LK_befallen {
            get {
                return _Sentinel_LK_befallen;
            }
            set {
                _Sentinel_LK_befallen = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Histologie_ID {
            get {
                return _Histologie_ID;
            }
            set {
                _Histologie_ID = value;
            }
        }
    }
}
