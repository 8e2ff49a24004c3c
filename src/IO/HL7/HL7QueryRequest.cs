/*
 * Query request for HL7 messages, adding patient criteria (name, birth date, IDs, case number) and
 * message criteria (type filter, date, time, sender) to HL7Request. GenXmlElements writes these as
 * child elements after the base elements. LoadXmlAttributes and LoadXmlElements read them back
 * from attributes or child elements under several alias names each, and pass unknown names to the
 * base class. Date, filter and time criteria are held as HL7MessageDate, HL7MessageFilter and
 * HL7MessageTime objects that parse their own text; they are written back through DateText,
 * FilterText and TimeText.
 */
using ACL;
using BRARETIA.IO.Log;
using System;
using System.Xml;
using ACL.Sys;
using ACL.Data;
using System.Data.Common;


namespace BRARETIA.IO.HL7
{
    public class HL7QueryRequest : HL7Request
    {
        public string PatientName { get; set; }
        public HL7MessageDate BirthDate { get; set; }
        /// <summary>
        /// -1 means not set: GenXmlElements omits the maxresults element unless the value is above
        /// it.
        /// </summary>
        public int MaxResults { get; set; } = -1;
        public string PatientID { get; set; }
        public string AddPatientID { get; set; }
        public string CaseNo { get; set; }
        /// <summary>
        /// The filter, date and time objects stay null until loaded, and a null one is left out of
        /// the generated XML.
        /// </summary>
        public HL7MessageFilter MessageFilter { get; set; }
        public HL7MessageDate MessageDate { get; set; }
        public HL7MessageTime MessageTime { get; set; }
        public string Sender { get; set; }

        public HL7QueryRequest(Content content) : base(content)
        {
            ClassName = ClassNames.HL7Query;
        }

        /// <summary>
        /// Needs the owning document to be an XmlPosDocument. If it is not, or xmlRequest is null,
        /// nothing is written, not even the base elements. Base elements come first, then each
        /// criterion, and string criteria are passed to GenElement as they are, null included.
        /// Filter and time are written as text, so a filter with ADT and ORU on becomes
        /// messagefilter "ADT,ORU".
        /// </summary>
        protected override void GenXmlElements(XmlPosElement xmlRequest, bool verbose)
        {
            if (xmlRequest == null) { return; }

            var doc = xmlRequest.OwnerDocument as XmlPosDocument;
            if (doc == null) { return; }

            base.GenXmlElements(xmlRequest, verbose);

            if (MaxResults > -1)
            { Content.GenElement(doc, xmlRequest, "maxresults", MaxResults.ToString()); }
            Content.GenElement(doc, xmlRequest, "patientname", PatientName);
            if (BirthDate != null)
            { Content.GenElement(doc, xmlRequest, "birthdate", BirthDate.DateText); }
            Content.GenElement(doc, xmlRequest, "patientid", PatientID);
            Content.GenElement(doc, xmlRequest, "addpatientid", AddPatientID);
            Content.GenElement(doc, xmlRequest, "caseno", CaseNo);
            if (MessageFilter != null)
            { Content.GenElement(doc, xmlRequest, "messagefilter", MessageFilter.FilterText); }
            if (MessageDate != null)
            { Content.GenElement(doc, xmlRequest, "messagedate", MessageDate.DateText); }
            if (MessageTime != null)
            { Content.GenElement(doc, xmlRequest, "messagetime", MessageTime.TimeText); }
            Content.GenElement(doc, xmlRequest, "sender", Sender);
        }

