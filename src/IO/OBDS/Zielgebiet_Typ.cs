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
    public class Zielgebiet_Typ {
        
        private object _Item;
        
        [System.Xml.Serialization.XmlElementAttribute("CodeVersion2014", typeof(oBDS_Zielgebiet2014_Typ))]
        [System.Xml.Serialization.XmlElementAttribute("CodeVersion2021", typeof(oBDS_Zielgebiet2021_Typ))]
        public object Item {
            get {
                return this._Item;
            }
            set {
                this._Item = value;
            }
        }
    }
}
