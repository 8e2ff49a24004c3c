namespace BRARETIA.IO.OBDS {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML", IsNullable=true)]
    public class TNM_Typ {
        
        private System.DateTime _Datum;
        
        private string _Version;
        
        private string _y_Symbol;
        
        private string _r_Symbol;
        
        private string _a_Symbol;
        
        private string _c_p_u_Praefix_T;
        
        private string _T;
        
        private string _m_Symbol;
        
        private string _c_p_u_Praefix_N;
        
        private string _N;
        
        private string _c_p_u_Praefix_M;
        
        private string _M;
        
        private string _L;
        
        private string _V;
        
        private string _Pn;
        
        private string _S;
        
        private TNM_TypUICC_Stadium _UICC_Stadium;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UICC_StadiumSpecified { get; set; }
        
	    private string _ID;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime Datum {
            get {
                return _Datum;
            }
            set {
                _Datum = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Datum")]
        public string Datum_String {
            get {
                return Tools.DatetimeToDatumTyp(this.Datum, "yyyy-MM-dd");
            }
            set {
                this.Datum = Tools.DatumTypToDatetime(value);
            }
        }
        
        public string Version {
            get {
                return _Version;
            }
            set {
                _Version = value;
            }
        }
        
        public string y_Symbol {
            get {
                return _y_Symbol;
            }
            set {
                _y_Symbol = value;
            }
        }
        
        public string r_Symbol {
            get {
                return _r_Symbol;
            }
            set {
                _r_Symbol = value;
            }
        }
        
        public string a_Symbol {
            get {
                return _a_Symbol;
            }
            set {
                _a_Symbol = value;
            }
        }
        
        public string c_p_u_Praefix_T {
            get {
                return _c_p_u_Praefix_T;
            }
            set {
                _c_p_u_Praefix_T = value;
            }
        }
        
        public string T {
            get {
                return _T;
            }
            set {
                _T = value;
            }
        }
        
        public string m_Symbol {
            get {
                return _m_Symbol;
            }
            set {
                _m_Symbol = value;
            }
        }
        
        public string c_p_u_Praefix_N {
            get {
                return _c_p_u_Praefix_N;
            }
            set {
                _c_p_u_Praefix_N = value;
            }
        }
        
        public string N {
            get {
                return _N;
            }
            set {
                _N = value;
            }
        }
        
        public string c_p_u_Praefix_M {
            get {
                return _c_p_u_Praefix_M;
            }
            set {
                _c_p_u_Praefix_M = value;
            }
        }
        
        public string M {
            get {
                return _M;
            }
            set {
                _M = value;
            }
        }
        
        public string L {
            get {
                return _L;
            }
            set {
                _L = value;
            }
        }
        
        public string V {
            get {
                return _V;
            }
            set {
                _V = value;
            }
        }
        
        public string Pn {
            get {
                return _Pn;
            }
            set {
                _Pn = value;
            }
        }
        
        public string S {
            get {
                return _S;
            }
            set {
                _S = value;
            }
        }
        
        public TNM_TypUICC_Stadium UICC_Stadium {
            get {
                return _UICC_Stadium;
            }
            set {
                _UICC_Stadium = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ID {
            get {
                return _ID;
            }
            set {
                _ID = value;
            }
        }
    }
}
