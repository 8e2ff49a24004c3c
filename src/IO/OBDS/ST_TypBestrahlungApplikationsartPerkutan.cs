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
    public class ST_TypBestrahlungApplikationsartPerkutan {
        
        private ST_TypBestrahlungApplikationsartPerkutanRadiochemo _Radiochemo;
        
        private bool _RadiochemoSpecified;
        
        private ST_TypBestrahlungApplikationsartPerkutanStereotaktisch _Stereotaktisch;
        
        private bool _StereotaktischSpecified;
        
        private ST_TypBestrahlungApplikationsartPerkutanAtemgetriggert _Atemgetriggert;
        
        private bool _AtemgetriggertSpecified;
        
        private Zielgebiet_Typ _Zielgebiet;
        
        private Seite_Zielgebiet_Typ _Seite_Zielgebiet;
        
        private Strahlenart_Typ _Strahlenart;
        
        private bool _StrahlenartSpecified;
        
        private Strahlendosis_Typ _Gesamtdosis;
        
        private Strahlendosis_Typ _Einzeldosis;
        
        private Boost_Typ _Boost;
        
        private bool _BoostSpecified;
        
        public ST_TypBestrahlungApplikationsartPerkutanRadiochemo Radiochemo
        {
            get
            {
                return this._Radiochemo;
            }

            set
            {
                this._Radiochemo = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool RadiochemoSpecified
        {
            get
            {
                return this._RadiochemoSpecified;
            }

            set
            {
                this._RadiochemoSpecified = value;
            }
        }

        public ST_TypBestrahlungApplikationsartPerkutanStereotaktisch Stereotaktisch
        {
            get
            {
                return this._Stereotaktisch;
            }

            set
            {
                this._Stereotaktisch = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool StereotaktischSpecified
        {
            get
            {
                return this._StereotaktischSpecified;
            }

            set
            {
                this._StereotaktischSpecified = value;
            }
        }

        public ST_TypBestrahlungApplikationsartPerkutanAtemgetriggert Atemgetriggert
        {
            get
            {
                return this._Atemgetriggert;
            }

            set
            {
                this._Atemgetriggert = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool AtemgetriggertSpecified
        {
            get
            {
                return this._AtemgetriggertSpecified;
            }

            set
            {
                this._AtemgetriggertSpecified = value;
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

        public Strahlenart_Typ Strahlenart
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
