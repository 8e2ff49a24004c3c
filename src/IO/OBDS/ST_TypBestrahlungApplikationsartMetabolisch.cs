namespace BRARETIA.IO.OBDS
{
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "9.0.30729.4200")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public class ST_TypBestrahlungApplikationsartMetabolisch {
        
        private ST_TypBestrahlungApplikationsartMetabolischMetabolisch_Typ _Metabolisch_Typ;
        
        private Zielgebiet_Typ _Zielgebiet;
        
        private Seite_Zielgebiet_Typ _Seite_Zielgebiet;
        
        private bool _Seite_ZielgebietSpecified;
        
        private Nuklide_Typ _Strahlenart;
        
        private bool _StrahlenartSpecified;
        
        private Aktivitaets_Typ _Gesamtdosis;
        
        private Aktivitaets_Typ _Einzeldosis;
        
        public ST_TypBestrahlungApplikationsartMetabolischMetabolisch_Typ Metabolisch_Typ
        {
            get
            {
                return this._Metabolisch_Typ;
            }

            set
            {
                this._Metabolisch_Typ = value;
            }
        }

        public Zielgebiet_Typ Zielgebiet
        {
            get
            {
                return this._Zielgebiet;
            }

            set
            {
                this._Zielgebiet = value;
            }
        }

        public Seite_Zielgebiet_Typ Seite_Zielgebiet
        {
            get
            {
                return this._Seite_Zielgebiet;
            }

            set
            {
                this._Seite_Zielgebiet = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool Seite_ZielgebietSpecified
        {
            get
            {
                return this._Seite_ZielgebietSpecified;
            }

            set
            {
                this._Seite_ZielgebietSpecified = value;
            }
        }

        public Nuklide_Typ Strahlenart
        {
            get
            {
                return this._Strahlenart;
            }

            set
            {
                this._Strahlenart = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool StrahlenartSpecified
        {
            get
            {
                return this._StrahlenartSpecified;
            }

            set
            {
                this._StrahlenartSpecified = value;
            }
        }

        public Aktivitaets_Typ Gesamtdosis
        {
            get
            {
                return this._Gesamtdosis;
            }

            set
            {
                this._Gesamtdosis = value;
            }
        }

        public Aktivitaets_Typ Einzeldosis
        {
            get
            {
                return this._Einzeldosis;
            }

            set
            {
                this._Einzeldosis = value;
            }
        }
    }
}
