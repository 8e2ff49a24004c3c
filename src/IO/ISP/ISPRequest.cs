/*
 * Base for ISP requests that carry an ISPData payload. Generation writes the Request elements and
 * then the payload's data element. Loading routes a data element into a new ISPData and passes
 * other elements and all attributes to Request. Subclasses set ClassName and may set Data to null
 * to suppress the payload.
 */
using System;
using System.Xml;
using BRARETIA.IO.Log;
using ACL.Sys;
using ACL.Data;

namespace BRARETIA.IO.ISP
{
    public class ISPRequest : Request
    {
        public ISPData Data { get; set; }

        public ISPRequest(Content content) : base(content)
        {
            // The payload exists from construction and receives this request as its owner.
            Data = new ISPData(this);
        }

        protected override void GenXmlElements(XmlPosElement xmlRequest, bool verbose)
        {
            if (xmlRequest == null) return;
            var xmlPosDocument = (XmlPosDocument)xmlRequest.OwnerDocument;
            if (xmlPosDocument == null) return;

            base.GenXmlElements(xmlRequest, verbose);

            if (Data != null)
            {
                var xmlData = Data.GenXml(xmlPosDocument, verbose);
                if (xmlData != null)
                {
                    xmlRequest.AppendChild(xmlData);
                }
            }
        }

        protected override bool LoadXmlAttributes(string name, string val, IValidation validation)
        {
            try
            {
                var name_ = name?.ToLower();
                // Keine eigenen Attribute mehr
                {
                    // An exception from Request is logged as critical, and the attribute counts as
                    // not loaded.
                    return base.LoadXmlAttributes(name, val, validation);
                }
            }
            catch (System.Exception ex)
            {
                Log.Log.Critical("LoadXmlAttributes", ex);
            }
            return false;
        }

        protected override bool LoadXmlElements(string name, System.Xml.XmlNode element, IValidation validation)
        {
            if (element == null) return false;

            var name_ = name?.ToLower();
            if (name_ == "data")
            {
                // A data element replaces the whole payload instead of merging into it, and counts
                // as recognised whatever ISPData finds inside.
                Data = new ISPData(this);
                Data.LoadXml(element, validation);
            }
            else
            {
                {
                    return base.LoadXmlElements(name, element, validation);
                }
            }

            return true;
        }
    }
}
