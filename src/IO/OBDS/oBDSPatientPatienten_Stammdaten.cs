/*
 * Holds a patient's master data and tumour reports as an object tree that XmlSerializer can read
 * and write in the basisdatensatz.de oBDS XML namespace. Most members are a private field with a
 * pass-through property, so values move between XML and callers unchanged. Three places add
 * behaviour. The Versichertendaten property works as a single view over three mutually exclusive
 * insurance properties. The Geschlecht setter rewrites some input letters. Optional value members
 * are paired with "Specified" flags, and "Item" properties accept one of two element types, with
 * the XML element name chosen from the runtime type of the object.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace BRARETIA.IO.OBDS
{
    /// <summary>
    /// Patient master data element, mapped to an anonymous schema type. The three insurance
    /// variants live in separate fields so that XmlSerializer can write each one as its own
    /// element. Callers can reach them either through those properties or through the combined
    /// Versichertendaten property.
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.basisdatensatz.de/oBDS/XML")]
    public class oBDSPatientPatienten_Stammdaten
    {
        private object _Versichertendaten;

        /// <summary>
        /// Together with the PKV and Sonstige fields this forms a choice. Assigning through
        /// Versichertendaten leaves at most one of the three non-null. Assigning the typed
        /// properties directly does not clear the others.
        /// </summary>
        private Versichertendaten_GKV_Typ _Versichertendaten_GKV;

        private Versichertendaten_PKV_Typ _Versichertendaten_PKV;

        private Versichertendaten_Sonstige_Typ _Versichertendaten_Sonstige;

        private string _Nachname;
        private string _Titel;
        private string _Namenszusatz;
        private string _Namensvorsatz;
        private string _Vornamen;
        private string _Geburtsname;
        private string[] _Menge_Frueherer_Name;
        private string _Geschlecht;

        private Datum_Datumsgenauigkeit _Geburtsdatum;

        private oBDSPatientPatienten_StammdatenAdresse _Adresse;
        private string _Patient_ID;

        /// <summary>
        /// XmlIgnore keeps this combined view out of the XML, so the insurance data is written only
        /// once, through the three typed properties that follow. It exists so a caller can get or
        /// replace "the" insurance record without knowing which variant it is.
        /// </summary>
        [XmlIgnore]
        public object Versichertendaten
        {
            // Checks in a fixed order: GKV, then PKV, then Sonstige. The first non-null wins. If
            // GKV and PKV were both set through their own properties, only the GKV object comes
            // back here, even though both would still be serialized.
            get
            {
                if (this.Versichertendaten_GKV != null)
                {
                    return this.Versichertendaten_GKV;
                }
                if (this.Versichertendaten_PKV != null)
                {
                    return this.Versichertendaten_PKV;
                }
                if (this.Versichertendaten_Sonstige != null)
                {
                    return this.Versichertendaten_Sonstige;
                }
                return null;
            }
            // Chooses the target field by the runtime type of value. The other two fields are then
            // nulled, so after any assignment at most one variant remains. For example, assigning
            // a Versichertendaten_PKV_Typ over an existing GKV record drops the GKV record.
            set
            {
                if (value is Versichertendaten_GKV_Typ)
                {
                    this.Versichertendaten_GKV = ((Versichertendaten_GKV_Typ)(value));
                    this.Versichertendaten_PKV = null;
                    this.Versichertendaten_Sonstige = null;
                }
                else
                {
                    if (value is Versichertendaten_PKV_Typ)
                    {
                        this.Versichertendaten_GKV = null;
                        this.Versichertendaten_PKV = ((Versichertendaten_PKV_Typ)(value));
                        this.Versichertendaten_Sonstige = null;
                    }
                    else
                    {
                        if (value is Versichertendaten_Sonstige_Typ)
                        {
                            this.Versichertendaten_GKV = null;
                            this.Versichertendaten_PKV = null;
                            this.Versichertendaten_Sonstige = ((Versichertendaten_Sonstige_Typ)(value));
                        }
                        else
                        {
                            // Reached for null and for any object that is none of the three
                            // insurance types. Both cases erase whatever insurance data was
                            // present, and no exception is raised. Assigning a string, for
                            // instance, silently leaves all three properties null.
                            this.Versichertendaten_GKV = null;
                            this.Versichertendaten_PKV = null;
                            this.Versichertendaten_Sonstige = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Plain setter with no side effects on the PKV or Sonstige fields. Code that switches
        /// variants this way must null the old variant itself, or both elements end up in the XML.
        /// </summary>
        public Versichertendaten_GKV_Typ Versichertendaten_GKV
        {
            get
            {
                return this._Versichertendaten_GKV;
            }
            set
            {
                this._Versichertendaten_GKV = value;
            }
        }

        public Versichertendaten_PKV_Typ Versichertendaten_PKV
        {
            get
            {
                return this._Versichertendaten_PKV;
            }
            set
            {
                this._Versichertendaten_PKV = value;
            }
        }

        /// <summary>
        /// Third variant of the insurance choice. It is the last to be checked by the
        /// Versichertendaten getter, so it is only returned when GKV and PKV are both null.
        /// </summary>
        public Versichertendaten_Sonstige_Typ Versichertendaten_Sonstige
        {
            get
            {
                return this._Versichertendaten_Sonstige;
            }
            set
            {
                this._Versichertendaten_Sonstige = value;
            }
        }

        /// <summary>
        /// Plain pass-through. No trimming, casing or length check is applied here, so the value is
        /// written to the XML exactly as assigned.
        /// </summary>
        public string Nachname
        {
            get
            {
                return this._Nachname;
            }
            set
            {
                this._Nachname = value;
            }
        }

        public string Titel
        {
            get
            {
                return this._Titel;
            }
            set
            {
                this._Titel = value;
            }
        }

        public string Namenszusatz
        {
            get
            {
                return this._Namenszusatz;
            }
            set
            {
                this._Namenszusatz = value;
            }
        }

        public string Namensvorsatz
        {
            get
            {
                return this._Namensvorsatz;
            }
            set
            {
                this._Namensvorsatz = value;
            }
        }

        public string Vornamen
        {
            get
            {
                return this._Vornamen;
            }
            set
            {
                this._Vornamen = value;
            }
        }

        /// <summary>
        /// Stored as given, independent of Nachname. Nothing here copies one into the other when
        /// either is empty.
        /// </summary>
        public string Geburtsname
        {
            get
            {
                return this._Geburtsname;
            }
            set
            {
                this._Geburtsname = value;
            }
        }

        /// <summary>
        /// Serialized as a Menge_Frueherer_Name wrapper element with one Patienten_Frueherer_Name
        /// child per array entry. A null array leaves the wrapper out. The array instance is kept
        /// by reference, so later changes to it by the caller show up at serialization time.
        /// </summary>
        [XmlArrayItem("Patienten_Frueherer_Name", IsNullable = false)]
        public string[] Menge_Frueherer_Name
        {
            get
            {
                return this._Menge_Frueherer_Name;
            }
            set
            {
                this._Menge_Frueherer_Name = value;
            }
        }

        /// <summary>
        /// Unlike the other string properties, the setter normalizes some codes before storing
        /// them. The getter returns the normalized value, not the original input.
        /// </summary>
        public string Geschlecht
        {
            get
            {
                return this._Geschlecht;
            }
            set
            {
                // Maps "f" or "F" to "W". Assigning "F" and reading back gives "W". Because
                // XmlSerializer also goes through this setter when reading, an incoming "F" in XML
                // is stored as "W" too.
                if ((value == "f") || (value == "F"))
                {
                    value = "W";
                }
                // Upper-cases a lowercase "x": "x" becomes "X", and "X" passes through as "X".
                // Only these four letters are rewritten.
                if ((value == "x") || (value == "X"))
                {
                    value = "X";
                }
                // Every other value, including null, the empty string, lowercase "m" or "w", and
                // multi-letter strings, is stored unchanged. No check rejects codes outside the
                // expected set.
                this._Geschlecht = value;
            }
        }

        /// <summary>
        /// Uses the same Datum_Datumsgenauigkeit type as the address validity dates and the
        /// diagnosis date. Its contents are defined by that type, not here.
        /// </summary>
        public Datum_Datumsgenauigkeit Geburtsdatum
        {
            get
            {
                return this._Geburtsdatum;
            }
            set
            {
                this._Geburtsdatum = value;
            }
        }

        /// <summary>
        /// Single address object. A null value means no address element is written.
        /// </summary>
        public oBDSPatientPatienten_StammdatenAdresse Adresse
        {
            get
            {
                return this._Adresse;
            }
            set
            {
                this._Adresse = value;
            }
        }

        /// <summary>
        /// XmlAttribute makes this an attribute on the master data element instead of a child
        /// element. A null value means the attribute is left out.
        /// </summary>
        [XmlAttribute]
        public string Patient_ID
        {
            get
            {
                return this._Patient_ID;
            }
            set
            {
                this._Patient_ID = value;
            }
        }
    }

    /// <summary>
    /// Insurance data for the GKV variant, with two string fields. Neither field is validated or
    /// formatted here.
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.basisdatensatz.de/oBDS/XML")]
    public class Versichertendaten_GKV_Typ
    {
        /// <summary>
        /// IKNR also appears in the PKV and Sonstige types. The three are separate fields of
        /// separate classes, so switching variants does not carry this value over.
        /// </summary>
        private string _IKNR;
        private string _GKV_Versichertennummer;

        public string IKNR
        {
            get
            {
                return this._IKNR;
            }
            set
            {
                this._IKNR = value;
            }
        }

        public string GKV_Versichertennummer
        {
            get
            {
                return this._GKV_Versichertennummer;
            }
            set
            {
                this._GKV_Versichertennummer = value;
            }
        }
    }

    /// <summary>
    /// Insurance data for the PKV variant. Compared with the GKV type it adds Beihilfetraeger and
    /// uses a differently named insurance-number field.
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.basisdatensatz.de/oBDS/XML")]
    public class Versichertendaten_PKV_Typ
    {
        private string _IKNR;
        private string _PKV_Versichertennummer;
        private string _Beihilfetraeger;

        public string IKNR
        {
            get
            {
                return this._IKNR;
            }
            set
            {
                this._IKNR = value;
            }
        }

        public string PKV_Versichertennummer
        {
            get
            {
                return this._PKV_Versichertennummer;
            }
            set
            {
                this._PKV_Versichertennummer = value;
            }
        }

        public string Beihilfetraeger
        {
            get
            {
                return this._Beihilfetraeger;
            }
            set
            {
                this._Beihilfetraeger = value;
            }
        }
    }

    /// <summary>
    /// Insurance data for the Sonstige variant. It has four free strings, including a plain
    /// Versichertennummer and a KrankenkassenName that the GKV and PKV types lack.
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.basisdatensatz.de/oBDS/XML")]
    public class Versichertendaten_Sonstige_Typ
    {
        private string _Ersatzkode;
        private string _IKNR;
        private string _KrankenkassenName;
        private string _Versichertennummer;

        public string Ersatzkode
        {
            get
            {
                return this._Ersatzkode;
            }
            set
            {
                this._Ersatzkode = value;
            }
        }

        public string IKNR
        {
            get
            {
                return this._IKNR;
            }
            set
            {
                this._IKNR = value;
            }
        }

        public string KrankenkassenName
        {
            get
            {
                return this._KrankenkassenName;
            }
            set
            {
                this._KrankenkassenName = value;
            }
        }

        public string Versichertennummer
        {
            get
            {
                return this._Versichertennummer;
            }
            set
            {
                this._Versichertennummer = value;
            }
        }
    }

    /// <summary>
    /// Patient address, mapped to an anonymous type in the oBDS namespace. All parts are
    /// independent strings, plus two validity dates.
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.basisdatensatz.de/oBDS/XML")]
    public class oBDSPatientPatienten_StammdatenAdresse
    {
        private string _Strasse;
        private string _Hausnummer;
        private string _Land;
        /// <summary>
        /// PLZ is a string, so leading zeros survive a round trip. No format or length check is
        /// applied.
        /// </summary>
        private string _PLZ;
        private string _Ort;

        /// <summary>
        /// Gueltig_von and Gueltig_bis are stored independently. Nothing here compares them, so a
        /// caller that needs them ordered has to check that itself.
        /// </summary>
        private Datum_Datumsgenauigkeit _Gueltig_von;

        private Datum_Datumsgenauigkeit _Gueltig_bis;

        public string Strasse
        {
            get
            {
                return this._Strasse;
            }
            set
            {
                this._Strasse = value;
            }
        }

        public string Hausnummer
        {
            get
            {
                return this._Hausnummer;
            }
            set
            {
                this._Hausnummer = value;
            }
        }

        public string Land
        {
            get
            {
                return this._Land;
            }
            set
            {
                this._Land = value;
            }
        }

        public string PLZ
        {
            get
            {
                return this._PLZ;
            }
            set
            {
                this._PLZ = value;
            }
        }

        public string Ort
        {
            get
            {
                return this._Ort;
            }
            set
            {
                this._Ort = value;
            }
        }

        public Datum_Datumsgenauigkeit Gueltig_von
        {
            get
            {
                return this._Gueltig_von;
            }
            set
            {
                this._Gueltig_von = value;
            }
        }

        public Datum_Datumsgenauigkeit Gueltig_bis
        {
            get
            {
                return this._Gueltig_bis;
            }
            set
            {
                this._Gueltig_bis = value;
            }
        }
    }

    /// <summary>
    /// One report (Meldung) about a patient. Its header fields are followed by report sections
    /// Diagnose, OP, Pathologie, ST, SYST, Tod, Verlauf and Tumorkonferenz. The class does not
    /// limit how many sections are filled: each non-null section is written as its own element.
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.basisdatensatz.de/oBDS/XML")]
    public class oBDSPatientMeldung
    {
        private Meldebegruendung_Typ _Meldebegruendung;

        /// <summary>
        /// Paired with the Specified flag below, following the XmlSerializer convention for
        /// optional values.
        /// </summary>
        private JNU_Typ _Einwilligung_nicht_meldepflichtig;

        /// <summary>
        /// When false, XmlSerializer omits Einwilligung_nicht_meldepflichtig from the output
        /// whatever value the field holds. When reading, the serializer sets it to true if the
        /// element was present.
        /// </summary>
        private bool _Einwilligung_nicht_meldepflichtigSpecified;

        private string _Zertifizierung;

        private JNU_Typ _Eigene_Leistung;

        private Tumorzuordnung_Typ _Tumorzuordnung;
        private oBDSPatientMeldungDiagnose _Diagnose;
        private oBDSPatientMeldungOP _OP;
        private oBDSPatientMeldungPathologie _Pathologie;
        private oBDSPatientMeldungST _ST;
        private oBDSPatientMeldungSYST _SYST;
        private oBDSPatientMeldungTod _Tod;
        private oBDSPatientMeldungVerlauf _Verlauf;

        private oBDSPatientMeldungTumorkonferenz _Tumorkonferenz;

        private Menge_Zusatzitem_TypZusatzitem[] _Menge_Zusatzitem;

        private string _Anmerkung;
        private string _Meldung_ID;
        private string _Melder_ID;

        public Meldebegruendung_Typ Meldebegruendung
        {
            get
            {
                return this._Meldebegruendung;
            }
            set
            {
                this._Meldebegruendung = value;
            }
        }

        public JNU_Typ Einwilligung_nicht_meldepflichtig
        {
            get
            {
                return this._Einwilligung_nicht_meldepflichtig;
            }
            set
            {
                this._Einwilligung_nicht_meldepflichtig = value;
            }
        }

        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML. A caller that assigns
        /// Einwilligung_nicht_meldepflichtig must also set this to true, or the value is silently
        /// dropped when writing.
        /// </summary>
        [XmlIgnore]
        public bool Einwilligung_nicht_meldepflichtigSpecified
        {
            get
            {
                return this._Einwilligung_nicht_meldepflichtigSpecified;
            }
            set
            {
                this._Einwilligung_nicht_meldepflichtigSpecified = value;
            }
        }

        public string Zertifizierung
        {
            get
            {
                return this._Zertifizierung;
            }
            set
            {
                this._Zertifizierung = value;
            }
        }

        /// <summary>
        /// Has no Specified companion, so whether it appears in the XML is not controlled by a flag
        /// the way Einwilligung_nicht_meldepflichtig is.
        /// </summary>
        public JNU_Typ Eigene_Leistung
        {
            get
            {
                return this._Eigene_Leistung;
            }
            set
            {
                this._Eigene_Leistung = value;
            }
        }

        /// <summary>
        /// Links the report to a tumour through Tumorzuordnung_Typ, which carries its own Tumor_ID
        /// attribute.
        /// </summary>
        public Tumorzuordnung_Typ Tumorzuordnung
        {
            get
            {
                return this._Tumorzuordnung;
            }
            set
            {
                this._Tumorzuordnung = value;
            }
        }

        /// <summary>
        /// Each report section property is an independent reference. Setting one does not clear the
        /// others, unlike the insurance choice in the master data class.
        /// </summary>
        public oBDSPatientMeldungDiagnose Diagnose
        {
            get
            {
                return this._Diagnose;
            }
            set
            {
                this._Diagnose = value;
            }
        }

        public oBDSPatientMeldungOP OP
        {
            get
            {
                return this._OP;
            }
            set
            {
                this._OP = value;
            }
        }

        public oBDSPatientMeldungPathologie Pathologie
        {
            get
            {
                return this._Pathologie;
            }
            set
            {
                this._Pathologie = value;
            }
        }

        public oBDSPatientMeldungST ST
        {
            get
            {
                return this._ST;
            }
            set
            {
                this._ST = value;
            }
        }

        public oBDSPatientMeldungSYST SYST
        {
            get
            {
                return this._SYST;
            }
            set
            {
                this._SYST = value;
            }
        }

        public oBDSPatientMeldungTod Tod
        {
            get
            {
                return this._Tod;
            }
            set
            {
                this._Tod = value;
            }
        }

        public oBDSPatientMeldungVerlauf Verlauf
        {
            get
            {
                return this._Verlauf;
            }
            set
            {
                this._Verlauf = value;
            }
        }

        public oBDSPatientMeldungTumorkonferenz Tumorkonferenz
        {
            get
            {
                return this._Tumorkonferenz;
            }
            set
            {
                this._Tumorkonferenz = value;
            }
        }

        /// <summary>
        /// Serialized as a Menge_Zusatzitem wrapper with Zusatzitem children. A null array omits
        /// the wrapper.
        /// </summary>
        [XmlArrayItem("Zusatzitem", IsNullable = false)]
        public Menge_Zusatzitem_TypZusatzitem[] Menge_Zusatzitem
        {
            get
            {
                return this._Menge_Zusatzitem;
            }
            set
            {
                this._Menge_Zusatzitem = value;
            }
        }

        public string Anmerkung
        {
            get
            {
                return this._Anmerkung;
            }
            set
            {
                this._Anmerkung = value;
            }
        }

        /// <summary>
        /// Meldung_ID and Melder_ID are both XML attributes on the report element. They are stored
        /// as given, with no uniqueness or format check here.
        /// </summary>
        [XmlAttribute]
        public string Meldung_ID
        {
            get
            {
                return this._Meldung_ID;
            }
            set
            {
                this._Meldung_ID = value;
            }
        }

        [XmlAttribute]
        public string Melder_ID
        {
            get
            {
                return this._Melder_ID;
            }
            set
            {
                this._Melder_ID = value;
            }
        }
    }

    /// <summary>
    /// Identifies the tumour a report belongs to. It carries a primary-tumour ICD code, a diagnosis
    /// date, a side code, an ICD-O morphology and a Tumor_ID attribute.
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.basisdatensatz.de/oBDS/XML")]
    public class Tumorzuordnung_Typ
    {
        private Tumor_ICD_Typ _Primaertumor_ICD;

        private Datum_Datumsgenauigkeit _Diagnosedatum;
        /// <summary>
        /// Free string with no restriction to a code list in this class.
        /// </summary>
        private string _Seitenlokalisation;
        private Morphologie_ICD_O_Typ _Morphologie_ICD_O;
        private string _Tumor_ID;

        public Tumor_ICD_Typ Primaertumor_ICD
        {
            get
            {
                return this._Primaertumor_ICD;
            }
            set
            {
                this._Primaertumor_ICD = value;
            }
        }

        public Datum_Datumsgenauigkeit Diagnosedatum
        {
            get
            {
                return this._Diagnosedatum;
            }
            set
            {
                this._Diagnosedatum = value;
            }
        }

        public string Seitenlokalisation
        {
            get
            {
                return this._Seitenlokalisation;
            }
            set
            {
                this._Seitenlokalisation = value;
            }
        }

        public Morphologie_ICD_O_Typ Morphologie_ICD_O
        {
            get
            {
                return this._Morphologie_ICD_O;
            }
            set
            {
                this._Morphologie_ICD_O = value;
            }
        }

        [XmlAttribute]
        public string Tumor_ID
        {
            get
            {
                return this._Tumor_ID;
            }
            set
            {
                this._Tumor_ID = value;
            }
        }
    }

    /// <summary>
    /// Named schema type, not an anonymous one, so other types can reuse it. It is a code string
    /// plus a version value of type ICD_Version_Typ.
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.basisdatensatz.de/oBDS/XML")]
    public class Tumor_ICD_Typ
    {
        private string _Code;

        private ICD_Version_Typ _Version;

        public string Code
        {
            get
            {
                return this._Code;
            }
            set
            {
                this._Code = value;
            }
        }

        public ICD_Version_Typ Version
        {
            get
            {
                return this._Version;
            }
            set
            {
                this._Version = value;
            }
        }
    }

    /// <summary>
    /// Same shape as Tumor_ICD_Typ, but its version has its own type, Morphologie_ICD_O_TypVersion.
    /// Morphology and ICD codes therefore cannot share version values by accident.
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.basisdatensatz.de/oBDS/XML")]
    public class Morphologie_ICD_O_Typ
    {
        private string _Code;

        private Morphologie_ICD_O_TypVersion _Version;

        public string Code
        {
            get
            {
                return this._Code;
            }
            set
            {
                this._Code = value;
            }
        }

        public Morphologie_ICD_O_TypVersion Version
        {
            get
            {
                return this._Version;
            }
            set
            {
                this._Version = value;
            }
        }
    }

    /// <summary>
    /// Topography counterpart to Morphologie_ICD_O_Typ, again with its own version type. The
    /// diagnosis section uses it for the primary tumour location.
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.basisdatensatz.de/oBDS/XML")]
    public class Topographie_ICD_O_Typ
    {
        private string _Code;

        private Topographie_ICD_O_TypVersion _Version;

        public string Code
        {
            get
            {
                return this._Code;
            }
            set
            {
                this._Code = value;
            }
        }

        public Topographie_ICD_O_TypVersion Version
        {
            get
            {
                return this._Version;
            }
            set
            {
                this._Version = value;
            }
        }
    }

    /// <summary>
    /// Diagnosis section of a report. It combines the tumour text and topography, how the diagnosis
    /// was confirmed, earlier tumours, histology, metastases, two TNM stagings, further
    /// classifications, genetic variants, and several optional module objects.
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.basisdatensatz.de/oBDS/XML")]
    public class oBDSPatientMeldungDiagnose
    {
        private string _Primaertumor_Diagnosetext;

        /// <summary>
        /// Coded location. The free-text location below is a separate field, and the two are not
        /// kept in sync.
        /// </summary>
        private Topographie_ICD_O_Typ _Primaertumor_Topographie_ICD_O;

        private string _Primaertumor_Topographie_Freitext;

        private Diagnose_TypDiagnosesicherung _Diagnosesicherung;

        /// <summary>
        /// Like the other Menge_ arrays in this class, this becomes a wrapper element named after
        /// the property, with one child per entry (here Fruehere_Tumorerkrankung). A null array
        /// omits the wrapper.
        /// </summary>
        private Diagnose_TypFruehere_Tumorerkrankung[] _Menge_Fruehere_Tumorerkrankung;

        private Histologie_Typ _Histologie;

        private Menge_FM_TypFernmetastase[] _Menge_FM;

        /// <summary>
        /// cTNM and pTNM share TNM_Typ but are separate objects. Assigning the same instance to
        /// both would write identical content twice.
        /// </summary>
        private TNM_Typ _cTNM;

        private TNM_Typ _pTNM;

        private Menge_Weitere_Klassifikation_TypWeitere_Klassifikation[] _Menge_Weitere_Klassifikation;

        private Menge_Genetik_TypGenetische_Variante[] _Menge_Genetik;

        private string _Allgemeiner_Leistungszustand;

        /// <summary>
        /// Each Modul_ property is optional and independent. Any combination may be set, and each
        /// non-null one becomes its own element.
        /// </summary>
        private Modul_Allgemein_Typ _Modul_Allgemein;

        private Modul_Mamma_Typ _Modul_Mamma;

        private Modul_Darm_Typ _Modul_Darm;

        private Modul_Prostata_Typ _Modul_Prostata;

        private Modul_Malignes_Melanom_Typ _Modul_Malignes_Melanom;

        private Modul_DKKR_Typ _Modul_DKKR;

        private Modul_DKKR_Tumor_Typ _Modul_DKKR_Tumor;

        public string Primaertumor_Diagnosetext
        {
            get
            {
                return this._Primaertumor_Diagnosetext;
            }
            set
            {
                this._Primaertumor_Diagnosetext = value;
            }
        }

        public Topographie_ICD_O_Typ Primaertumor_Topographie_ICD_O
        {
            get
            {
                return this._Primaertumor_Topographie_ICD_O;
            }
            set
            {
                this._Primaertumor_Topographie_ICD_O = value;
            }
        }

        public string Primaertumor_Topographie_Freitext
        {
            get
            {
                return this._Primaertumor_Topographie_Freitext;
            }
            set
            {
                this._Primaertumor_Topographie_Freitext = value;
            }
        }

        public Diagnose_TypDiagnosesicherung Diagnosesicherung
        {
            get
            {
                return this._Diagnosesicherung;
            }
            set
            {
                this._Diagnosesicherung = value;
            }
        }

        [XmlArrayItem("Fruehere_Tumorerkrankung", IsNullable = false)]
        public Diagnose_TypFruehere_Tumorerkrankung[] Menge_Fruehere_Tumorerkrankung
        {
            get
            {
                return this._Menge_Fruehere_Tumorerkrankung;
            }
            set
            {
                this._Menge_Fruehere_Tumorerkrankung = value;
            }
        }

        public Histologie_Typ Histologie
        {
            get
            {
                return this._Histologie;
            }
            set
            {
                this._Histologie = value;
            }
        }

        /// <summary>
        /// Fernmetastase items sit inside a Menge_FM wrapper. The element name comes from the
        /// XmlArrayItem attribute, not from the item type name.
        /// </summary>
        [XmlArrayItem("Fernmetastase", IsNullable = false)]
        public Menge_FM_TypFernmetastase[] Menge_FM
        {
            get
            {
                return this._Menge_FM;
            }
            set
            {
                this._Menge_FM = value;
            }
        }

        public TNM_Typ cTNM
        {
            get
            {
                return this._cTNM;
            }
            set
            {
                this._cTNM = value;
            }
        }

        public TNM_Typ pTNM
        {
            get
            {
                return this._pTNM;
            }
            set
            {
                this._pTNM = value;
            }
        }

        [XmlArrayItem("Weitere_Klassifikation", IsNullable = false)]
        public Menge_Weitere_Klassifikation_TypWeitere_Klassifikation[] Menge_Weitere_Klassifikation
        {
            get
            {
                return this._Menge_Weitere_Klassifikation;
            }
            set
            {
                this._Menge_Weitere_Klassifikation = value;
            }
        }

        [XmlArrayItem("Genetische_Variante", IsNullable = false)]
        public Menge_Genetik_TypGenetische_Variante[] Menge_Genetik
        {
            get
            {
                return this._Menge_Genetik;
            }
            set
            {
                this._Menge_Genetik = value;
            }
        }

        public string Allgemeiner_Leistungszustand
        {
            get
            {
                return this._Allgemeiner_Leistungszustand;
            }
            set
            {
                this._Allgemeiner_Leistungszustand = value;
            }
        }

        public Modul_Allgemein_Typ Modul_Allgemein
        {
            get
            {
                return this._Modul_Allgemein;
            }
            set
            {
                this._Modul_Allgemein = value;
            }
        }

        public Modul_Mamma_Typ Modul_Mamma
        {
            get
            {
                return this._Modul_Mamma;
            }
            set
            {
                this._Modul_Mamma = value;
            }
        }

        public Modul_Darm_Typ Modul_Darm
        {
            get
            {
                return this._Modul_Darm;
            }
            set
            {
                this._Modul_Darm = value;
            }
        }

        public Modul_Prostata_Typ Modul_Prostata
        {
            get
            {
                return this._Modul_Prostata;
            }
            set
            {
                this._Modul_Prostata = value;
            }
        }

        public Modul_Malignes_Melanom_Typ Modul_Malignes_Melanom
        {
            get
            {
                return this._Modul_Malignes_Melanom;
            }
            set
            {
                this._Modul_Malignes_Melanom = value;
            }
        }

        /// <summary>
        /// Marked Obsolete, so code that reads or assigns this property gets a compiler warning.
        /// Modul_DKKR_Tumor below is the other DKKR module property in this class.
        /// </summary>
        [Obsolete]
        public Modul_DKKR_Typ Modul_DKKR
        {
            get
            {
                return this._Modul_DKKR;
            }
            set
            {
                this._Modul_DKKR = value;
            }
        }

        public Modul_DKKR_Tumor_Typ Modul_DKKR_Tumor
        {
            get
            {
                return this._Modul_DKKR_Tumor;
            }
            set
            {
                this._Modul_DKKR_Tumor = value;
            }
        }
    }

    /// <summary>
    /// Module object behind the Obsolete Modul_DKKR property. Two of its members are optional
    /// values with Specified flags; the study-participation member is a two-way choice.
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.basisdatensatz.de/oBDS/XML")]
    public class Modul_DKKR_Typ
    {
        private Modul_DKKR_TypMeldung_EW_DKKR _Meldung_EW_DKKR;

        /// <summary>
        /// Must be true for Meldung_EW_DKKR to be written. A value assigned without this flag is
        /// dropped on serialization.
        /// </summary>
        private bool _Meldung_EW_DKKRSpecified;

        private Modul_DKKR_TypMeldung_Austausch _Meldung_Austausch;

        /// <summary>
        /// Plays the same role for Meldung_Austausch as the flag above does for Meldung_EW_DKKR.
        /// The two flags are independent.
        /// </summary>
        private bool _Meldung_AustauschSpecified;

        private Modul_DKKR_TypGPOH_Therapiestudienpatient _GPOH_Therapiestudienpatient;

        /// <summary>
        /// Written as a Menge_Syndrome wrapper with Syndrom_oder_sonstiges string children.
        /// </summary>
        private string[] _Menge_Syndrome;

        public Modul_DKKR_TypMeldung_EW_DKKR Meldung_EW_DKKR
        {
            get
            {
                return this._Meldung_EW_DKKR;
            }
            set
            {
                this._Meldung_EW_DKKR = value;
            }
        }

        [XmlIgnore]
        public bool Meldung_EW_DKKRSpecified
        {
            get
            {
                return this._Meldung_EW_DKKRSpecified;
            }
            set
            {
                this._Meldung_EW_DKKRSpecified = value;
            }
        }

        public Modul_DKKR_TypMeldung_Austausch Meldung_Austausch
        {
            get
            {
                return this._Meldung_Austausch;
            }
            set
            {
                this._Meldung_Austausch = value;
            }
        }

        [XmlIgnore]
        public bool Meldung_AustauschSpecified
        {
            get
            {
                return this._Meldung_AustauschSpecified;
            }
            set
            {
                this._Meldung_AustauschSpecified = value;
            }
        }

        public Modul_DKKR_TypGPOH_Therapiestudienpatient GPOH_Therapiestudienpatient
        {
            get
            {
                return this._GPOH_Therapiestudienpatient;
            }
            set
            {
                this._GPOH_Therapiestudienpatient = value;
            }
        }

        [XmlArrayItem("Syndrom_oder_sonstiges", IsNullable = false)]
        public string[] Menge_Syndrome
        {
            get
            {
                return this._Menge_Syndrome;
            }
            set
            {
                this._Menge_Syndrome = value;
            }
        }
    }

    /// <summary>
    /// Holds exactly one of two alternatives in the untyped Item property: a list of studies, or an
    /// unknown/no marker.
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.basisdatensatz.de/oBDS/XML")]
    public class Modul_DKKR_TypGPOH_Therapiestudienpatient
    {
        private object _Item;

        /// <summary>
        /// XmlSerializer picks the element name from the runtime type of Item. A
        /// Menge_GPOH_Therapiestudien object becomes &lt;Menge_GPOH_Therapiestudien&gt;, an
        /// Unbekannt_nein object becomes &lt;unbekannt_nein&gt;, and null writes nothing. On
        /// reading, the element name decides which type is created. A value of any other type
        /// cannot be serialized.
        /// </summary>
        [XmlElement("Menge_GPOH_Therapiestudien", typeof(Modul_DKKR_TypGPOH_TherapiestudienpatientMenge_GPOH_Therapiestudien))]
        [XmlElement("unbekannt_nein", typeof(Modul_DKKR_TypGPOH_TherapiestudienpatientUnbekannt_nein))]
        public object Item
        {
            get
            {
                return this._Item;
            }
            set
            {
                this._Item = value;
            }
        }
    }

    /// <summary>
    /// Study list used as one branch of the Item choice above.
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.basisdatensatz.de/oBDS/XML")]
    public class Modul_DKKR_TypGPOH_TherapiestudienpatientMenge_GPOH_Therapiestudien
    {
        private Modul_DKKR_TypGPOH_TherapiestudienpatientMenge_GPOH_TherapiestudienTherapiestudie[] _Therapiestudie;

        /// <summary>
        /// XmlElement on an array flattens it. Each entry is written as a Therapiestudie element
        /// directly inside this object, with no extra wrapper, unlike the XmlArrayItem arrays
        /// elsewhere.
        /// </summary>
        [XmlElement("Therapiestudie")]
        public Modul_DKKR_TypGPOH_TherapiestudienpatientMenge_GPOH_TherapiestudienTherapiestudie[] Therapiestudie
        {
            get
            {
                return this._Therapiestudie;
            }
            set
            {
                this._Therapiestudie = value;
            }
        }
    }

    /// <summary>
    /// One study entry, made of a name and a number string. Neither is required or validated here.
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.basisdatensatz.de/oBDS/XML")]
    public class Modul_DKKR_TypGPOH_TherapiestudienpatientMenge_GPOH_TherapiestudienTherapiestudie
    {
        private string _GPOH_Therapiestudienname;
        private string _GPOH_Therapiestudiennummer;

        public string GPOH_Therapiestudienname
        {
            get
            {
                return this._GPOH_Therapiestudienname;
            }
            set
            {
                this._GPOH_Therapiestudienname = value;
            }
        }

        public string GPOH_Therapiestudiennummer
        {
            get
            {
                return this._GPOH_Therapiestudiennummer;
            }
            set
            {
                this._GPOH_Therapiestudiennummer = value;
            }
        }
    }

    /// <summary>
    /// Tumour-level DKKR module: a JNU_Typ value for residence at first diagnosis plus a
    /// study-participation choice. Its helper types are nested inside it, so outside code refers to
    /// them as Modul_DKKR_Tumor_Typ.Modul_DKKR_Tumor_TypDKKR_Teilnahme_Therapiestudien and so on.
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.basisdatensatz.de/oBDS/XML")]
    public class Modul_DKKR_Tumor_Typ
    {
        private JNU_Typ _DKKR_Hauptwohnsitz_bei_Erstdiagnose_in_Deutschland;

        /// <summary>
        /// Either a list of study participations or an NU_Typ marker, decided by the type of the
        /// nested Item.
        /// </summary>
        private Modul_DKKR_Tumor_TypDKKR_Teilnahme_Therapiestudien _DKKR_Teilnahme_Therapiestudien;

        public JNU_Typ DKKR_Hauptwohnsitz_bei_Erstdiagnose_in_Deutschland
        {
            get
            {
                return this._DKKR_Hauptwohnsitz_bei_Erstdiagnose_in_Deutschland;
            }
            set
            {
                this._DKKR_Hauptwohnsitz_bei_Erstdiagnose_in_Deutschland = value;
            }
        }

        public Modul_DKKR_Tumor_TypDKKR_Teilnahme_Therapiestudien DKKR_Teilnahme_Therapiestudien
        {
            get
            {
                return this._DKKR_Teilnahme_Therapiestudien;
            }
            set
            {
                this._DKKR_Teilnahme_Therapiestudien = value;
            }
        }

        /// <summary>
        /// Nested choice wrapper that mirrors the GPOH one above, but with different element names
        /// and NU_Typ as the alternative to the list.
        /// </summary>
        [Serializable]
        [DebuggerStepThrough]
        [DesignerCategory("code")]
        [XmlType(AnonymousType = true, Namespace = "http://www.basisdatensatz.de/oBDS/XML")]
        public class Modul_DKKR_Tumor_TypDKKR_Teilnahme_Therapiestudien
        {
            private object _Item;

            /// <summary>
            /// With a DKKR_Menge_Therapiestudien object, Item is written as that element. With an
            /// NU_Typ value, it is written as DKKR_Therapiestudien_Unbekannt_Nein. Reading reverses
            /// the mapping by element name, so callers must check the runtime type of Item before
            /// casting.
            /// </summary>
            [XmlElement("DKKR_Menge_Therapiestudien", typeof(Modul_DKKR_Tumor_TypDKKR_Teilnahme_TherapiestudienDKKR_Menge_Therapiestudien))]
            [XmlElement("DKKR_Therapiestudien_Unbekannt_Nein", typeof(NU_Typ))]
            public object Item
            {
                get
                {
                    return this._Item;
                }
                set
                {
                    this._Item = value;
                }
            }
        }

        /// <summary>
        /// Nested list branch of the choice above.
        /// </summary>
        [Serializable]
        [DebuggerStepThrough]
        [DesignerCategory("code")]
        [XmlType(AnonymousType = true, Namespace = "http://www.basisdatensatz.de/oBDS/XML")]
        public class Modul_DKKR_Tumor_TypDKKR_Teilnahme_TherapiestudienDKKR_Menge_Therapiestudien
        {
            private Modul_DKKR_Tumor_TypDKKR_Teilnahme_TherapiestudienDKKR_Menge_TherapiestudienDKKR_Studienteilnahme[] _DKKR_Studienteilnahme;

            /// <summary>
            /// Flattened repeated DKKR_Studienteilnahme elements with no wrapper. A null or empty
            /// array writes no participation elements, which leaves this list branch without
            /// entries.
            /// </summary>
            [XmlElement("DKKR_Studienteilnahme")]
            public Modul_DKKR_Tumor_TypDKKR_Teilnahme_TherapiestudienDKKR_Menge_TherapiestudienDKKR_Studienteilnahme[] DKKR_Studienteilnahme
            {
                get
                {
                    return this._DKKR_Studienteilnahme;
                }
                set
                {
                    this._DKKR_Studienteilnahme = value;
                }
            }
        }
    }
}
