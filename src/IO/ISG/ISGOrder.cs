/*
 * Represents one order inside a visit: a set of string and date fields plus an ordered list of
 * ISGProcedure objects. Content, Patient, Request and Response are all reached through Visit and
 * its patient, so they are null while Visit is null. GenXml builds an order element whose children
 * are the set fields followed by each procedure's XML. LoadXml reads attributes and then child
 * elements, matching each name against aliases that include HL7-style segment-field names such as
 * orc-1 and obr-13. Unrecognized names are logged and, when Content asks for it, reported to the
 * validation.
 */
using ACL.Sys;
using BRARETIA.IO.Log;

using System.Xml;

using ACLData = ACL.Data;

namespace BRARETIA.IO.ISG;

public class ISGOrder
{
    // -------------------------------------------------------------------------
    #region Properties

    public string       Control                  { get; set; }
    public string       PlacerNo                 { get; set; }
    public string       FillerNo                 { get; set; }
    public string       Provider                 { get; set; }
    public string       CallBackPhoneNumber      { get; set; }
    /// <summary>
    /// DateTime.MinValue marks an unset date, and GenXmlElements skips it.
    /// </summary>
    public DateTime     EffectiveDate            { get; set; } = DateTime.MinValue;
    public string       EnteringOrganization     { get; set; }
    public string       Status                   { get; set; }
    public DateTime     CreationDate             { get; set; } = DateTime.MinValue;
    public string       Comment                  { get; set; }
    public string       KlinischeAngaben         { get; set; }
    public string       KlinischeFragestellung   { get; set; }
    /// <summary>
    /// True when every string field is empty and EffectiveDate is unset. CreationDate and the
    /// procedure list are not checked, so an order holding only procedures still counts as empty.
    /// </summary>
    public bool         IsEmpty                  => string.IsNullOrEmpty(Control) && string.IsNullOrEmpty(PlacerNo) && string.IsNullOrEmpty(FillerNo) && 
                                                    string.IsNullOrEmpty(Provider) && string.IsNullOrEmpty(CallBackPhoneNumber) && EffectiveDate == DateTime.MinValue &&
                                                    string.IsNullOrEmpty(EnteringOrganization) && string.IsNullOrEmpty(Status) && string.IsNullOrEmpty(Comment) &&
                                                    string.IsNullOrEmpty(KlinischeAngaben) && string.IsNullOrEmpty(KlinischeFragestellung);
    public Content      Content                  => Patient?.Content;
    public ISGPatient   Patient                  => Visit?.Patient;
    /// <summary>
    /// Set by the constructor or through the internal setter; every navigation property above
    /// depends on it.
    /// </summary>
    public ISGVisit     Visit                    { get; internal set; }
    public object       Parent                   => Visit;
    public Request      Request                  => Patient?.Request;
    public Response     Response                 => Patient?.Response;
    public bool         HasProcedures            => ProcedureList?.Any() == true;
    public ISGProcedure FirstProcedure           => ProcedureList?.FirstOrDefault();
    public ISGProcedure LastProcedure            => ProcedureList?.LastOrDefault();
    /// <summary>
    /// The field is readonly, so the list object itself is never replaced; loading clears and
    /// refills it in place.
    /// </summary>
    public readonly List<ISGProcedure>
                        ProcedureList            = new();

    #endregion
    // -------------------------------------------------------------------------
    #region Public Methods

    public ISGOrder(ISGVisit visit)                      => Visit = visit;

    public void          AppendProcedure(ISGProcedure procedure)
    {
        // Null is ignored, and a procedure already present by Contains is neither added twice nor
        // relinked.
        if (procedure == null)
            return;

        if (!ProcedureList.Contains(procedure))
        {
            // The back-reference is set before the procedure joins the list.
            procedure.Order = this;
            ProcedureList.Add(procedure);
        }
    }

    // -------------------------------------------------------------------------

    public System.Xml.XmlNode GenXml(XmlPosDocument xmlDoc)
    {
        // The element is always named order, whatever alias it was loaded from.
        var s = "order";
       // The cast requires xmlDoc.CreateElement to return an XmlPosElement; any other element type
       // throws InvalidCastException here.
       var n = (XmlPosElement)xmlDoc.CreateElement(s);
        // GenXmlAttributes writes nothing, so all data ends up as child elements.
        GenXmlAttributes(n);
        GenXmlElements(n);
        return n;
    }

    // -------------------------------------------------------------------------

    private void GenXmlAttributes(XmlPosElement xmlOrder)
    {
    }

    // -------------------------------------------------------------------------

