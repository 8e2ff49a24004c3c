namespace BRARETIA.IO.OBDS {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public class CaBefallStanze_Typ {
        
        private object _Item;
        
        [System.Xml.Serialization.XmlElementAttribute("Prozentzahl", typeof(string), DataType="positiveInteger")]
        [System.Xml.Serialization.XmlElementAttribute("U", typeof(CaBefallStanze_TypU))]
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
