/*
 * Data classes that XmlSerializer maps to and from XML in the oBDS namespace. oBDS is the root
 * element: it holds the sender, an array of patients, an array of reporting physicians, and a
 * schema version that is written as an attribute. oBDSAbsender writes its contact details as child
 * elements and its identifiers as attributes of the Absender element. Each property only stores
 * and returns its backing field, with no checks, so any validation or defaulting has to happen
 * before writing or after reading.
 */
namespace BRARETIA.IO.OBDS {
    using System.Xml.Serialization;

    /// <summary>
    /// Root element of an oBDS delivery: the sender, the patients with their reports and the
    /// reporting physicians that the reports name by Melder_ID.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML", IsNullable=false)]
    public class oBDS {

        /// <summary>
        /// XmlSerializer reads and writes only the public properties below, so these fields reach
        /// the XML only through them.
        /// </summary>
        private oBDSAbsender _Absender;

        private oBDSPatient[] _Menge_Patient;

        private oBDSMelder[] _Menge_Melder;

        private oBDSSchema_Version _Schema_Version;

        public oBDSAbsender Absender {
            get {
                return _Absender;
            }
            set {
                _Absender = value;
            }
        }

        /// <summary>
        /// Menge_Patient is written as a wrapper element holding one Patient element per array
        /// entry, and IsNullable=false keeps xsi:nil off those items. A null array leaves the
        /// wrapper out, and a missing wrapper reads back as null rather than an empty array.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Patient", IsNullable=false)]
        public oBDSPatient[] Menge_Patient {
            get {
                return _Menge_Patient;
            }
            set {
                _Menge_Patient = value;
            }
        }

        /// <summary>
        /// Menge_Melder uses the same wrapper form with one Melder element per entry, so callers
        /// should expect null here when a delivery has no Melder list.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Melder", IsNullable=false)]
        public oBDSMelder[] Menge_Melder {
            get {
                return _Menge_Melder;
            }
            set {
                _Menge_Melder = value;
            }
        }

        /// <summary>
        /// Schema_Version goes on the root element as an attribute instead of being a child
        /// element.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public oBDSSchema_Version Schema_Version {
            get {
                return _Schema_Version;
            }
            set {
                _Schema_Version = value;
            }
        }
    }

    /// <summary>
    /// Sender of the delivery, with the software that wrote it as attributes.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public class oBDSAbsender {
        /// <summary>
        /// A null string here leaves its element or attribute out of the written XML.
        /// </summary>
        private string _Bezeichnung;
        private string _Ansprechpartner;
        private string _Anschrift;
        private string _Telefon;
        private string _EMail;
        private string _Absender_ID;
        private string _Software_ID;
        private string _Software_Version;
        private string _Installations_ID;

        public string Bezeichnung {
            get {
                return _Bezeichnung;
            }
            set {
                _Bezeichnung = value;
            }
        }

        public string Ansprechpartner {
            get {
                return _Ansprechpartner;
            }
            set {
                _Ansprechpartner = value;
            }
        }

        public string Anschrift {
            get {
                return _Anschrift;
            }
            set {
                _Anschrift = value;
            }
        }

        public string Telefon {
            get {
                return _Telefon;
            }
            set {
                _Telefon = value;
            }
        }

        public string EMail {
            get {
                return _EMail;
            }
            set {
                _EMail = value;
            }
        }

        /// <summary>
        /// This and the next three properties are attributes of Absender, while the five properties
        /// above are its child elements.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Absender_ID {
            get {
                return _Absender_ID;
            }
            set {
                _Absender_ID = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Software_ID {
            get {
                return _Software_ID;
            }
            set {
                _Software_ID = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Software_Version {
            get {
                return _Software_Version;
            }
            set {
                _Software_Version = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Installations_ID {
            get {
                return _Installations_ID;
            }
            set {
                _Installations_ID = value;
            }
        }
    }
}
