/*
 * Holds the order fields of one procedure request, with properties commented by their HL7 OBR
 * field numbers, and moves them to and from XML. A procedure belongs to the ISGOrder given at
 * construction. Visit, Patient, Content, Request and Response are all read through the chain
 * Order, Visit, Patient, so any missing link gives null. LoadXml reads attributes and then child
 * elements through two switches that accept the same aliases, including OBR field names such as
 * 'obr-7'. GenXml writes each set field as a child element, and IsEmpty tells whether any field is
 * set at all.
 */
using System;
using System.Xml;
using BRARETIA.IO.Log;
using ACL.Sys;
using ACL.Data;

namespace BRARETIA.IO.ISG
{
    public class ISGProcedure
    {

        /// <summary>
        /// Zero counts as unset: IsEmpty treats 0 as empty, and GenXmlElements writes SetID and
        /// NumOfSamples only when they are positive.
        /// </summary>
        public int SetID { get; set; }                      // OBR-1
        public string UniversalServiceIdentifier { get; set; }  // OBR-4. Universal service identifier
        public string ProcedureCode { get; set; }              // OBR-44
        public string ProcedureCodeModifier { get; set; }              // OBR-45
        /// <summary>
        /// Same as the DateTime default. This value is the unset marker that both IsEmpty and
        /// GenXmlElements test for.
        /// </summary>
        public DateTime ObservationDate { get; set; } = DateTime.MinValue;   // OBR-7
        public string DangerCode { get; set; }              // OBR-12
        public string SpecimenSource { get; set; }          // OBR-15.1
        public string BodyRegion { get; set; }              // OBR-15.4
        public string BodySiteModifier { get; set; }        // OBR-15.5

        public string PlacerField1 { get; set; }            // OBR18
        public string PlacerField2 { get; set; }            // OBR19 Cause
        public string FillerField1 { get; set; }            // OBR20
        public string FillerField2 { get; set; }            // OBR21

        /// <summary>
        /// The aliases 'obr-27' and 'obr-27.6' both load into this one string.
        /// </summary>
        public string Priority { get; set; }                 // OBR27.06
        public string Reason { get; set; }                  // OBR31

        public int NumOfSamples { get; set; }               // OBR37
        public string Comment { get; set; }                 // OBR39

        public string ServiceID { get; set; }               // OBR46


