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
    public class SYST_TypSubstanz
    {
        
        private object _Item;
        
        [System.Xml.Serialization.XmlElementAttribute("ATC", typeof(SYST_TypSubstanzATC))]
        [System.Xml.Serialization.XmlElementAttribute("Bezeichnung", typeof(string))]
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
