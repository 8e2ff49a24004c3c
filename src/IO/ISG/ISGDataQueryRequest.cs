/*
 * Models a patient data query sent as a request: seven optional search fields that are written to
 * and read from XML on top of what ISGRequest handles. GenXmlElements writes a child element for
 * each field that holds a value, placed after the base elements. LoadXmlAttributes and
 * LoadXmlElements accept several alias names for each field and pass every unrecognized name on to
 * the base class. The date of birth travels as ddMMyyyy text, and GetInfo condenses the set fields
 * into one line for display.
 */
using ACL.Sys;
using BRARETIA.IO.Log;

using ACLData = ACL.Data;

namespace BRARETIA.IO.ISG;

#region Request

public class ISGDataQueryRequest : ISGRequest
{
    // -------------------------------------------------------------------------
    #region Properties

    public string    Surname      { get; set; }
    /// <summary>
    /// Each string field is optional; null or an empty string means the field is not part of the
    /// query, so it is neither written to XML nor shown by GetInfo.
    /// </summary>
    public string    Givenname    { get; set; }
    public string    PatientId    { get; set; }
    public string    AddPatientId { get; set; }
    public string    CaseNr       { get; set; }
    /// <summary>
    /// DateTime.MinValue, the default when nothing was loaded, marks the date as unset;
    /// GenXmlElements and GetInfo both skip it.
    /// </summary>
    public DateTime  DateOfBirth  { get; set; }
    public string    PlacerNo     { get; set; }

    #endregion
    // -------------------------------------------------------------------------
    #region Public Methods

    public ISGDataQueryRequest(Content content) : base(content) => ClassName = ClassNames.ISGDataQuery;

    #endregion
    // -------------------------------------------------------------------------
    #region Protected Methods

    protected override void GenXmlElements(XmlPosElement xmlRequest, bool verbose)
    {
        // Without an element, or when its owner document is not an XmlPosDocument, the method
        // returns quietly and writes nothing, not even the base elements.
        if (xmlRequest == null)
            return;
        if (xmlRequest.OwnerDocument is not XmlPosDocument doc)
            return;

        // The base elements are written first, so the query fields follow them in the output.
        base.GenXmlElements(xmlRequest, verbose);

        // Only fields with a value get an element, so a query holding just a surname adds a single
        // surname child.
        if (!string.IsNullOrEmpty(Surname))     Content.GenElement(doc, xmlRequest, "surname",      Surname);
        if (!string.IsNullOrEmpty(Givenname))   Content.GenElement(doc, xmlRequest, "givenname",    Givenname);
        if (!string.IsNullOrEmpty(PatientId))   Content.GenElement(doc, xmlRequest, "patientid",    PatientId);
        if (!string.IsNullOrEmpty(AddPatientId))Content.GenElement(doc, xmlRequest, "addpatientid", AddPatientId);
        if (!string.IsNullOrEmpty(CaseNr))      Content.GenElement(doc, xmlRequest, "casenr",       CaseNr);
        // Only the date part is written: 5 March 1990 at 14:30 becomes 05031990, so the time of
        // day does not survive a round trip through XML.
        if (DateOfBirth != DateTime.MinValue)   Content.GenElement(doc, xmlRequest, "dateofbirth",  DateOfBirth.ToString("ddMMyyyy"));
        if (!string.IsNullOrEmpty(PlacerNo))    Content.GenElement(doc, xmlRequest, "placerno",     PlacerNo);
    }

    // -------------------------------------------------------------------------

    protected override void GenXmlAttributes(XmlPosElement xmlRequest, bool verbose)
    {
        // Adds no attributes of its own; only what ISGRequest writes appears.
        base.GenXmlAttributes(xmlRequest, verbose);
    }

    // -------------------------------------------------------------------------