        /// <summary>
        /// True only when every field still holds its unset value: 0 for the ints, MinValue for the
        /// date, and null or empty for the strings. A procedure with nothing but Comment set is
        /// therefore not empty.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return
                    SetID == 0 &&
                    string.IsNullOrEmpty(UniversalServiceIdentifier) &&
                    string.IsNullOrEmpty(ProcedureCode) &&
                    string.IsNullOrEmpty(ProcedureCodeModifier) &&
                    ObservationDate == DateTime.MinValue &&
                    string.IsNullOrEmpty(DangerCode) &&
                    string.IsNullOrEmpty(SpecimenSource) &&
                    string.IsNullOrEmpty(BodyRegion) &&
                    string.IsNullOrEmpty(BodySiteModifier) &&
                    string.IsNullOrEmpty(PlacerField1) &&
                    string.IsNullOrEmpty(PlacerField2) &&
                    string.IsNullOrEmpty(FillerField1) &&
                    string.IsNullOrEmpty(FillerField2) &&
                    string.IsNullOrEmpty(Priority) &&
                    string.IsNullOrEmpty(Reason) &&
                    NumOfSamples == 0 &&
                    string.IsNullOrEmpty(Comment) &&
                    string.IsNullOrEmpty(ServiceID);
            }
        }


        /// <summary>
        /// Resolved through Patient, which resolves through Visit and then Order. The first null
        /// link makes the result null.
        /// </summary>
        public Content Content
        {
            get
            {
                return Patient?.Content;
            }
        }

        public ISGPatient Patient
        {
            get
            {
                return Visit?.Patient;
            }
        }




        public ISGVisit Visit
        {
            get
            {
                return Order?.Visit;
            }
        }

        /// <summary>
        /// Set by the constructor. Every navigation property above depends on it.
        /// </summary>
        public ISGOrder Order { get; internal set; }

        // helper, returns parent class
        public object Parent
        {
            // Returns the owning order as object, matching the Parent helper on the patient.
            get
            {
                return Order;
            }
        }


        public Request Request
        {
            get
            {
                // Request and Response come from the patient at the top of the chain, not from the
                // order.
                return Patient?.Request;
            }
        }
        public Response Response
        {
            get
            {
                return Patient?.Response;
            }
        }



        /// <summary>
        /// If order is null, every derived navigation property returns null.
        /// </summary>
        public ISGProcedure(ISGOrder order)
        {
            this.Order = order;
        }
        /// <summary>
        /// Creates a 'procedure' element, fills it and returns it without attaching it to a parent.
        /// </summary>
        public XmlNode GenXml(XmlPosDocument xmlDoc)
        {
            var name = "procedure";
            XmlPosElement xmlProcedure = (XmlPosElement)xmlDoc.CreateElement(name);

            GenXmlAttributes(xmlProcedure);
            GenXmlElements(xmlProcedure);

            return xmlProcedure;
        }

        void GenXmlAttributes(XmlPosElement xmlProcedure)
        {

        }
        /// <summary>
        /// Writes each set field as a lowercase element in declaration order. Ints go through
        /// ToString and the date through dd.MM.yyyy HH:mm:ss. For example, SetID 2 gives
        /// &lt;setid&gt;2&lt;/setid&gt;, while SetID 0 writes nothing.
        /// </summary>
        void GenXmlElements(XmlPosElement xmlProcedure)
        {
            if (xmlProcedure == null)
                return;

            var xmldoc = (XmlPosDocument)xmlProcedure.OwnerDocument;
            if (xmldoc == null)
                return;

            // A value at or below zero is dropped on output. The same check applies to
            // NumOfSamples.
            if (SetID > 0)
                IO.Content.GenElement(xmldoc, xmlProcedure, "setid", SetID.ToString());

            if (!string.IsNullOrEmpty(UniversalServiceIdentifier))
                IO.Content.GenElement(xmldoc, xmlProcedure, "universalserviceidentifier", UniversalServiceIdentifier);

            if (!string.IsNullOrEmpty(ProcedureCode))
                IO.Content.GenElement(xmldoc, xmlProcedure, "procedurecode", ProcedureCode);

            if (!string.IsNullOrEmpty(ProcedureCodeModifier))
                IO.Content.GenElement(xmldoc, xmlProcedure, "procedurecodemodifier", ProcedureCodeModifier);

            if (ObservationDate != DateTime.MinValue)
                IO.Content.GenElement(xmldoc, xmlProcedure, "observationdate", ObservationDate.ToString("dd.MM.yyyy HH:mm:ss"));

            if (!string.IsNullOrEmpty(DangerCode))
                IO.Content.GenElement(xmldoc, xmlProcedure, "dangercode", DangerCode);

            if (!string.IsNullOrEmpty(SpecimenSource))
                IO.Content.GenElement(xmldoc, xmlProcedure, "specimensource", SpecimenSource);

            if (!string.IsNullOrEmpty(BodyRegion))
                IO.Content.GenElement(xmldoc, xmlProcedure, "bodyregion", BodyRegion);

            if (!string.IsNullOrEmpty(BodySiteModifier))
                IO.Content.GenElement(xmldoc, xmlProcedure, "bodysitemodifier", BodySiteModifier);

            if (!string.IsNullOrEmpty(PlacerField1))
                IO.Content.GenElement(xmldoc, xmlProcedure, "placerfield1", PlacerField1);

            if (!string.IsNullOrEmpty(PlacerField2))
                IO.Content.GenElement(xmldoc, xmlProcedure, "placerfield2", PlacerField2);

            if (!string.IsNullOrEmpty(FillerField1))
                IO.Content.GenElement(xmldoc, xmlProcedure, "fillerfield1", FillerField1);

            if (!string.IsNullOrEmpty(FillerField2))
                IO.Content.GenElement(xmldoc, xmlProcedure, "fillerfield2", FillerField2);

            if (!string.IsNullOrEmpty(Priority))
                IO.Content.GenElement(xmldoc, xmlProcedure, "priority", Priority);

            if (!string.IsNullOrEmpty(Reason))
                IO.Content.GenElement(xmldoc, xmlProcedure, "reason", Reason);

            if (NumOfSamples > 0)
                IO.Content.GenElement(xmldoc, xmlProcedure, "numofsamples", NumOfSamples.ToString());

            if (!string.IsNullOrEmpty(Comment))
                IO.Content.GenElement(xmldoc, xmlProcedure, "comment", Comment);

            if (!string.IsNullOrEmpty(ServiceID))
                IO.Content.GenElement(xmldoc, xmlProcedure, "serviceid", ServiceID);
        }


        /// <summary>
        /// Reads attributes first and then child elements, so a later element overrides an
        /// attribute with a matching alias. Unknown names are logged as warnings. They become
        /// validation failures only when the matching IO.Content flag is on and validation is not
        /// null.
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
        /// Shares its alias sets with LoadXmlElements, so both switches must be changed together. A
        /// failure in LoadInt32 or LoadDateTime is caught and logged as critical, then turned into
        /// false. LoadXml then also reports it as an unknown attribute.
        /// </summary>
        bool LoadXmlAttributes(string name, string val, IValidation validation)
        {
            try
            {

                // Names are lowercased first, so 'OBR-7', 'obr-7' and 'ObservationDate' all set
                // ObservationDate.
                switch (name?.ToLower())
                {
                    case "setid":
                    case "obr-1":
                        SetID = IO.Content.LoadInt32(val);
                        return true;

                    case "obr-4":
                    case "universalserviceidentifier":
                    case "universalserviceid":
                    case "universalservice":
                    case "usid":
                        UniversalServiceIdentifier = val;
                        return true;

                    case "procedurecode":
                    case "pc":
                    case "obr-44":
                        ProcedureCode = val;
                        return true;

                    case "obr-45":
                    case "procedurecodemodifier":
                    case "pcm":
                        ProcedureCodeModifier = val;
                        return true;

                    case "obr-7":
                    case "orderobservationdatetime":
                    case "orderobservationdate":
                    case "observationdatetime":
                    case "observationdate":
                    case "observation":
                        ObservationDate = IO.Content.LoadDateTime(val);
                        return true;

                    case "dc":
                    case "obr-12":
                    case "dangercode":
                        DangerCode = val;
                        return true;
                    case "ss":
                    case "specimensource":
                    case "specimen":
                    case "obr-15.1":
                        SpecimenSource = val;
                        return true;

                    case "br":
                    case "region":
                    case "bodyregion":
                    case "obr-15.4":
                        BodyRegion = val;
                        return true;

                    case "bodysitemodifier":
                    case "site":
                    case "bs":
                    case "obr-15.5":
                    case "sitemodifier": BodySiteModifier = val; return true;


                    // Both 'obr18' and 'obr-18' spellings are accepted. The same holds for fields
                    // 19 to 21.
                    case "obr18":
                    case "obr-18":
                    case "placerfield1": PlacerField1 = val; return true;


                    // 'cause' is an alias here for PlacerField2.
                    case "cause":
                    case "obr19":
                    case "obr-19":
                    case "placerfield2": PlacerField2 = val; return true;


                    case "obr20":
                    case "obr-20":
                    case "fillerfield1": FillerField1 = val; return true;


                    case "obr21":
                    case "obr-21":
                    case "fillerfield2": FillerField2 = val; return true;



                    case "prio":
                    case "obr-27":
                    case "priority":
                    case "obr-27.6": Priority = val; return true;


                    case "reason":
                    case "obr-31": Reason = val; return true;


                    case "obr-37":
                    case "nos":
                    case "numberofsamples":
                    case "numofsamples": NumOfSamples = IO.Content.LoadInt32(val); return true;

                    case "obr-39":
                    case "com":
                    case "comment": Comment = val; return true;

                    case "obr-46":
                    case "service":
                    case "serviceid": ServiceID = val; return true;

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
        /// Mirrors LoadXmlAttributes but reads InnerText, and also accepts '#comment' nodes. It has
        /// no try/catch, so a parse error from LoadInt32 or LoadDateTime propagates out of LoadXml.
        /// </summary>
        bool LoadXmlElements(string name, XmlNode element, IValidation validation)
        {
            if (element == null)
                return false;


            switch (name?.ToLower())
            {
                case "setid":
                case "obr-1":
                    SetID = IO.Content.LoadInt32(element.InnerText);
                    return true;

                case "obr-4":
                case "universalserviceidentifier":
                case "universalserviceid":
                case "universalservice":
                case "usid":
                    UniversalServiceIdentifier = element.InnerText;
                    return true;

                case "procedurecode":
                case "pc":
                case "obr-44":
                    ProcedureCode = element.InnerText;
                    return true;

                case "obr-45":
                case "procedurecodemodifier":
                case "pcm":
                    ProcedureCodeModifier = element.InnerText;
                    return true;

                case "obr-7":
                case "orderobservationdatetime":
                case "orderobservationdate":
                case "observationdatetime":
                case "observationdate":
                case "observation":
                    ObservationDate = IO.Content.LoadDateTime(element.InnerText);
                    return true;

                case "dc":
                case "obr-12":
                case "dangercode":
                    DangerCode = element.InnerText;
                    return true;
                case "ss":
                case "specimensource":
                case "specimen":
                case "obr-15.1":
                    SpecimenSource = element.InnerText;
                    return true;

                case "br":
                case "region":
                case "bodyregion":
                case "obr-15.4":
                    BodyRegion = element.InnerText;
                    return true;

                case "bodysitemodifier":
                case "site":
                case "bs":
                case "obr-15.5":
                case "sitemodifier": BodySiteModifier = element.InnerText; return true;


                case "obr18":
                case "obr-18":
                case "placerfield1": PlacerField1 = element.InnerText; return true;


                case "cause":
                case "obr19":
                case "obr-19":
                case "placerfield2": PlacerField2 = element.InnerText; return true;

                case "obr20":
                case "obr-20":
                case "fillerfield1": FillerField1 = element.InnerText; return true;


                case "obr21":
                case "obr-21":
                case "fillerfield2": FillerField2 = element.InnerText; return true;



                case "prio":
                case "obr-27":
                case "priority":
                case "obr-27.6": Priority = element.InnerText; return true;

                case "reason":
                case "obr-31": Reason = element.InnerText; return true;



                case "obr-37":
                case "nos":
                case "numberofsamples":
                case "numofsamples": NumOfSamples = IO.Content.LoadInt32(element.InnerText); return true;

                case "obr-39":
                case "com":
                case "comment": Comment = element.InnerText; return true;

                case "obr-46":
                case "service":
                case "serviceid": ServiceID = element.InnerText; return true;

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
