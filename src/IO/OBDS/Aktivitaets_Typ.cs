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
    public class Aktivitaets_Typ {
        
        private decimal _Dosis;
        
        private Aktivitaets_TypEinheit _Einheit;
        
        public decimal Dosis
        {
            get
            {
                return this._Dosis;
            }

            set
            {
                this._Dosis = value;
            }
        }

        public Aktivitaets_TypEinheit Einheit
        {
            get
            {
                return this._Einheit;
            }

            set
            {
                this._Einheit = value;
            }
        }
    }
}
