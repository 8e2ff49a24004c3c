/*
 * Declares an XmlSerializer type in the oBDS namespace that inherits everything from
 * Modul_Malignes_Melanom_Typ and adds no members.
 */
namespace BRARETIA.IO.OBDS {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public class Modul_Malignes_Melanom_patho_Typ : Modul_Malignes_Melanom_Typ {
    }
}
