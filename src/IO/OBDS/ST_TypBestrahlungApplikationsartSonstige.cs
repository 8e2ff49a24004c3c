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
    public class ST_TypBestrahlungApplikationsartSonstige {
        
        private Zielgebiet_Typ _Zielgebiet;
        
        private Seite_Zielgebiet_Typ _Seite_Zielgebiet;
        
        private bool _Seite_ZielgebietSpecified;
        
        private Strahlendosis_Typ _Gesamtdosis;
        
        private Strahlendosis_Typ _Einzeldosis;
        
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
    }
}