        /// <summary>
        /// Maps lower-cased attribute names to criteria, with several aliases leading to the same
        /// property. Date, filter and time values are parsed straight from the attribute string
        /// into a new object, which replaces any earlier one. The element alias "s" for sender has
        /// no attribute counterpart, so an "s" attribute goes to the base class. Any exception is
        /// logged as critical and reported as false.
        /// </summary>
        protected override bool LoadXmlAttributes(string name, string val, IValidation validation)
        {
            try
            {
                switch (name?.ToLower())
                {
                    case "max":
                    case "maxresult":
                    case "maxresults":
                        // The fallback of -1 matches the property's starting value.
                        MaxResults = Content.LoadInt32(val, -1);
                        return true;
                    case "pn":
                    case "pname":
                    case "patname":
                    case "patientname":
                        PatientName = val;
                        return true;
                    case "birthdate":
                    case "bd":
                    case "bdate":
                    case "pdate":
                    case "patdate":
                    case "patientdate":
                        var birthdate = new HL7MessageDate();
                        birthdate.ParseDate(val);
                        BirthDate = birthdate;
                        return true;
                    case "pid":
                    case "patientid":
                    case "pi":
                    case "patid":
                    case "clinicid":
                        PatientID = val;
                        return true;
                    case "addpatid":
                    case "patid2":
                    case "addpat":
                    case "addpatientid":
                        AddPatientID = val;
                        return true;
                    case "aufnr":
                    case "caseno":
                    case "casenr":
                        CaseNo = val;
                        return true;
                    case "messagetype":
                    case "filter":
                    case "messagefilter":
                        // The internal constructor starts with no codes on, and ParseFilter clears
                        // again anyway, so only the codes listed in val end up selected; "ADT;ORU"
                        // selects just those two.
                        var messageType = new HL7MessageFilter();
                        messageType.ParseFilter(val);
                        MessageFilter = messageType;
                        return true;
                    case "md":
                    case "mdate":
                    case "messagedate":
                    case "date":
                        var messageDate = new HL7MessageDate();
                        messageDate.ParseDate(val);
                        MessageDate = messageDate;
                        return true;
                    case "mt":
                    case "mtime":
                    case "messagetime":
                    case "time":
                        var messageTime = new HL7MessageTime();
                        messageTime.ParseTime(val);
                        MessageTime = messageTime;
                        return true;
                    case "sender":
                        Sender = val;
                        return true;

                    default:
                        return base.LoadXmlAttributes(name, val, validation);

                }
            }
            catch (Exception e)
            {
                Log.Log.Critical("LoadXmlAttributes", e);
            }
            return false;
        }

        /// <summary>
        /// Uses the same aliases as LoadXmlAttributes, plus "s" for sender. Simple values use the
        /// element's InnerText. Date, filter and time objects load the element itself through their
        /// own LoadXml, which parses its text children. Unlike the attribute path, exceptions here
        /// are not caught.
        /// </summary>
        protected override bool LoadXmlElements(string name, XmlNode element, IValidation validation)
        {
            if (element == null) { return false; }

            switch (name?.ToLower())
            {
                case "max":
                case "maxresult":
                case "maxresults":
                    // InnerText joins all text below the element, so any markup inside it is
                    // ignored.
                    MaxResults = Content.LoadInt32(element.InnerText, -1);
                    return true;
                case "pn":
                case "pname":
                case "patname":
                case "patientname":
                    PatientName = element.InnerText;
                    return true;
                case "birthdate":
                case "bd":
                case "bdate":
                case "pdate":
                case "patdate":
                case "patientdate":
                    var birthdate = new HL7MessageDate();
                    birthdate.LoadXml(element, validation);
                    BirthDate = birthdate;
                    return true;
                case "pid":
                case "patientid":
                case "pi":
                case "patid":
                case "clinicid":
                    PatientID = element.InnerText;
                    return true;
                case "addpatid":
                case "patid2":
                case "addpat":
                case "addpatientid":
                    AddPatientID = element.InnerText;
                    return true;
                case "aufnr":
                case "caseno":
                case "casenr":
                    CaseNo = element.InnerText;
                    return true;
                case "messagetype":
                case "filter":
                case "messagefilter":
                    var messageType = new HL7MessageFilter();
                    messageType.LoadXml(element, validation);
                    MessageFilter = messageType;
                    return true;
                case "md":
                case "mdate":
                case "messagedate":
                case "date":
                    var messageDate = new HL7MessageDate();
                    messageDate.LoadXml(element, validation);
                    MessageDate = messageDate;
                    return true;
                case "mt":
                case "mtime":
                case "messagetime":
                case "time":
                    var messageTime = new HL7MessageTime();
                    messageTime.LoadXml(element, validation);
                    MessageTime = messageTime;
                    return true;
                case "sender":
                case "s":
                    Sender = element.InnerText;
                    return true;

                default:
                    return base.LoadXmlElements(name, element, validation);
            }
        }
    }
}
