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
    public class oBDSPatientMeldungTod {
        
        private System.DateTime _Sterbedatum;
        private JNU_Typ _Tod_tumorbedingt;
        private Allgemein_ICD_Typ[] _Menge_Todesursachen;
        private string _Abschluss_ID;

        private Modul_DKKR_Typ _Modul_DKKR;
        
        private Modul_DKKR_Tumor_Typ _Modul_DKKR_Tumor;
        
        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime Sterbedatum {
            get {
                return this._Sterbedatum;
            }
            set {
                this._Sterbedatum = value;
            }
        }

        [System.Xml.Serialization.XmlElement(ElementName = "Sterbedatum")]
        public string Sterbedatum_String
        {
            get
            {
                return Tools.DatetimeToDatumTyp(Sterbedatum, "yyyy-MM-dd");
            }

            set
            {
                Sterbedatum = Tools.DatumTypToDatetime(value);
            }
        }

        public JNU_Typ Tod_tumorbedingt {
            get {
                return this._Tod_tumorbedingt;
            }
            set {
                this._Tod_tumorbedingt = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Todesursache_ICD", IsNullable=false)]
        public Allgemein_ICD_Typ[] Menge_Todesursachen {
            get {
                return this._Menge_Todesursachen;
            }
            set {
                this._Menge_Todesursachen = value;
            }
        }

        [System.Obsolete()]
        public Modul_DKKR_Typ Modul_DKKR {
            get {
                return this._Modul_DKKR;
            }
            set {
                this._Modul_DKKR = value;
            }
        }
        
        public Modul_DKKR_Tumor_Typ Modul_DKKR_Tumor {
            get {
                return this._Modul_DKKR_Tumor;
            }
            set {
                this._Modul_DKKR_Tumor = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Abschluss_ID {
            get {
                return this._Abschluss_ID;
            }
            set {
                this._Abschluss_ID = value;
            }
        }
    }
}
