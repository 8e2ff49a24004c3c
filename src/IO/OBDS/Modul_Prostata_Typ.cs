namespace BRARETIA.IO.OBDS {
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Modul_Prostata_patho_Typ))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public class Modul_Prostata_Typ {
        
        private GleasonScore_Typ _GleasonScore;
        
        private AnlassGleasonScore_Typ _AnlassGleasonScore;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnlassGleasonScoreSpecified { get; set; }
        
	    private System.DateTime _DatumStanzen;

        private string _AnzahlStanzen;
        
        private string _AnzahlPosStanzen;
        
        private CaBefallStanze_Typ _CaBefallStanze;
        
        private decimal _PSA;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PSASpecified { get; set; }
        
	    private Datum_Datumsgenauigkeit _DatumPSA;

        private JNU_Typ _KomplPostOP_ClavienDindo;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KomplPostOP_ClavienDindoSpecified { get; set; }

        public GleasonScore_Typ GleasonScore {
            get {
                return _GleasonScore;
            }
            set {
                _GleasonScore = value;
            }
        }
        
        public AnlassGleasonScore_Typ AnlassGleasonScore {
            get {
                return _AnlassGleasonScore;
            }
            set {
                _AnlassGleasonScore = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime DatumStanzen {
            get {
                return _DatumStanzen;
            }
            set {
                _DatumStanzen = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DatumStanzen")]
        public string DatumStanzen_String {
            get {
                return Tools.DatetimeToDatumTyp(this.DatumStanzen, "yyyy-MM-dd");
            }
            set {
                this.DatumStanzen = Tools.DatumTypToDatetime(value);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string AnzahlStanzen {
            get {
                return _AnzahlStanzen;
            }
            set {
                _AnzahlStanzen = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string AnzahlPosStanzen {
            get {
                return _AnzahlPosStanzen;
            }
            set {
                _AnzahlPosStanzen = value;
            }
        }
        
        public CaBefallStanze_Typ CaBefallStanze {
            get {
                return _CaBefallStanze;
            }
            set {
                _CaBefallStanze = value;
            }
        }
        
        public decimal PSA {
            get {
                return _PSA;
            }
            set {
                _PSA = value;
            }
        }
        
        public Datum_Datumsgenauigkeit DatumPSA {
            get {
                return _DatumPSA;
            }
            set {
                _DatumPSA = value;
            }
        }
        
        public JNU_Typ KomplPostOP_ClavienDindo {
            get {
                return _KomplPostOP_ClavienDindo;
            }
            set {
                _KomplPostOP_ClavienDindo = value;
            }
        }
    }
}
