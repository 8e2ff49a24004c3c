namespace BRARETIA.IO.OBDS {
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Modul_Darm_patho_Typ))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public class Modul_Darm_Typ {
        
        private string _RektumAbstandAnokutanlinie;
        
        private string _RektumAbstandAboralerResektionsrand;
        
        private string _RektumAbstandCircResektionsebene;
        
        private RektumQualitaetTME_Typ _RektumQualitaetTME;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RektumQualitaetTMESpecified { get; set; }
        
	    private string _RektumMRTDuennschichtAngabemesorektaleFaszie;

        private Modul_Darm_TypArtEingriff _ArtEingriff;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ArtEingriffSpecified { get; set; }
        
	    private Modul_Darm_TypRektumAnzeichnungStomaposition _RektumAnzeichnungStomaposition;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RektumAnzeichnungStomapositionSpecified { get; set; }
        
	    private Modul_Darm_TypGradRektumAnastomoseninsuffizienz _GradRektumAnastomoseninsuffizienz;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GradRektumAnastomoseninsuffizienzSpecified { get; set; }
        
	    private Modul_Darm_TypASA _ASA;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ASASpecified { get; set; }
        
	    private RASMutation_Typ _RASMutation;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RASMutationSpecified { get; set; }

        public string RektumAbstandAnokutanlinie {
            get {
                return this._RektumAbstandAnokutanlinie;
            }
            set {
                this._RektumAbstandAnokutanlinie = value;
            }
        }

        public string RektumAbstandAboralerResektionsrand {
            get {
                return this._RektumAbstandAboralerResektionsrand;
            }
            set {
                this._RektumAbstandAboralerResektionsrand = value;
            }
        }
        
        public string RektumAbstandCircResektionsebene {
            get {
                return this._RektumAbstandCircResektionsebene;
            }
            set {
                this._RektumAbstandCircResektionsebene = value;
            }
        }

        public RektumQualitaetTME_Typ RektumQualitaetTME {
            get {
                return _RektumQualitaetTME;
            }
            set {
                _RektumQualitaetTME = value;
            }
        }

        public string RektumMRTDuennschichtAngabemesorektaleFaszie {
            get {
                return this._RektumMRTDuennschichtAngabemesorektaleFaszie;
            }
            set {
                this._RektumMRTDuennschichtAngabemesorektaleFaszie = value;
            }
        }
        
        public Modul_Darm_TypArtEingriff ArtEingriff {
            get {
                return this._ArtEingriff;
            }
            set {
                this._ArtEingriff = value;
            }
        }

        public Modul_Darm_TypRektumAnzeichnungStomaposition RektumAnzeichnungStomaposition {
            get {
                return this._RektumAnzeichnungStomaposition;
            }
            set {
                this._RektumAnzeichnungStomaposition = value;
            }
        }

        public Modul_Darm_TypGradRektumAnastomoseninsuffizienz GradRektumAnastomoseninsuffizienz {
            get {
                return this._GradRektumAnastomoseninsuffizienz;
            }
            set {
                this._GradRektumAnastomoseninsuffizienz = value;
            }
        }

        public Modul_Darm_TypASA ASA {
            get {
                return this._ASA;
            }
            set {
                this._ASA = value;
            }
        }
        
        public RASMutation_Typ RASMutation {
            get {
                return this._RASMutation;
            }
            set {
                this._RASMutation = value;
            }
        }
    }
}
