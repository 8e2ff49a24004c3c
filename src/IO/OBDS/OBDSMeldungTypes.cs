/*
 * Declares plain data classes that System.Xml.Serialization.XmlSerializer maps to and from
 * elements of an XML report format. Each class keeps private fields behind public get/set
 * properties and does no checking, so whatever a caller assigns, including null, is written out as
 * it is. Serializer attributes on the properties steer the mapping: XmlArrayItem wraps an array in
 * an element named after the property, several XmlElement attributes on one object Item turn it
 * into a choice between element names, XmlAttribute moves an ID onto the parent element, and
 * XmlIgnore paired with a string twin sends DateTime values through Tools. oBDSPatientMeldungOP,
 * oBDSPatientMeldungPathologie and oBDSPatientMeldungST sit at the top and nest most of the
 * smaller classes, and no state is shared between instances.
 */
namespace BRARETIA.IO.OBDS {
    using System.Xml.Serialization;

    /// <summary>
    /// Serializable allows runtime serialization, DebuggerStepThrough makes the debugger step over
    /// these accessors, and DesignerCategory("code") keeps design tools from opening the class as a
    /// component. AnonymousType=true tells XmlSerializer the class is an unnamed type declared
    /// inline under its parent element, so it is only reached through the property that holds it.
    /// Both strings are written as child elements named after their properties, and a null one is
    /// left out.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public class Modul_DKKR_Tumor_TypDKKR_Teilnahme_TherapiestudienDKKR_Menge_TherapiestudienDKKR_Studienteilnahme {
        
        private string _DKKR_Studienname;
        
        private string _DKKR_Studiennummer;
        
        public string DKKR_Studienname {
            get {
                return _DKKR_Studienname;
            }
            set {
                _DKKR_Studienname = value;
            }
        }
        
