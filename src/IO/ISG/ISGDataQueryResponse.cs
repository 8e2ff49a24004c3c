/*
 * Holds the result of a patient data query: an ordered list of ISGPatient objects on top of what
 * ISGResponse carries. Patients enter the list through AppendPatient, which also links each one
 * back to this response. GenXmlElements writes them after the base elements, and LoadXmlElements
 * rebuilds them from a list wrapper element or from bare patient elements.
 */
using ACL.Sys;
using BRARETIA.IO.Log;

using ACLData = ACL.Data;

namespace BRARETIA.IO.ISG;

#region Response

public class ISGDataQueryResponse : ISGResponse
{
    // -------------------------------------------------------------------------
    #region Properties

    public bool           HasPatients    => PatientList?.Any() == true;
    /// <summary>
    /// Gets the first patient.
    /// </summary>
    public ISGPatient     FirstPatient   => PatientList?.FirstOrDefault();
    /// <summary>
    /// Gets the last patient
    /// </summary>
    public ISGPatient     LastPatient    => PatientList?.LastOrDefault();
    /// <summary>
    /// The list is created with the object and has no setter, so it is never null; FirstPatient and
    /// LastPatient return null when it is empty.
    /// </summary>
    public List<ISGPatient>
                          PatientList    { get; } = new();

    #endregion
    // -------------------------------------------------------------------------
    #region Public Methods

    public ISGDataQueryResponse(Content content) : base(content) => ClassName = ClassNames.ISGDataQuery;

    // -------------------------------------------------------------------------
    public void AppendPatient(ISGPatient patient)
    {
        // Null is ignored, and a patient already in the list by Contains is neither added again
        // nor relinked.
        if (patient == null)
            return;

        if (!PatientList.Contains(patient))
        {
            // The back-reference is set before the patient joins the list.
            patient.Response = this;
            PatientList.Add(patient);
        }
    }

    #endregion
    // -------------------------------------------------------------------------
    #region Protected Methods

    protected override void GenXmlElements(XmlPosElement xmlResponse, bool verbose)
    {
        if (xmlResponse == null)
            return;
        if (xmlResponse.OwnerDocument is not XmlPosDocument doc)
            return;

        base.GenXmlElements(xmlResponse, verbose);

        // Patients are written in list order; one whose GenXml returns null is left out.
        foreach (var p in PatientList)
        {
            var o = p.GenXml(doc);
            if (o != null)
                xmlResponse.AppendChild(o);
        }
    }

    // -------------------------------------------------------------------------

    protected override void GenXmlAttributes(XmlPosElement xmlResponse, bool verbose)
    {
        base.GenXmlAttributes(xmlResponse, verbose);
    }

    // -------------------------------------------------------------------------

    protected override bool LoadXmlElements(string name, System.Xml.XmlNode element, ACLData.IValidation validation)
    {
        if (element == null)
            return false;

        switch (name?.ToLower())
        {
            case "patientlist":
            case "patientenlist":
            case "patlist":
            case "plist":
            case "patients":
            case "patienten":
                // A list element replaces everything loaded so far. Each child runs through this
                // same method, so patient children are appended and other names go on to
                // ISGResponse.
                PatientList.Clear();
                foreach (System.Xml.XmlNode node in element.ChildNodes)
                {
                    if (LoadXmlElements(node.Name, node, validation) != true)
                    {
                        string s = $"{".loadxml() unknown subelement"} '{node.Name}' in '{element.Name}'";
                        Log.Log.Warning(s);
                        if (Content.UnknownElementIsLoadError && validation != null)
                            validation.Fail(this, GetType().FullName + s);
                    }
                }
                return true;

            case "patient":
            case "p":
            case "pat":
                // A bare patient element outside a list wrapper is appended without clearing, so
                // several such elements accumulate.
                var patient = new ISGPatient(this);
                patient.LoadXml(element, validation);
                AppendPatient(patient);
                return true;
        }
        return base.LoadXmlElements(name, element, validation);
    }

    #endregion
}

#endregion
