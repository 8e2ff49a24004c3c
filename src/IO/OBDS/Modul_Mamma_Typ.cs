namespace BRARETIA.IO.OBDS {
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Modul_Mamma_patho_Typ))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public class Modul_Mamma_Typ {
        
        private Modul_Mamma_TypPraetherapeutischer_Menopausenstatus _Praetherapeutischer_Menopausenstatus;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Praetherapeutischer_MenopausenstatusSpecified { get; set; }
        
	    private Hormonrezeptor_Typ _HormonrezeptorStatus_Oestrogen;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HormonrezeptorStatus_OestrogenSpecified { get; set; }
        
	    private Hormonrezeptor_Typ _HormonrezeptorStatus_Progesteron;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HormonrezeptorStatus_ProgesteronSpecified { get; set; }
        
	    private Hormonrezeptor_Typ _Her2neuStatus;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Her2neuStatusSpecified { get; set; }
        
	    private Modul_Mamma_TypPraeopDrahtmarkierung _PraeopDrahtmarkierung;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PraeopDrahtmarkierungSpecified { get; set; }
        
	    private Modul_Mamma_TypIntraopPraeparatkontrolle _IntraopPraeparatkontrolle;

        private bool _IntraopPraeparatkontrolleSpecified;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IntraopPraeparatkontrolleSpecified {
            get {
                return _IntraopPraeparatkontrolleSpecified;
            }
            set {
                _IntraopPraeparatkontrolleSpecified = value;
            }
        }
	    
        private string _TumorgroesseInvasiv;
        
        private string _TumorgroesseDCIS;

        public Modul_Mamma_TypPraetherapeutischer_Menopausenstatus Praetherapeutischer_Menopausenstatus {
            get {
                return _Praetherapeutischer_Menopausenstatus;
            }
            set {
                _Praetherapeutischer_Menopausenstatus = value;
            }
        }
        
        public Hormonrezeptor_Typ HormonrezeptorStatus_Oestrogen {
            get {
                return _HormonrezeptorStatus_Oestrogen;
            }
            set {
                _HormonrezeptorStatus_Oestrogen = value;
            }
        }
        
        public Hormonrezeptor_Typ HormonrezeptorStatus_Progesteron {
            get {
                return _HormonrezeptorStatus_Progesteron;
            }
            set {
                _HormonrezeptorStatus_Progesteron = value;
            }
        }
        
        public Hormonrezeptor_Typ Her2neuStatus {
            get {
                return _Her2neuStatus;
            }
            set {
                _Her2neuStatus = value;
            }
        }
        
        public Modul_Mamma_TypPraeopDrahtmarkierung PraeopDrahtmarkierung {
            get {
                return _PraeopDrahtmarkierung;
            }
            set {
                _PraeopDrahtmarkierung = value;
            }
        }
        
        public Modul_Mamma_TypIntraopPraeparatkontrolle IntraopPraeparatkontrolle {
            get {
                return _IntraopPraeparatkontrolle;
            }
            set {
                _IntraopPraeparatkontrolle = value;
            }
        }

        public string TumorgroesseInvasiv {
            get {
                return this._TumorgroesseInvasiv;
            }
            set {
                this._TumorgroesseInvasiv = value;
            }
        }

        public string TumorgroesseDCIS {
            get {
                return this._TumorgroesseDCIS;
            }
            set {
                this._TumorgroesseDCIS = value;
            }
        }
    }
}
