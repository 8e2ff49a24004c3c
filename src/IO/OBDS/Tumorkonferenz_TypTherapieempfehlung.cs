/*
 * A serializable oBDS data class that pairs a list of Typ_Therapieempfehlung entries with one
 * JNU_Typ value. Both are plain properties over backing fields with no validation.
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public class Tumorkonferenz_TypTherapieempfehlung {
        /// <summary>
        /// Serializes as a Menge_Typ_Therapieempfehlung wrapper element with one
        /// Typ_Therapieempfehlung child per array entry. IsNullable=false means null entries are
        /// not written with xsi:nil.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Typ_Therapieempfehlung", IsNullable=false)]
        public Tumorkonferenz_TypTherapieempfehlungTyp_Therapieempfehlung[] Menge_Typ_Therapieempfehlung {
            get {
                return _Menge_Typ_Therapieempfehlung;
            }
            set {
                _Menge_Typ_Therapieempfehlung = value;
            }
        }
        private Tumorkonferenz_TypTherapieempfehlungTyp_Therapieempfehlung[] _Menge_Typ_Therapieempfehlung;
        
        public JNU_Typ Abweichung_Patientenwunsch {
            get {
                return _Abweichung_Patientenwunsch;
            }
            set {
                _Abweichung_Patientenwunsch = value;
            }
        }
        private JNU_Typ _Abweichung_Patientenwunsch;
    }
}