    protected override bool LoadXmlAttributes(string name, string val, ACLData.IValidation validation)
    {
        try
        {
            // Names are matched in lower case, so PatientID and patientid reach the same case; a
            // null name matches no case and goes to the base class.
            switch (name?.ToLower())
            {
                case "patientennachname":
                case "patientnachname":
                case "patientlastname":
                case "patnachname":
                case "patlastname":
                case "nachname":
                case "lastname":
                case "patientsurname":
                case "patsurname":
                case "surname":
                    Surname = val;
                    return true;

                case "patientvorname":
                case "patvorname":
                case "vorname":
                case "patientenvorname":
                case "patientfirstname":
                case "patientgivenname":
                case "patfirstname":
                case "patgivenname":
                case "firstname":
                case "givenname":
                    Givenname = val;
                    return true;

                case "patientenid":
                case "patientid":
                case "patid":
                    PatientId = val;
                    return true;

                case "addpatid":
                case "addpatientenid":
                case "addpatientid":
                    AddPatientId = val;
                    return true;

                case "casenr":
                case "case":
                    CaseNr = val;
                    return true;

                case "dateofbirth":
                case "birthday":
                case "geburtsdatum":
                case "birthdate":
                case "bdate":
                case "gdatum":
                    // An unparsable date ends up in the catch below, so the attribute counts as
                    // unknown instead of failing the whole load.
                    // Read in the ddMMyyyy form that GenXmlElements writes, else in any form the culture reads.
                    DateOfBirth = DateTime.TryParseExact(val, "ddMMyyyy", null, System.Globalization.DateTimeStyles.None, out var dob) ? dob : Content.LoadDateTime(val);
                    return true;

                case "placerno":
                case "opno":
                case "orderplacerno":
                    PlacerNo = val;
                    return true;

                default:
                    // Names not listed here go to ISGRequest, and its result decides whether the
                    // caller treats the attribute as known.
                    return base.LoadXmlAttributes(name, val, validation);
            }
        }
        catch (Exception e)
        {
            // Any exception thrown inside the try, whether from the date parse or from the base
            // class, is logged as critical, and the method returns false, reporting the attribute
            // as not loaded.
            Log.Log.Critical("LoadXmlAttributes", e);
        }
        return false;
    }

    // -------------------------------------------------------------------------

    protected override bool LoadXmlElements(string name, System.Xml.XmlNode element, ACLData.IValidation validation)
    {
        // A missing node is reported as not loaded rather than handed to the base class.
        if (element == null)
            return false;

        // Uses the same alias names as LoadXmlAttributes, but the value is the element's
        // InnerText, so any nested markup contributes only its text.
        switch (name?.ToLower())
        {
            case "patientennachname":
            case "patientnachname":
            case "patientlastname":
            case "patnachname":
            case "patlastname":
            case "nachname":
            case "lastname":
            case "patientsurname":
            case "patsurname":
            case "surname":
                Surname = element.InnerText;
                return true;

            case "patientvorname":
            case "patvorname":
            case "vorname":
            case "patientenvorname":
            case "patientfirstname":
            case "patientgivenname":
            case "patfirstname":
            case "patgivenname":
            case "firstname":
            case "givenname":
                Givenname = element.InnerText;
                return true;

            case "patientenid":
            case "patientid":
            case "patid":
                PatientId = element.InnerText;
                return true;

            case "addpatid":
            case "addpatientenid":
            case "addpatientid":
                AddPatientId = element.InnerText;
                return true;

            case "casenr":
            case "case":
                CaseNr = element.InnerText;
                return true;

            case "dateofbirth":
            case "birthday":
            case "geburtsdatum":
            case "birthdate":
            case "bdate":
            case "gdatum":
                // Unlike the attribute path, no try/catch surrounds this, so an exception from
                // Content.LoadDateTime reaches the caller. Example: 05031990 parses exactly to 5
                // March 1990, while 1990-03-05 fails the exact parse and is handed to
                // Content.LoadDateTime.
                DateOfBirth = DateTime.TryParseExact(element.InnerText, "ddMMyyyy", null, System.Globalization.DateTimeStyles.None, out var dob) ? dob : Content.LoadDateTime(element.InnerText);
                return true;

            case "placerno":
            case "opno":
            case "orderplacerno":
                PlacerNo = element.InnerText;
                return true;
        }
        // Unmatched names, a null name included, fall through to ISGRequest.
        return base.LoadXmlElements(name, element, validation);
    }
    /// <summary>
    /// Gets the information about the query request
    /// </summary>
    /// <returns>
    ///
    /// Example: Surname: One Givenname: Patient 001-COPD PatientId: Patient01-COPD CaseNr: Case01-COPD DateOfBirth: 01.01.1988 00:00:00 PlacerNo: ExternalRef01-COPD-002
    /// </returns>
    public string GetInfo() => string.Join(" ",
        new string?[]
        {
            string.IsNullOrEmpty(Surname)              ? null : $"Surname: {Surname}",
            string.IsNullOrEmpty(Givenname)            ? null : $"Givenname: {Givenname}",
            string.IsNullOrEmpty(PatientId)            ? null : $"PatientId: {PatientId}",
            string.IsNullOrEmpty(CaseNr)               ? null : $"CaseNr: {CaseNr}",
            DateOfBirth == DateTime.MinValue           ? null : $"DateOfBirth: {DateOfBirth:dd.MM.yyyy HH:mm:ss}",
            string.IsNullOrEmpty(PlacerNo)             ? null : $"PlacerNo: {PlacerNo}"
        }.Where(s => !string.IsNullOrEmpty(s)));

    #endregion
}

#endregion