        public string DKKR_Studiennummer {
            get {
                return _DKKR_Studiennummer;
            }
            set {
                _DKKR_Studiennummer = value;
            }
        }
    }
    
    /// <summary>
    /// Named (not anonymous) type, so other elements can refer to it by type name. Its four members
    /// are separate child elements, each left out when null.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public class DKKR_Patienten_Stammdaten_Melder_Typ {
        
        private DKKR_Patienten_Stammdaten_Melder_TypDKKR_Einwilligung _DKKR_Einwilligung;
        
        /// <summary>
        /// The birth-residence field and the birth-place field below share one address class. Only
        /// the element name, DKKR_Wohnadresse_bei_Geburt or DKKR_Ort_der_Geburt, tells them apart.
        /// If the same instance is assigned to both, it is written twice.
        /// </summary>
        private oBDSPatientPatienten_StammdatenAdresse _DKKR_Wohnadresse_bei_Geburt;
        
        private oBDSPatientPatienten_StammdatenAdresse _DKKR_Ort_der_Geburt;
        
        private DKKR_Patienten_Stammdaten_Melder_TypDKKR_Syndrom_Status _DKKR_Syndrom_Status;
        
        public DKKR_Patienten_Stammdaten_Melder_TypDKKR_Einwilligung DKKR_Einwilligung {
            get {
                return _DKKR_Einwilligung;
            }
            set {
                _DKKR_Einwilligung = value;
            }
        }
        
        public oBDSPatientPatienten_StammdatenAdresse DKKR_Wohnadresse_bei_Geburt {
            get {
                return _DKKR_Wohnadresse_bei_Geburt;
            }
            set {
                _DKKR_Wohnadresse_bei_Geburt = value;
            }
        }
        
        public oBDSPatientPatienten_StammdatenAdresse DKKR_Ort_der_Geburt {
            get {
                return _DKKR_Ort_der_Geburt;
            }
            set {
                _DKKR_Ort_der_Geburt = value;
            }
        }
        
        public DKKR_Patienten_Stammdaten_Melder_TypDKKR_Syndrom_Status DKKR_Syndrom_Status {
            get {
                return _DKKR_Syndrom_Status;
            }
            set {
                _DKKR_Syndrom_Status = value;
            }
        }
    }
    
    /// <summary>
    /// A wrapper whose single member decides which of two alternative child elements appears inside
    /// DKKR_Syndrom_Status.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public class DKKR_Patienten_Stammdaten_Melder_TypDKKR_Syndrom_Status {
        
        /// <summary>
        /// Holds one object of either type listed on Item; nothing in the setter checks the type.
        /// </summary>
        private object _Item;
        
        /// <summary>
        /// On writing, the serializer picks the element name from Item's runtime type: a
        /// DKKR_Menge_Syndrom object becomes DKKR_Menge_Syndrom, an NU_Typ becomes
        /// DKKR_Syndrom_Unbekannt_Nein, and a null Item writes neither. Any other type makes
        /// serialization throw. On reading, the element name decides which type is created, so
        /// callers must test the runtime type of Item before casting.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DKKR_Menge_Syndrom", typeof(DKKR_Patienten_Stammdaten_Melder_TypDKKR_Syndrom_StatusDKKR_Menge_Syndrom))]
        [System.Xml.Serialization.XmlElementAttribute("DKKR_Syndrom_Unbekannt_Nein", typeof(NU_Typ))]
        public object Item {
            get {
                return _Item;
            }
            set {
                _Item = value;
            }
        }
    }
    
    /// <summary>
    /// A single XmlElement attribute with no wrapper means each array entry becomes a sibling
    /// DKKR_Syndrom element directly inside DKKR_Menge_Syndrom. For example, an array of two
    /// entries gives two DKKR_Syndrom children, and a null array gives none. Reading collects every
    /// repeated DKKR_Syndrom element into the array.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public class DKKR_Patienten_Stammdaten_Melder_TypDKKR_Syndrom_StatusDKKR_Menge_Syndrom {
        
        private DKKR_Patienten_Stammdaten_Melder_TypDKKR_Syndrom_StatusDKKR_Menge_SyndromDKKR_Syndrom[] _DKKR_Syndrom;
        
        [System.Xml.Serialization.XmlElementAttribute("DKKR_Syndrom")]
        public DKKR_Patienten_Stammdaten_Melder_TypDKKR_Syndrom_StatusDKKR_Menge_SyndromDKKR_Syndrom[] DKKR_Syndrom {
            get {
                return _DKKR_Syndrom;
            }
            set {
                _DKKR_Syndrom = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public class DKKR_Patienten_Stammdaten_Melder_TypDKKR_Syndrom_StatusDKKR_Menge_SyndromDKKR_Syndrom {
        
        private string _DKKR_Syndrom_Name;
        
        private string[] _DKKR_Menge_Gen;
        
        public string DKKR_Syndrom_Name {
            get {
                return _DKKR_Syndrom_Name;
            }
            set {
                _DKKR_Syndrom_Name = value;
            }
        }
        
        /// <summary>
        /// Unlike DKKR_Syndrom above, this array gets a wrapper element DKKR_Menge_Gen, with each
        /// string as a DKKR_Gen_Name child. Three strings give one DKKR_Menge_Gen holding three
        /// DKKR_Gen_Name elements. A null array writes no wrapper, an empty array writes an empty
        /// wrapper, and with IsNullable=false a null entry gets no xsi:nil marker.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("DKKR_Gen_Name", IsNullable=false)]
        public string[] DKKR_Menge_Gen {
            get {
                return _DKKR_Menge_Gen;
            }
            set {
                _DKKR_Menge_Gen = value;
            }
        }
    }
    
    /// <summary>
    /// An earlier tumor entry made of free text, an ICD object and a date. The date is kept as a
    /// DateTime and exposed to XML only through a string twin.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public class Diagnose_TypFruehere_Tumorerkrankung {
        
        private string _Freitext;
        
        private Tumor_ICD_Typ _ICD;
        
        /// <summary>
        /// DateTime is a value type, so this field is never null. It stays DateTime.MinValue until
        /// a caller or the XML reader sets it.
        /// </summary>
        private System.DateTime _Diagnosedatum;
        
        public string Freitext {
            get {
                return _Freitext;
            }
            set {
                _Freitext = value;
            }
        }
        
        public Tumor_ICD_Typ ICD {
            get {
                return _ICD;
            }
            set {
                _ICD = value;
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps the serializer away from this DateTime. All XML reading and writing goes
        /// through Diagnosedatum_String, which reads and writes this same property, so setting
        /// either property changes the other.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime Diagnosedatum {
            get {
                return _Diagnosedatum;
            }
            set {
                _Diagnosedatum = value;
            }
        }
        /// <summary>
        /// Carries the element name Diagnosedatum. The getter hands the stored DateTime and the
        /// pattern yyyy-MM-dd to Tools.DatetimeToDatumTyp, and the setter stores whatever
        /// Tools.DatumTypToDatetime returns for the incoming text. An unset date writes whatever
        /// Tools produces for DateTime.MinValue, and a null result leaves the element out.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Diagnosedatum")]
        public string Diagnosedatum_String {
            get {
                return Tools.DatetimeToDatumTyp(this.Diagnosedatum, "yyyy-MM-dd");
            }
            set {
                this.Diagnosedatum = Tools.DatumTypToDatetime(value);
            }
        }
    }
    
    /// <summary>
    /// One entry of a Menge_FM array, written as a Fernmetastase item. Here the date is a
    /// Datum_Datumsgenauigkeit object that serializes as its own child element rather than a
    /// DateTime with a string twin, so a null date simply omits the element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public class Menge_FM_TypFernmetastase {
        
        private Datum_Datumsgenauigkeit _Diagnosedatum;
        
        private Menge_FM_TypFernmetastaseLokalisation _Lokalisation;
        
        public Datum_Datumsgenauigkeit Diagnosedatum {
            get {
                return _Diagnosedatum;
            }
            set {
                _Diagnosedatum = value;
            }
        }
        
        public Menge_FM_TypFernmetastaseLokalisation Lokalisation {
            get {
                return _Lokalisation;
            }
            set {
                _Lokalisation = value;
            }
        }
    }
    
    /// <summary>
    /// Used for the Genetische_Variante items of both oBDSPatientMeldungOP and
    /// oBDSPatientMeldungPathologie, so changing this class changes both reports. Each of the four
    /// members is an independent optional child element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public class Menge_Genetik_TypGenetische_Variante {
        private Datum_Datumsgenauigkeit _Datum;
        private string _Bezeichnung;
        private string _Auspraegung;
        private string _Sonstige_Auspraegung;
        
        public Datum_Datumsgenauigkeit Datum {
            get {
                return this._Datum;
            }
            set {
                this._Datum = value;
            }
        }

        public string Bezeichnung {
            get {
                return this._Bezeichnung;
            }
            set {
                this._Bezeichnung = value;
            }
        }

        public string Auspraegung {
            get {
                return this._Auspraegung;
            }
            set {
                this._Auspraegung = value;
            }
        }

        public string Sonstige_Auspraegung {
            get {
                return this._Sonstige_Auspraegung;
            }
            set {
                this._Sonstige_Auspraegung = value;
            }
        }
    }
    
    /// <summary>
    /// Named type that serializes one report record as child elements in declaration order, plus
    /// the OP_ID attribute. Every array uses a wrapper element named after the property, with items
    /// named by XmlArrayItem. Every reference-typed member that is null is left out of the XML.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public class oBDSPatientMeldungOP {
        
        /// <summary>
        /// Backs the Intention property, so the XML element is named Intention, not OP_Intention.
        /// Renaming the property would rename the element.
        /// </summary>
        private string _OP_Intention;
        
        /// <summary>
        /// Value-typed date exposed to XML only through Datum_String. It stays DateTime.MinValue
        /// until set.
        /// </summary>
        private System.DateTime _Datum;
        
        private OP_TypOPS[] _Menge_OPS;
        
        private Histologie_Typ _Histologie;
        
        private TNM_Typ _TNM;
        
        private Residualstatus_Typ _Residualstatus;

        private Menge_Weitere_Klassifikation_TypWeitere_Klassifikation[] _Menge_Weitere_Klassifikation;

        private Menge_Genetik_TypGenetische_Variante[] _Menge_Genetik;
        
        private OP_TypKomplikationen _Komplikationen;
        
        private Operateur_Typ[] _Menge_Operateur;
        
        private Modul_Allgemein_Typ _Modul_Allgemein;
        
        private Modul_Mamma_Typ _Modul_Mamma;
        
        private Modul_Darm_Typ _Modul_Darm;
        
        private Modul_Prostata_Typ _Modul_Prostata;
        
        private Modul_Malignes_Melanom_Typ _Modul_Malignes_Melanom;
        
        private string _OP_ID;

        
        public string Intention {
            get {
                return this._OP_Intention;
            }
            set {
                this._OP_Intention = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime Datum {
            get {
                return this._Datum;
            }
            set {
                this._Datum = value;
            }
        }
        /// <summary>
        /// Writes and reads the Datum element. The getter formats Datum through Tools with the
        /// pattern yyyy-MM-dd, and the setter parses through Tools.DatumTypToDatetime, so both
        /// properties share the one field.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Datum")]
        public string Datum_String {
            get {
                return Tools.DatetimeToDatumTyp(this.Datum, "yyyy-MM-dd");
            }
            set {
                this.Datum = Tools.DatumTypToDatetime(value);
            }
        }
        
        /// <summary>
        /// Wraps the array in Menge_OPS with one OPS child per OP_TypOPS entry. IsNullable=false
        /// means a null entry gets no xsi:nil marker.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("OPS", IsNullable=false)]
        public OP_TypOPS[] Menge_OPS {
            get {
                return this._Menge_OPS;
            }
            set {
                this._Menge_OPS = value;
            }
        }

        public Histologie_Typ Histologie {
            get {
                return this._Histologie;
            }
            set {
                this._Histologie = value;
            }
        }

        public TNM_Typ TNM {
            get {
                return this._TNM;
            }
            set {
                this._TNM = value;
            }
        }

        public Residualstatus_Typ Residualstatus {
            get {
                return this._Residualstatus;
            }
            set {
                this._Residualstatus = value;
            }
        }

        /// <summary>
        /// Same wrapper-plus-item shape as Menge_OPS, with Weitere_Klassifikation as the item name.
        /// The item class is shared with oBDSPatientMeldungPathologie.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Weitere_Klassifikation", IsNullable=false)]
        public Menge_Weitere_Klassifikation_TypWeitere_Klassifikation[] Menge_Weitere_Klassifikation {
            get {
                return this._Menge_Weitere_Klassifikation;
            }
            set {
                this._Menge_Weitere_Klassifikation = value;
            }
        }

        /// <summary>
        /// Writes Menge_Genetik with one Genetische_Variante child per entry. A null array omits
        /// the wrapper, and an empty array writes it empty.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Genetische_Variante", IsNullable=false)]
        public Menge_Genetik_TypGenetische_Variante[] Menge_Genetik {
            get {
                return this._Menge_Genetik;
            }
            set {
                this._Menge_Genetik = value;
            }
        }

        /// <summary>
        /// An OP_TypKomplikationen object whose single Item chooses between the two complication
        /// elements.
        /// </summary>
        public OP_TypKomplikationen Komplikationen {
            get {
                return this._Komplikationen;
            }
            set {
                this._Komplikationen = value;
            }
        }

        /// <summary>
        /// Each Operateur_Typ becomes an Operateur child of Menge_Operateur, in array order.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Operateur", IsNullable=false)]
        public Operateur_Typ[] Menge_Operateur {
            get {
                return this._Menge_Operateur;
            }
            set {
                this._Menge_Operateur = value;
            }
        }

        /// <summary>
        /// Optional module objects. Each null module is simply omitted, and any number of them may
        /// be set at once because nothing here enforces a choice.
        /// </summary>
        public Modul_Allgemein_Typ Modul_Allgemein {
            get {
                return this._Modul_Allgemein;
            }
            set {
                this._Modul_Allgemein = value;
            }
        }

        public Modul_Mamma_Typ Modul_Mamma {
            get {
                return this._Modul_Mamma;
            }
            set {
                this._Modul_Mamma = value;
            }
        }

        public Modul_Darm_Typ Modul_Darm {
            get {
                return this._Modul_Darm;
            }
            set {
                this._Modul_Darm = value;
            }
        }

        public Modul_Prostata_Typ Modul_Prostata {
            get {
                return this._Modul_Prostata;
            }
            set {
                this._Modul_Prostata = value;
            }
        }
        
        public Modul_Malignes_Melanom_Typ Modul_Malignes_Melanom {
            get {
                return this._Modul_Malignes_Melanom;
            }
            set {
                this._Modul_Malignes_Melanom = value;
            }
        }

        /// <summary>
        /// Written as an attribute on the record's element rather than as a child element, and read
        /// back from that attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OP_ID {
            get {
                return this._OP_ID;
            }
            set {
                this._OP_ID = value;
            }
        }
    }

    /// <summary>
    /// Code and Version are both plain strings here. Komplikation_ICD_Typ instead types its Version
    /// as ICD_Version_Typ.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public class OP_TypOPS {
        
        private string _Code;
        
        private string _Version;
        
        public string Code {
            get {
                return _Code;
            }
            set {
                _Code = value;
            }
        }
        
        public string Version {
            get {
                return _Version;
            }
            set {
                _Version = value;
            }
        }
    }

    /// <summary>
    /// One classification entry with a date object, a name and a stage string. It is shared by the
    /// operation and pathology records.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public class Menge_Weitere_Klassifikation_TypWeitere_Klassifikation {
        
        private Datum_Datumsgenauigkeit _Datum;
        
        private string _Name;
        
        private string _Stadium;
        
        public Datum_Datumsgenauigkeit Datum {
            get {
                return _Datum;
            }
            set {
                _Datum = value;
            }
        }
        
        public string Name {
            get {
                return _Name;
            }
            set {
                _Name = value;
            }
        }
        
        public string Stadium {
            get {
                return _Stadium;
            }
            set {
                _Stadium = value;
            }
        }
    }
    
    /// <summary>
    /// Named type used for Operateur items. Each instance carries names and a JNU_Typ flag, and
    /// nothing here limits how many entries in one array set that flag.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public class Operateur_Typ {
        
        private string _Nachname;
        
        private string _Vornamen;
        
        private JNU_Typ _Hauptoperateur;
        
        public string Nachname {
            get {
                return _Nachname;
            }
            set {
                _Nachname = value;
            }
        }
        
        public string Vornamen {
            get {
                return _Vornamen;
            }
            set {
                _Vornamen = value;
            }
        }
        
        public JNU_Typ Hauptoperateur {
            get {
                return _Hauptoperateur;
            }
            set {
                _Hauptoperateur = value;
            }
        }
    }
    
    /// <summary>
    /// Choice wrapper: Item holds either the no-or-unknown marker or a set of complications, never
    /// both.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public class OP_TypKomplikationen {
        
        private object _Item;
        
        /// <summary>
        /// The runtime type of Item picks the element name:
        /// OP_TypKomplikationenKomplikation_nein_oder_unbekannt writes
        /// Komplikation_nein_oder_unbekannt, OP_TypKomplikationenMenge_Komplikation writes
        /// Menge_Komplikation, and null writes nothing. On reading, the element name picks the
        /// type.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Komplikation_nein_oder_unbekannt", typeof(OP_TypKomplikationenKomplikation_nein_oder_unbekannt))]
        [System.Xml.Serialization.XmlElementAttribute("Menge_Komplikation", typeof(OP_TypKomplikationenMenge_Komplikation))]
        public object Item {
            get {
                return _Item;
            }
            set {
                _Item = value;
            }
        }
    }
    
    /// <summary>
    /// Holds the complications as sibling Komplikation elements directly inside Menge_Komplikation,
    /// with no extra wrapper.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public class OP_TypKomplikationenMenge_Komplikation {
        
        private Komplikation_Typ[] _Komplikation;
        
        /// <summary>
        /// A plain XmlElement on an array repeats the element once per entry. Two entries give two
        /// Komplikation children, and reading gathers all of them back into the array.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Komplikation")]
        public Komplikation_Typ[] Komplikation {
            get {
                return _Komplikation;
            }
            set {
                _Komplikation = value;
            }
        }
    }
    
    /// <summary>
    /// Each complication is given either as an ICD object or as a Kuerzel object. The runtime type
    /// of Item selects which element is written.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public class Komplikation_Typ {
        
        private object _Item;
        
        /// <summary>
        /// Assigning any type other than Komplikation_ICD_Typ or Komplikation_TypKuerzel to Item
        /// makes serialization throw. After reading, callers must check the type of Item before
        /// casting.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ICD", typeof(Komplikation_ICD_Typ))]
        [System.Xml.Serialization.XmlElementAttribute("Kuerzel", typeof(Komplikation_TypKuerzel))]
        public object Item {
            get {
                return _Item;
            }
            set {
                _Item = value;
            }
        }
    }
    
    /// <summary>
    /// Named type for an ICD code with a typed version. It differs from OP_TypOPS, whose version is
    /// a free string.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public class Komplikation_ICD_Typ {
        
        private string _Code;
        
        private ICD_Version_Typ _Version;
        
        public string Code {
            get {
                return _Code;
            }
            set {
                _Code = value;
            }
        }
        
        public ICD_Version_Typ Version {
            get {
                return _Version;
            }
            set {
                _Version = value;
            }
        }
    }

    /// <summary>
    /// Named type serializing one findings record. Most members are optional child elements left
    /// out when null, and Befund_ID is written as an attribute.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public class oBDSPatientMeldungPathologie {
        
        private string _Primaertumor_Diagnosetext;
        
        private Topographie_ICD_O_Typ _Primaertumor_Topographie_ICD_O;
        
        private string _Primaertumor_Topographie_Freitext;
        
        private Pathologie_TypDiagnosesicherung _Diagnosesicherung;
        
        private Histologie_Typ _Histologie;
        
        /// <summary>
        /// Written through Menge_FM with one Fernmetastase child per entry.
        /// </summary>
        private Menge_FM_TypFernmetastase[] _Menge_FM;
        
        /// <summary>
        /// cTNM and pTNM share TNM_Typ and differ only in element name. Assigning one instance to
        /// both writes the same content twice.
        /// </summary>
        private TNM_Typ _cTNM;
        
        private TNM_Typ _pTNM;
        
        /// <summary>
        /// Paired with the Specified flag below. The value alone never decides whether the element
        /// appears.
        /// </summary>
        private R_Typ _Lokale_Beurteilung_Residualstatus;
        
        private bool _Lokale_Beurteilung_ResidualstatusSpecified;

        private Menge_Weitere_Klassifikation_TypWeitere_Klassifikation[] _Menge_Weitere_Klassifikation;

        private Menge_Genetik_TypGenetische_Variante[] _Menge_Genetik;
        
        private Pathologie_TypEinsender _Einsender;
        
        private string _Befundtext;
        
        private Modul_Mamma_patho_Typ _Modul_Mamma;
        
        private Modul_Darm_patho_Typ _Modul_Darm;
        
        private Modul_Prostata_patho_Typ _Modul_Prostata;
        
        private Modul_Malignes_Melanom_patho_Typ _Modul_Malignes_Melanom;
        
        private Modul_DKKR_Typ _Modul_DKKR;
        
        private Modul_DKKR_Tumor_Typ _Modul_DKKR_Tumor;
        
        private string _Befund_ID;
        
        public string Primaertumor_Diagnosetext {
            get {
                return _Primaertumor_Diagnosetext;
            }
            set {
                _Primaertumor_Diagnosetext = value;
            }
        }
        
        public Topographie_ICD_O_Typ Primaertumor_Topographie_ICD_O {
            get {
                return _Primaertumor_Topographie_ICD_O;
            }
            set {
                _Primaertumor_Topographie_ICD_O = value;
            }
        }
        
        public string Primaertumor_Topographie_Freitext {
            get {
                return _Primaertumor_Topographie_Freitext;
            }
            set {
                _Primaertumor_Topographie_Freitext = value;
            }
        }
        
        public Pathologie_TypDiagnosesicherung Diagnosesicherung {
            get {
                return _Diagnosesicherung;
            }
            set {
                _Diagnosesicherung = value;
            }
        }
        
        public Histologie_Typ Histologie {
            get {
                return _Histologie;
            }
            set {
                _Histologie = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Fernmetastase", IsNullable=false)]
        public Menge_FM_TypFernmetastase[] Menge_FM {
            get {
                return _Menge_FM;
            }
            set {
                _Menge_FM = value;
            }
        }
        
        public TNM_Typ cTNM {
            get {
                return _cTNM;
            }
            set {
                _cTNM = value;
            }
        }
        
        public TNM_Typ pTNM {
            get {
                return _pTNM;
            }
            set {
                _pTNM = value;
            }
        }
        
        public R_Typ Lokale_Beurteilung_Residualstatus {
            get {
                return _Lokale_Beurteilung_Residualstatus;
            }
            set {
                _Lokale_Beurteilung_Residualstatus = value;
            }
        }
        
        /// <summary>
        /// XmlSerializer checks this flag before writing Lokale_Beurteilung_Residualstatus. While
        /// it is false the element is left out whatever the value holds, so callers must set it to
        /// true along with the value. On reading, the serializer sets it to true when the element
        /// is present.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Lokale_Beurteilung_ResidualstatusSpecified {
            get {
                return _Lokale_Beurteilung_ResidualstatusSpecified;
            }
            set {
                _Lokale_Beurteilung_ResidualstatusSpecified = value;
            }
        }

        /// <summary>
        /// Same wrapper-plus-item mapping as in oBDSPatientMeldungOP, producing
        /// Menge_Weitere_Klassifikation with Weitere_Klassifikation items.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Weitere_Klassifikation", IsNullable=false)]
        public Menge_Weitere_Klassifikation_TypWeitere_Klassifikation[] Menge_Weitere_Klassifikation {
            get {
                return this._Menge_Weitere_Klassifikation;
            }
            set {
                this._Menge_Weitere_Klassifikation = value;
            }
        }

        /// <summary>
        /// Produces Menge_Genetik with Genetische_Variante items, using the same item class as the
        /// operation record.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Genetische_Variante", IsNullable=false)]
        public Menge_Genetik_TypGenetische_Variante[] Menge_Genetik {
            get {
                return this._Menge_Genetik;
            }
            set {
                this._Menge_Genetik = value;
            }
        }
        
        public Pathologie_TypEinsender Einsender {
            get {
                return _Einsender;
            }
            set {
                _Einsender = value;
            }
        }
        
        public string Befundtext {
            get {
                return _Befundtext;
            }
            set {
                _Befundtext = value;
            }
        }
        
        /// <summary>
        /// The pathology record uses the _patho_ variants of the module classes, not the ones in
        /// oBDSPatientMeldungOP, so the two records cannot exchange module objects.
        /// </summary>
        public Modul_Mamma_patho_Typ Modul_Mamma {
            get {
                return _Modul_Mamma;
            }
            set {
                _Modul_Mamma = value;
            }
        }
        
        public Modul_Darm_patho_Typ Modul_Darm {
            get {
                return _Modul_Darm;
            }
            set {
                _Modul_Darm = value;
            }
        }
        
        public Modul_Prostata_patho_Typ Modul_Prostata {
            get {
                return _Modul_Prostata;
            }
            set {
                _Modul_Prostata = value;
            }
        }
        
        public Modul_Malignes_Melanom_patho_Typ Modul_Malignes_Melanom {
            get {
                return this._Modul_Malignes_Melanom;
            }
            set {
                this._Modul_Malignes_Melanom = value;
            }
        }
        
        /// <summary>
        /// ObsoleteAttribute makes every compiled use of this property raise a compiler warning.
        /// The field and the accessors themselves still work.
        /// </summary>
        [System.ObsoleteAttribute()]
        public Modul_DKKR_Typ Modul_DKKR {
            get {
                return this._Modul_DKKR;
            }
            set {
                this._Modul_DKKR = value;
            }
        }
        
        /// <summary>
        /// Optional DKKR tumor module, omitted when null.
        /// </summary>
        public Modul_DKKR_Tumor_Typ Modul_DKKR_Tumor {
            get {
                return _Modul_DKKR_Tumor;
            }
            set {
                _Modul_DKKR_Tumor = value;
            }
        }
        
        /// <summary>
        /// Serialized as an attribute of the findings element, not as a child element.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Befund_ID {
            get {
                return _Befund_ID;
            }
            set {
                _Befund_ID = value;
            }
        }
    }

    
    /// <summary>
    /// Sender data: a choice between structured and unstructured form, plus an optional
    /// Ident_Nummern element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public class Pathologie_TypEinsender {
        
        private object _Item;
        
        private Ident_Nummern_Typ _Ident_Nummern;
        
        /// <summary>
        /// A Pathologie_TypEinsenderStrukturiert object writes strukturiert, and a
        /// Pathologie_TypEinsenderUnstrukturiert object writes unstrukturiert. A null Item writes
        /// neither, and any other type throws during serialization.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("strukturiert", typeof(Pathologie_TypEinsenderStrukturiert))]
        [System.Xml.Serialization.XmlElementAttribute("unstrukturiert", typeof(Pathologie_TypEinsenderUnstrukturiert))]
        public object Item {
            get {
                return _Item;
            }
            set {
                _Item = value;
            }
        }
        
        /// <summary>
        /// Independent of Item, so identification numbers may accompany either form or appear
        /// alone.
        /// </summary>
        public Ident_Nummern_Typ Ident_Nummern {
            get {
                return _Ident_Nummern;
            }
            set {
                _Ident_Nummern = value;
            }
        }
    }

    /// <summary>
    /// Named type for another report record. It follows the same pattern: optional child elements,
    /// one wrapped array, a Specified flag and an ID attribute.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    public class oBDSPatientMeldungST {
        
        private ST_TypMeldeanlass _Meldeanlass;
        
        private ST_TypIntention _Intention;
        
        private ST_TypStellung_OP _Stellung_OP;
        
        private ST_TypBestrahlung[] _Menge_Bestrahlung;
        
        private ST_TypEnde_Grund _Ende_Grund;
        
        private bool _Ende_GrundSpecified;

        private Nebenwirkung_Typ _Nebenwirkungen;
        
        private Modul_Allgemein_Typ _Modul_Allgemein;
        
        private string _ST_ID;
        
        public ST_TypMeldeanlass Meldeanlass {
            get {
                return _Meldeanlass;
            }
            set {
                _Meldeanlass = value;
            }
        }
        
        /// <summary>
        /// Typed as ST_TypIntention, whereas oBDSPatientMeldungOP writes a plain string under the
        /// same element name Intention.
        /// </summary>
        public ST_TypIntention Intention {
            get {
                return _Intention;
            }
            set {
                _Intention = value;
            }
        }
        
        public ST_TypStellung_OP Stellung_OP {
            get {
                return _Stellung_OP;
            }
            set {
                _Stellung_OP = value;
            }
        }
        
        /// <summary>
        /// Each ST_TypBestrahlung becomes a Bestrahlung child of the Menge_Bestrahlung wrapper. A
        /// null array omits the wrapper entirely.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Bestrahlung", IsNullable=false)]
        public ST_TypBestrahlung[] Menge_Bestrahlung {
            get {
                return _Menge_Bestrahlung;
            }
            set {
                _Menge_Bestrahlung = value;
            }
        }
        
        public ST_TypEnde_Grund Ende_Grund {
            get {
                return _Ende_Grund;
            }
            set {
                _Ende_Grund = value;
            }
        }
        
        /// <summary>
        /// Controls whether Ende_Grund is written at all. A value set without also setting this
        /// flag to true is left out of the XML, and reading sets the flag when Ende_Grund is
        /// present.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Ende_GrundSpecified {
            get {
                return _Ende_GrundSpecified;
            }
            set {
                _Ende_GrundSpecified = value;
            }
        }
        
        /// <summary>
        /// Optional side-effects object, omitted when null.
        /// </summary>
        public Nebenwirkung_Typ Nebenwirkungen {
            get {
                return this._Nebenwirkungen;
            }
            set {
                this._Nebenwirkungen = value;
            }
        }
        
        public Modul_Allgemein_Typ Modul_Allgemein {
            get {
                return _Modul_Allgemein;
            }
            set {
                _Modul_Allgemein = value;
            }
        }
        
        /// <summary>
        /// Written as an attribute on the record's element. A null value writes no attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ST_ID {
            get {
                return _ST_ID;
            }
            set {
                _ST_ID = value;
            }
        }
    }
}
