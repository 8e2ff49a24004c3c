/*
 * A request to fetch one stored report by name, optionally narrowed by a query level. It does not
 * use the inherited ISPData payload; generation builds its own data element holding qrlevel and
 * the retrieve name. Loading accepts those values as attributes or as elements, either directly or
 * nested inside a data element. Unknown level text is logged and fails validation only when
 * Content marks unknown values as load errors.
 */
using ACL.Data;
using ACL.Sys;
using BRARETIA.IO.Log;
using System.Xml;

namespace BRARETIA.IO.ISP
{
    public class ISPReportRetrieveRequest : ISPRequest
    {
        /// <summary>
        /// The element name used when generating; loading also accepts the aliases listed in the
        /// switches below.
        /// </summary>
        public const string RetrieveReferenceName = "retrievename";

        public ISPQRLevels QRLevel { get; set; }
        public string RetrieveName { get; set; }

        public ISPReportRetrieveRequest(Content content) : base(content)
        {
            ClassName = ClassNames.ISPReportRetrieve;
            // Null so ISPRequest.GenXmlElements appends no ISPData element, leaving only the data
            // element built here.
            Data = null;
        }

        protected override void GenXmlElements(XmlPosElement xmlRequest, bool verbose)
        {
            if (xmlRequest == null) return;
            var xmlPosDocument = (XmlPosDocument)xmlRequest.OwnerDocument;
            if (xmlPosDocument == null) return;

            base.GenXmlElements(xmlRequest, verbose);

            XmlPosElement xmlPosData = (XmlPosElement)xmlPosDocument.CreateElement("data");

            xmlRequest.AppendChild(xmlPosData);

            if (QRLevel != null)
            {
                // Written as the Code, e.g. Praeparat becomes "Praeparat", which Get maps back on
                // load; omitted when no level is set.
                Content.GenElement(xmlPosDocument, xmlPosData, "qrlevel", QRLevel.Code);
            }

            Content.GenElement(xmlPosDocument, xmlPosData, RetrieveReferenceName, RetrieveName);
        }

        protected override void GenXmlAttributes(XmlPosElement xmlRequest, bool verbose)
        {
            base.GenXmlAttributes(xmlRequest, verbose);
        }

        protected override bool LoadXmlAttributes(string name, string val, IValidation validation)
        {
            try
            {
                string name_ = name?.ToLower();
                switch (name_)
                {
                    // Attribute aliases for the name; unlike the element list, "id" is not among
                    // them, so an id attribute goes on to the base.
                    case RetrieveReferenceName:
                    case "retrieveid":
                    case "retrieveref":
                    case "name":
                    case "ref": RetrieveName = val; return true;
                    // An unknown level leaves QRLevel null but still returns true, so the
                    // attribute is not also reported as unknown; whether it fails validation
                    // depends on Content.UnknownElementValueIsLoadError.
                    case "qrlevel": QRLevel = ISPQRLevels.Get(val); if (QRLevel == null) { var msg = $"{".loadxml() unknown elementvalue"} '{name}'='{val}'"; Log.Log.Warning(msg); if (Content.UnknownElementValueIsLoadError && validation != null) { validation.Fail(this, this.GetType().FullName + msg); } } return true;
                    default:
                        return base.LoadXmlAttributes(name, val, validation);
                }
            }
            catch (System.Exception ex)
            {
                BRARETIA.IO.Log.Log.Critical("LoadXmlAttributes", ex);
            }
            return false;
        }

        protected override bool LoadXmlElements(string name, System.Xml.XmlNode element, IValidation validation)
        {
            if (element == null) return false;

            var name_ = name?.ToLower();

            switch (name_)
            {
                case "data":
                    // Each child goes back through this method, so
                    // <data><qrlevel>Fall</qrlevel><retrievename>X</retrievename></data> sets both
                    // properties; a child that neither this switch nor the base accepts is logged
                    // and may fail validation.
                    foreach (System.Xml.XmlNode x in element.ChildNodes)
                    {
                        if (!LoadXmlElements(x.Name, x, validation))
                        {
                            var msg = $"{".loadxml() unknown subelement"} '{x.Name}' in '{element.Name}'";
                            Log.Log.Warning(msg);
                            if (Content.UnknownElementIsLoadError && validation != null) { validation.Fail(this, this.GetType().FullName + msg); }
                        }
                    }
                    break;
                case "name":
                case RetrieveReferenceName:
                case "retrieveid":
                case "retrieveref":
                // As an element, "id" is one more alias for the retrieve name.
                case "id":
                case "ref":
                    RetrieveName = element.InnerText;
                    break;
                case "qrlevel":
                    QRLevel = ISPQRLevels.Get(element.InnerText);
                    if (QRLevel == null) { var msg = $"{".loadxml() unknown elementvalue"} '{name}'='{element.InnerText}'"; Log.Log.Warning(msg); if (Content.UnknownElementValueIsLoadError && validation != null) { validation.Fail(this, this.GetType().FullName + msg); } }
                    break;
                default:
                    {
                        return base.LoadXmlElements(name, element, validation);
                    }
            }
            return true;
        }
    }
}
