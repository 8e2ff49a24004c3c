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
    public class SYST_TypSubstanzATC
    {
        
        private string _Code;
        
        private string _Version;
        
        public string Code {
            get {
                return this._Code;
            }
            set {
                this._Code = value;
            }
        }
        
        public string Version {
            get {
                return this._Version;
            }
            set {
                this._Version = value;
            }
        }
    }
}
