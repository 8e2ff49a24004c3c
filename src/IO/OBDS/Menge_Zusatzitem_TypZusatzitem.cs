/*
 * A serializable data class for one additional item in an oBDS XML message: a date, a kind, a
 * value and a remark. Each is a plain property over a private backing field, with no checks. The
 * anonymous XmlType places it in the oBDS namespace, and XmlSerializer writes each public property
 * as a child element of the same name.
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
    public class Menge_Zusatzitem_TypZusatzitem {
        
        public Datum_Datumsgenauigkeit Datum {
            get {
                return _Datum;
            }
            set {
                _Datum = value;
            }
        }
        private Datum_Datumsgenauigkeit _Datum;
        
        /// <summary>
        /// Art, Wert and Bemerkung are free strings; nothing in this class restricts them.
        /// </summary>
        public string Art {
            get {
                return _Art;
            }
            set {
                _Art = value;
            }
        }
        private string _Art;
        
        public string Wert {
            get {
                return _Wert;
            }
            set {
                _Wert = value;
            }
        }
        private string _Wert;
        
        public string Bemerkung {
            get {
                return _Bemerkung;
            }
            set {
                _Bemerkung = value;
            }
        }
        private string _Bemerkung;
    }
}
