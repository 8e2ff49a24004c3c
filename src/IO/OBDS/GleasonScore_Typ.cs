namespace BRARETIA.IO.OBDS {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public class GleasonScore_Typ {
        
        private GleasonScore_TypGradPrimaer _GleasonGradPrimaer;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GleasonGradPrimaerSpecified { get; set; }
        
	    private GleasonScore_TypGradSekundaer _GleasonGradSekundaer;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GleasonGradSekundaerSpecified { get; set; }
        
	    private GleasonScore_TypScoreErgebnis _GleasonScoreErgebnis;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GleasonScoreErgebnisSpecified { get; set; }

        public GleasonScore_TypGradPrimaer GleasonGradPrimaer {
            get {
                return _GleasonGradPrimaer;
            }
            set {
                _GleasonGradPrimaer = value;
            }
        }
        
        public GleasonScore_TypGradSekundaer GleasonGradSekundaer {
            get {
                return _GleasonGradSekundaer;
            }
            set {
                _GleasonGradSekundaer = value;
            }
        }
        
        public GleasonScore_TypScoreErgebnis GleasonScoreErgebnis {
            get {
                return _GleasonScoreErgebnis;
            }
            set {
                _GleasonScoreErgebnis = value;
            }
        }
    }
}
