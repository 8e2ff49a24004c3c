/*
 * A response to a report query that carries an ISPData payload. Generating XML writes the base
 * response elements and then appends the data element that ISPData builds. Loading parses a data
 * element into a new ISPData and sends everything else to ISPResponse.
 */
using ACL.Data;
using ACL.Sys;
using System.Xml;

namespace BRARETIA.IO.ISP
{
    public class ISPReportQueryResponse : ISPResponse
    {
        public ISPData Data { get; set; }

        public ISPReportQueryResponse(Content content) : base(content)
        {
            ClassName = ClassNames.ISPReportQuery;
            // Created in the constructor so a new response always has a payload to fill before
            // GenXml.
            Data = new ISPData(this);
        }

        protected override void GenXmlElements(XmlPosElement xmlResponse, bool verbose)
        {
            if (xmlResponse == null) return;
            var xmlPosDocument = (XmlPosDocument)xmlResponse.OwnerDocument;
            if (xmlPosDocument == null) return;

            // Base elements are written first, so the data element ends up after them in the
            // response.
            base.GenXmlElements(xmlResponse, verbose);

            if (Data != null)
            {
                var xmlData = Data.GenXml(xmlPosDocument, verbose);
                if (xmlData != null)
                {
                    xmlResponse.AppendChild(xmlData);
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
                    // An exception from the base is logged as critical and reported as not loaded
                    // by returning false.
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
            if (name_ == "data")
            {
                // Replaces any existing payload so a reload does not mix old and new data; the
                // element then counts as recognised.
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
