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
    public class ST_TypBestrahlungApplikationsart {
        
        private object _Item;
        
        [System.Xml.Serialization.XmlElementAttribute("Kontakt", typeof(ST_TypBestrahlungApplikationsartKontakt))]
        [System.Xml.Serialization.XmlElementAttribute("Metabolisch", typeof(ST_TypBestrahlungApplikationsartMetabolisch))]
        [System.Xml.Serialization.XmlElementAttribute("Perkutan", typeof(ST_TypBestrahlungApplikationsartPerkutan))]
        [System.Xml.Serialization.XmlElementAttribute("Sonstige", typeof(ST_TypBestrahlungApplikationsartSonstige))]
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
