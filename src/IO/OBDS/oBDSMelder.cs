/*
 * The root element type of an oBDS message, extending Melder_Typ with a single ID. XmlSerializer
 * writes the ID as an attribute of the root element, not as a child element.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using ACL.Sys;

namespace BRARETIA.IO.OBDS
{
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML", IsNullable=false)]
    public class oBDSMelder : Melder_Typ {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ID {
            get {
                return _ID;
            }
            set {
                _ID = value;
            }
        }
        private string _ID;
    }
}