    private void GenXmlElements(XmlPosElement xmlOrder)
    {
        // Returns without writing when there is no element or its owner is not an XmlPosDocument.
        if (xmlOrder == null)
            return;
        if (xmlOrder.OwnerDocument is not XmlPosDocument doc)
            return;

        // Each field is written under one fixed lower-case name, and each of these names is among
        // the aliases LoadXmlElements accepts, so every field element is recognized when loaded
        // again.
        if (!string.IsNullOrEmpty(Control))               Content.GenElement(doc, xmlOrder, "control",                  Control);
        if (!string.IsNullOrEmpty(PlacerNo))              Content.GenElement(doc, xmlOrder, "placerno",                 PlacerNo);
        if (!string.IsNullOrEmpty(FillerNo))              Content.GenElement(doc, xmlOrder, "fillerno",                 FillerNo);
        if (!string.IsNullOrEmpty(Provider))              Content.GenElement(doc, xmlOrder, "provider",                 Provider);
        if (!string.IsNullOrEmpty(CallBackPhoneNumber))   Content.GenElement(doc, xmlOrder, "callbackphonenumber",      CallBackPhoneNumber);
        // Dates use dd.MM.yyyy HH:mm:ss, so 5 March 2024 at 14:30 is written as 05.03.2024
        // 14:30:00; reading it back goes through Content.LoadDateTime.
        if (EffectiveDate != DateTime.MinValue)           Content.GenElement(doc, xmlOrder, "effectivedate",            EffectiveDate.ToString("dd.MM.yyyy HH:mm:ss"));
        if (!string.IsNullOrEmpty(EnteringOrganization))  Content.GenElement(doc, xmlOrder, "enteringorganization",     EnteringOrganization);
        if (!string.IsNullOrEmpty(Status))                Content.GenElement(doc, xmlOrder, "status",                   Status);
        if (CreationDate != DateTime.MinValue)            Content.GenElement(doc, xmlOrder, "creationdate",             CreationDate.ToString("dd.MM.yyyy HH:mm:ss"));
        if (!string.IsNullOrEmpty(Comment))               Content.GenElement(doc, xmlOrder, "comment",                  Comment);
        if (!string.IsNullOrEmpty(KlinischeAngaben))      Content.GenElement(doc, xmlOrder, "klinischeangaben",         KlinischeAngaben);
        if (!string.IsNullOrEmpty(KlinischeFragestellung))Content.GenElement(doc, xmlOrder, "klinischefragestellung",    KlinischeFragestellung);

        // Procedures follow the fields as direct children of the order, without a list wrapper and
        // in list order; null results are skipped.
        foreach (var p in ProcedureList)
        {
            var o = p.GenXml(doc);
            if (o != null)
                xmlOrder.AppendChild(o);
        }

    }

    // -------------------------------------------------------------------------

    public void LoadXml(XmlNode node, ACLData.IValidation validation)
    {
        // A null node loads nothing and reports nothing.
        if (node == null)
            return;

        // Attributes are read before child elements, so a field given both ways ends up with the
        // element's value.
        foreach (XmlAttribute attr in node.Attributes)
        {
            if (!LoadXmlAttributes(attr.Name, attr.Value, validation))
            {
                string s = ".loadxml() unknown attribute '" + attr.Name + "'";
                Log.Log.Warning(s);
                // An unknown attribute is only logged unless Content.UnknownAttributeIsLoadError
                // is set and a validation was passed; then the validation fails with the type's
                // full name prefixed to the message.
                if (Content.UnknownAttributeIsLoadError && validation != null)
                    validation.Fail(this, GetType().FullName + s);
            }
        }
        foreach (XmlNode child in node.ChildNodes)
        {
            if (!LoadXmlElements(child.Name, child, validation))
            {
                string s = ".loadxml() unknown element '" + child.Name + "'";
                Log.Log.Warning(s);
                // Elements follow the same rule, driven by Content.UnknownElementIsLoadError.
                if (Content.UnknownElementIsLoadError && validation != null)
                    validation.Fail(this, GetType().FullName + s);
            }
        }
    }

    #endregion
    // -------------------------------------------------------------------------
    #region Protected Methods

