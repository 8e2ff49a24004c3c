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
    public class ST_TypBestrahlungApplikationsartKontakt {
        
        private ST_TypBestrahlungApplikationsartKontaktInterstitiell_endokavitaer _Interstitiell_endokavitaer;
        
        private ST_TypBestrahlungApplikationsartKontaktRate_Type _Rate_Type;
        
        private Zielgebiet_Typ _Zielgebiet;
        
        private Seite_Zielgebiet_Typ _Seite_Zielgebiet;
        
        private Strahlenart_Kontakt_Typ _Strahlenart;
        
        private bool _StrahlenartSpecified;
        
        private Strahlendosis_Typ _Gesamtdosis;
        
        private Strahlendosis_Typ _Einzeldosis;
        
        private Boost_Typ _Boost;
        
        private bool _BoostSpecified;
        
        public ST_TypBestrahlungApplikationsartKontaktInterstitiell_endokavitaer Interstitiell_endokavitaer
        {
            get
            {
                return this._Interstitiell_endokavitaer;
            }

            set
            {
                this._Interstitiell_endokavitaer = value;
            }
        }

        public ST_TypBestrahlungApplikationsartKontaktRate_Type Rate_Type
        {
            get
            {
                return this._Rate_Type;
            }

            set
            {
                this._Rate_Type = value;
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

        public Strahlenart_Kontakt_Typ Strahlenart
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

        public Strahlendosis_Typ Gesamtdosis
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

        public Strahlendosis_Typ Einzeldosis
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

        public Boost_Typ Boost
        {
            get
            {
                return this._Boost;
            }

            set
            {
                this._Boost = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool BoostSpecified
        {
            get
            {
                return this._BoostSpecified;
            }

            set
            {
                this._BoostSpecified = value;
            }
        }
    }
}
