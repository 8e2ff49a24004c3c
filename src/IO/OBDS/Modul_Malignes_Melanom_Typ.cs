namespace BRARETIA.IO.OBDS {
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Modul_Malignes_Melanom_patho_Typ))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public class Modul_Malignes_Melanom_Typ {
        
        private string _Sicherheitsabstand_Primaertumor;
        
        private decimal _Tumordicke;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TumordickeSpecified { get; set; }
        
	    private string _LDH;

        private JNU_Typ _Ulzeration;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UlzerationSpecified { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Sicherheitsabstand_Primaertumor {
            get {
                return _Sicherheitsabstand_Primaertumor;
            }
            set {
                _Sicherheitsabstand_Primaertumor = value;
            }
        }
        
        public decimal Tumordicke {
            get {
                return _Tumordicke;
            }
            set {
                _Tumordicke = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string LDH {
            get {
                return _LDH;
            }
            set {
                _LDH = value;
            }
        }
        
        public JNU_Typ Ulzeration {
            get {
                return _Ulzeration;
            }
            set {
                _Ulzeration = value;
            }
        }
    }
}
