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
    public class ST_TypBestrahlung {
        
        private System.DateTime _Beginn;
        private System.DateTime _Ende;
        private ST_TypBestrahlungApplikationsart _Applikationsart;
        
        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime Beginn
        {
            get
            {
                return this._Beginn;
            }

            set
            {
                this._Beginn = value;
            }
        }

        [System.Xml.Serialization.XmlElement(ElementName = "Beginn")]
        public string Beginn_String
        {
            get
            {
                return Tools.DatetimeToDatumTyp(Beginn, "yyyy-MM-dd");
            }

            set
            {
                Beginn = Tools.DatumTypToDatetime(value);
            }
        }


        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime Ende
        {
            get
            {
                return this._Ende;
            }

            set
            {
                this._Ende = value;
            }
        }

        [System.Xml.Serialization.XmlElement(ElementName = "Ende")]
        public string Ende_String
        {
            get
            {
                return Tools.DatetimeToDatumTyp(Ende, "yyyy-MM-dd");
            }

            set
            {
                Ende = Tools.DatumTypToDatetime(value);
            }
        }


        public ST_TypBestrahlungApplikationsart Applikationsart
        {
            get
            {
                return this._Applikationsart;
            }

            set
            {
                this._Applikationsart = value;
            }
        }
    }
}
