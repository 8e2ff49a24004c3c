/*
 * Holds one patient's demographic data and visit list for the ISG layer, and moves it to and from
 * XML. Name and address are kept as raw strings. The XPN and XAD properties parse those strings
 * again on every read, and the component properties read from that parse. The patient hangs under
 * either a Request or a Response, chosen by the constructor, and Content and Parent use whichever
 * one is set. LoadXml fills fields from attributes and then from child elements, creating visits
 * through AppendVisit. GenXml writes the set fields back as child elements, followed by the XML of
 * each visit.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Xml;
using System.Web;
using ACL.Sys;
using ACL.Data;
using BRARETIA.IO.Log;
using BRARETIA.IO.HL7.DataStructures;
using static BRARETIA.IO.ISG.ISGPatient;

namespace BRARETIA.IO.ISG
{
    public class ISGPatient
    {

        /// <summary>
        /// Raw name string. Every PatientName_* property is derived from it, so setting this is the
        /// only way to change them.
        /// </summary>
        public string PatientName { get; set; }
        /// <summary>
        /// Builds a new XPN on each read by handing PatientName to SetFieldValue with a fresh
        /// HL7Message. It returns null when the name is null or empty, and the ?. chains below turn
        /// that into null components. A caller reading several name parts causes one parse per
        /// part.
        /// </summary>
        public XPN PatientName_XPN
        {
            get
            {
                if (string.IsNullOrEmpty(PatientName))
                    return null;

                var xpn = new XPN();
                xpn.SetFieldValue(new HL7.HL7Message(), PatientName);
                return xpn;
            }
        }

        public string PatientName_Surname
        {
            get
            {
                // Surname sits one level deeper, inside the FamilyName component, so a missing
                // FamilyName or Surname also yields null.
                return PatientName_XPN?.FamilyName?.Surname?.StringData;
            }
        }

        public string PatientName_Givenname
        {
            get
            {
                return PatientName_XPN?.GivenName?.StringData;
            }
        }

        public string PatientName_Middlename
        {
            get
            {
                return PatientName_XPN?.MiddleName?.StringData;
            }
        }

        public string PatientName_Prefix
        {
            get
            {
                return PatientName_XPN?.Prefix?.StringData;
            }
        }

        public string PatientName_Suffix
        {
            get
            {
                return PatientName_XPN?.Suffix?.StringData;
            }
        }

        public string PatientId { get; set; }           // 0010,0020


        /// <summary>
        /// Raw address string, parsed the same way as PatientName whenever one of the Adresse_*
        /// properties is read.
        /// </summary>
        public string Adresse { get; set; }
        /// <summary>
        /// Null for a null or empty Adresse, otherwise a fresh XAD parsed from it. The street,
        /// city, zip and country getters each trigger their own parse.
        /// </summary>
        public XAD Adresse_XAD
        {
            get
            {
                if (string.IsNullOrEmpty(Adresse))
                    return null;

                var xad = new XAD();
                xad.SetFieldValue(new HL7.HL7Message(), Adresse);
                return xad;
            }
        }

        public string Adresse_Street
        {
            get
            {
                return Adresse_XAD?.StreetAddress?.StreetOrMailingAddress?.StringData;
            }
        }
        public string Adresse_City
        {
            get
            {
                return Adresse_XAD?.City?.StringData;
            }
        }
        public string Adresse_Zip
        {
            get
            {
                return Adresse_XAD?.ZipOrPostalCode?.StringData;
            }
        }
        public string Adresse_Country
        {
            get
            {
                // Country is read from CodedValue, not from StringData like the other address
                // parts.
                return Adresse_XAD?.Country?.CodedValue;
            }
        }


        /// <summary>
        /// DateTime.MinValue marks an unset date, and GenXmlElements skips the element for that
        /// value. The same holds for DateOfDeath.
        /// </summary>
        public DateTime DateOfBirth { get; set; }       // 0010,0030


        public string NameAtBirth { get; set; }
        public DateTime DateOfDeath { get; set; }


        public string Gender { get; set; }              // 0010,0040



        /// <summary>
        /// Starts as an empty list, and only this class can replace it. LoadXmlElements does so
        /// when it meets a visit list element.
        /// </summary>
        public List<ISGVisit> VisitList { get; private set; } = new List<ISGVisit>();

        /// <summary>
        /// A null or empty list gives false here, and null from FirstVisit and LastVisit.
        /// </summary>
        public bool HasVisits
        {
            get
            {
                var visitlist = VisitList;
                if (visitlist == null)
                    return false;
                return visitlist.Any();
            }
        }
        /// <summary>
        /// First and last follow the insertion order of AppendVisit, which for loaded data is the
        /// order the visits appeared in the XML.
        /// </summary>
        public ISGVisit FirstVisit
        {
            get
            {
                var visitlist = VisitList;
                if (visitlist == null)
                    return null;
                return visitlist.FirstOrDefault();
            }
        }
        public ISGVisit LastVisit
        {
            get
            {
                var visitlist = VisitList;
                if (visitlist == null)
                    return null;
                return visitlist.LastOrDefault();
            }
        }

        // helper, content of the Request or else of the Response
        public Content Content
        {
            // Request wins when both are set. When neither is set the result is null.
            get
            {
                if (this.Request == null)
                    return this.Response?.Content;
                return this.Request?.Content;

            }
        }

        // helper, the Request or else the Response
        public object Parent
        {
            get
            {
                if (this.Request == null)
                    return this.Response;
                return this.Request;

            }
        }


        /// <summary>
        /// Each constructor sets one of these and leaves the other null. The internal setters let
        /// code in this assembly change that later.
        /// </summary>
        public Request Request { get; internal set; }
        public Response Response { get; internal set; }


        public ISGPatient(ISGRequest request)
        {
            Request = request;
        }
        public ISGPatient(ISGResponse response)
        {
            Response = response;
        }



        /// <summary>
        /// Ignores null and any visit the list already contains. Only a visit that is actually
        /// added gets its Patient pointed back at this patient. The list is recreated first if it
        /// was null.
        /// </summary>
        public void AppendVisit(ISGVisit visit)
        {
            if (visit == null)
                return;

            if (VisitList == null)
                VisitList = new List<ISGVisit>();

            if (!VisitList.Contains(visit))
            {
                visit.Patient = this;
                VisitList.Add(visit);
            }

        }


        

        /// <summary>
        /// Creates a 'patient' element, fills it and returns it without attaching it. The caller
        /// appends it where it belongs.
        /// </summary>
        public XmlNode GenXml(XmlPosDocument xmlDoc)
        {
            var name = "patient";
            XmlPosElement xmlPatient = (XmlPosElement)xmlDoc.CreateElement(name);

            GenXmlAttributes(xmlPatient);
            GenXmlElements(xmlPatient);

            return xmlPatient;
        }

        void GenXmlAttributes(XmlPosElement xmlPatient)
        {

        }
        /// <summary>
        /// Writes the fields in a fixed order, skipping null or empty strings and MinValue dates.
        /// Dates use dd.MM.yyyy HH:mm:ss, so a birth date of 7 March 1980 becomes 07.03.1980
        /// 00:00:00.
        /// </summary>
        void GenXmlElements(XmlPosElement xmlPatient)
        {
            if (xmlPatient == null)
                return;

            var xmldoc = (XmlPosDocument)xmlPatient.OwnerDocument;
            if (xmldoc == null)
                return;
            
            if (!string.IsNullOrEmpty(PatientName))
                IO.Content.GenElement(xmldoc, xmlPatient, "patientname", PatientName);
            
            if (!string.IsNullOrEmpty(PatientId))
                IO.Content.GenElement(xmldoc, xmlPatient, "patientid", PatientId);

            if (!string.IsNullOrEmpty(Adresse))
                IO.Content.GenElement(xmldoc, xmlPatient, "adresse", Adresse);
            
            if (DateOfBirth != DateTime.MinValue)
                IO.Content.GenElement(xmldoc, xmlPatient, "dateofbirth", DateOfBirth.ToString("dd.MM.yyyy HH:mm:ss"));
            
            if (!string.IsNullOrEmpty(NameAtBirth))
                IO.Content.GenElement(xmldoc, xmlPatient, "nameatbirth", NameAtBirth);
            
            if (DateOfDeath != DateTime.MinValue)
                IO.Content.GenElement(xmldoc, xmlPatient, "dateofdeath", DateOfDeath.ToString("dd.MM.yyyy HH:mm:ss"));

            if (!string.IsNullOrEmpty(Gender))
                IO.Content.GenElement(xmldoc, xmlPatient, "gender", Gender);
            
            // Visits come after all scalar fields. A visit whose GenXml returns null is left out.
            foreach (var visit in VisitList)
            {
                var xml = visit.GenXml(xmldoc);
                if (xml != null)
                    xmlPatient.AppendChild(xml);
            }
        }


        /// <summary>
        /// Reads attributes first and then child elements, so an element overrides an attribute
        /// with a matching alias. For example, patid="1" together with
        /// &lt;patientid&gt;2&lt;/patientid&gt; leaves PatientId as "2". Unknown names are logged
        /// as warnings. They are reported as validation failures only when the matching IO.Content
        /// flag is on and validation is not null.
        /// </summary>
        public void LoadXml(XmlNode node, IValidation validation)
        {
            if (node == null) return;

            foreach (XmlAttribute atr in node.Attributes)
            {
                if (!LoadXmlAttributes(atr.Name, atr.Value, validation))
                {
                    var text = ".loadxml() unknown attribute '" + atr.Name + "'";
                    Log.Log.Warning(text);
                    if (IO.Content.UnknownAttributeIsLoadError)
                    {
                        if (validation != null)
                            validation.Fail(this, GetType().FullName + text, "");
                    }
                }
            }


            foreach (XmlNode el in node.ChildNodes)
            {
                if (!LoadXmlElements(el.Name, el, validation))
                {
                    var text = ".loadxml() unknown element '" + el.Name + "'";
                    Log.Log.Warning(text);
                    if (IO.Content.UnknownElementIsLoadError)
                    {
                        if (validation != null)
                            validation.Fail(this, GetType().FullName + text, "");
                    }
                }
            }

        }
        /// <summary>
        /// Matches names case-insensitively through ToLower, against the same alias sets as
        /// LoadXmlElements, so the two switches must be changed together. A parse error from
        /// LoadDateTime is caught and logged as critical. The resulting false return makes LoadXml
        /// also report it as an unknown attribute.
        /// </summary>
        bool LoadXmlAttributes(string name, string val, IValidation validation)
        {
            try
            {

                switch (name?.ToLower())
                {
                    case "patientenname":
                    case "patientname":
                    case "patname":
                        PatientName = val;
                        return true;

                    case "patientenid":
                    case "patientid":
                    case "patid":
                        PatientId = val;
                        return true;

                    case "adresse":
                    case "address":
                        Adresse= val;
                        return true;


                    case "dateofbirth":
                    case "birthdate":
                    case "bdate":
                    case "geburtsdatum":
                    case "gdatum":
                    case "birthday":
                        DateOfBirth = IO.Content.LoadDateTime(val);
                        return true;

                    case "nameatbirth":
                    case "birthname":
                        NameAtBirth = val;
                        return true;

                    case "dateofdeath":
                    case "sterbedatum":
                    case "deathdate":
                    case "ddate":
                    case "sdatum":
                        DateOfDeath = IO.Content.LoadDateTime(val);
                        return true;

                    case "gender":
                    case "g":
                    case "geschlecht":
                        Gender = val;
                        return true;

                    default:
                        break;
                }
            }
            catch (Exception err)
            {
                Log.Log.Critical("LoadXmlAttributes", err);
            }

            return false;
        }
        /// <summary>
        /// Returns true for a handled name. Unlike the attribute path there is no try/catch here,
        /// so an exception from LoadDateTime propagates out of LoadXml.
        /// </summary>
        bool LoadXmlElements(string name, XmlNode element, IValidation validation)
        {
            if (element == null)
                return false;


            switch (name?.ToLower())
            {
                case "patientenname":
                case "patientname":
                case "patname":
                    PatientName = element.InnerText;
                    return true;


                case "patientenid":
                case "patientid":
                case "patid":
                    PatientId = element.InnerText;
                    return true;

                case "adresse":
                case "address":
                    Adresse= element.InnerText;
                    return true;

                case "dateofbirth":
                case "birthdate":
                case "bdate":
                case "geburtsdatum":
                case "gdatum":
                case "birthday":
                    DateOfBirth = IO.Content.LoadDateTime(element.InnerText);
                    return true;

                case "nameatbirth":
                case "birthname":
                    NameAtBirth = element.InnerText;
                    return true;

                case "dateofdeath":
                case "sterbedatum":
                case "deathdate":
                case "ddate":
                case "sdatum":
                    DateOfDeath = IO.Content.LoadDateTime(element.InnerText);
                    return true;

                case "gender":
                case "geschlecht":
                case "g":
                    Gender = element.InnerText;
                    return true;


                case "visitlist":
                case "vlist":
                case "visits":

                    // Replaces the list, dropping visits added earlier, for example by a <visit>
                    // element that came before it. Each child goes back through this same method,
                    // so <visit> children become visits and patient fields placed inside are
                    // accepted too.
                    VisitList = new List<ISGVisit>();
                    foreach (XmlNode elx in element.ChildNodes)
                    {
                        if (!LoadXmlElements(elx.Name, elx, validation))
                        {
                            var text = $".loadxml() unknown subelement '{elx.Name}' in '{element.Name}'";
                            Log.Log.Warning(text);
                            if (IO.Content.UnknownElementIsLoadError)
                            {
                                if (validation != null)
                                    validation.Fail(this, GetType().FullName + text, "");
                            }
                        }
                    }
                    return true;

                case "visit":
                case "v":

                    // The visit is created with this patient, loads its own XML, and only then is
                    // added through AppendVisit.
                    var visit = new ISGVisit(this);
                    visit.LoadXml(element, validation);
                    AppendVisit(visit);
                    return true;

                // XML comment nodes are accepted so that they raise no unknown-element warning.
                case "#comment":
                    return true;

                default:

                    break;
            }

            return false;
        }
    }

}