    private bool LoadXmlAttributes(string name, string val, ACLData.IValidation validation)
    {
        try
        {
            // Lower-case matching makes ORC-1 and orc-1 equivalent; a null name matches no case
            // and returns false.
            switch (name?.ToLower())
            {
                case "ordercontrol":
                case "control":
                case "orc-1":
                    Control = val;
                    return true;

                // This switch also accepts orc-2, orc-12, orc-15 and orc-17, which the element
                // switch below does not.
                case "orc-2":
                case "placerordernumber":
                case "orderplacerno":
                case "placerno":
                case "opno":
                    PlacerNo = val;
                    return true;

                case "orc-3":
                case "fillerordernumber":
                case "fillerno":
                case "fillerplacerno":
                    FillerNo = val;
                    return true;

                case "provider":
                case "orderingprovider":
                case "orc-12":
                    Provider = val;
                    return true;

                case "phoneno":
                case "callbackphone":
                case "callback":
                case "orc-14":
                case "obr-17":
                case "callbackphonenumber":
                case "callbackphoneno":
                case "phonenumber":
                case "cpn":
                    CallBackPhoneNumber = val;
                    return true;

                case "klinischeangaben":
                case "obr-13":
                case "clinicalinformation":
                case "rci":
                case "relevantclinicalinformation":
                case "relevantclinicalinfo":
                    KlinischeAngaben = val;
                    return true;

                case "diag":
                case "obr-18":
                case "klinischefragestellung":
                case "diagnosis":
                    KlinischeFragestellung = val;
                    return true;

                case "effectivedatetime":
                case "effectivedate":
                case "orc-15":
                case "ordereffectivedatetime":
                case "effective":
                case "ordereffectivedate":
                    // If Content.LoadDateTime throws, the catch below turns that into false, so
                    // the attribute is logged as unknown and EffectiveDate keeps its previous
                    // value.
                    EffectiveDate = Content.LoadDateTime(val);
                    return true;

                case "organization":
                case "eorganization":
                case "entering":
                case "orc-17":
                case "enteringorganization":
                    EnteringOrganization = val;
                    return true;

                case "orc-5":
                case "status":
                    Status = val;
                    return true;

                case "creationdate":
                case "ordercreationdate":
                case "creation":
                case "creationdatetime":
                case "ordercreationdatetime":
                    CreationDate = Content.LoadDateTime(val);
                    return true;

                case "comment":
                case "comments":
                    Comment = val;
                    return true;
            }
        }
        catch (Exception e)
        {
            // Exceptions are logged as critical and reported through the false return as an
            // unloaded attribute.
            Log.Log.Critical("LoadXmlAttributes", e);
        }
        return false;
    }

    // -------------------------------------------------------------------------

    private bool LoadXmlElements(string name, XmlNode element, ACLData.IValidation validation)
    {
        // A missing node counts as not loaded.
        if (element == null)
            return false;

        // Unlike the attribute switch there is no try/catch here, so an exception from
        // Content.LoadDateTime while reading a date reaches LoadXml's caller.
        switch (name?.ToLower())
        {
            case "ordercontrol":
            case "control":
            case "orc-1":
                Control = element.InnerText;
                return true;

            case "placerordernumber":
            case "orderplacerno":
            case "placerno":
            case "opno":
                PlacerNo = element.InnerText;
                return true;

            case "orc-3":
            case "fillerordernumber":
            case "fillerno":
            case "fillerplacerno":
                FillerNo = element.InnerText;
                return true;

            case "provider":
            case "orderingprovider":
                Provider = element.InnerText;
                return true;

            case "phoneno":
            case "callbackphone":
            case "callback":
            case "callbackphonenumber":
            case "callbackphoneno":
            case "phonenumber":
            case "cpn":
            case "orc-14":
            case "obr-17":
                CallBackPhoneNumber = element.InnerText;
                return true;

            case "klinischeangaben":
            case "clinicalinformation":
            case "rci":
            case "obr-13":
            case "relevantclinicalinformation":
            case "relevantclinicalinfo":
                KlinischeAngaben = element.InnerText;
                return true;

            case "diag":
            case "obr-18":
            case "klinischefragestellung":
            case "diagnosis":
                KlinischeFragestellung = element.InnerText;
                return true;

            case "effectivedatetime":
            case "effectivedate":
            case "ordereffectivedatetime":
            case "effective":
            case "ordereffectivedate":
                EffectiveDate = Content.LoadDateTime(element.InnerText);
                return true;

            case "organization":
            case "eorganization":
            case "entering":
            case "enteringorganization":
                EnteringOrganization = element.InnerText;
                return true;

            case "orc-5":
            case "status":
                Status = element.InnerText;
                return true;

            case "creationdate":
            case "ordercreationdate":
            case "creation":
            case "creationdatetime":
            case "ordercreationdatetime":
                CreationDate = Content.LoadDateTime(element.InnerText);
                return true;

            case "comment":
            case "comments":
                Comment = element.InnerText;
                return true;

            // Inside an order, plist and p mean procedures, whereas the response reads the same
            // names as patients; the enclosing element decides.
            case "plist":
            case "procedurelist":
            case "procedures":
                // The list element replaces all procedures loaded so far. Its children run through
                // this same switch, so besides procedure or p, an order field such as status
                // placed inside the list is accepted and sets the order's own property.
                ProcedureList.Clear();
                foreach (XmlNode node in element.ChildNodes)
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

            case "procedure":
            case "p":
                // The procedure is created with this order as owner, then loads its own content,
                // then is appended; a bare procedure element adds to the list without clearing it.
                var procedure = new ISGProcedure(this);
                procedure.LoadXml(element, validation);
                AppendProcedure(procedure);
                return true;

            // XML comment nodes are named #comment; accepting them keeps them from being reported
            // as unknown.
            case "#comment":
                return true;
        }
        // With no base class to defer to, every other name is reported to LoadXml as unknown.
        return false;
    }

    #endregion
}
