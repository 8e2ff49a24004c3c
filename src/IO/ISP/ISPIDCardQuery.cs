/*
 * Request and response types for the ISPIDCardQuery class name, built like the other ISP query
 * pairs. The request only fixes ClassName. The response owns an ISPData payload, emits it after
 * the base elements, and builds a new payload from each data element it loads. A barcode element
 * inside that block is stored as a match keyed 'barcode'.
 */
using ACL.Data;
using ACL.Sys;
using System;
using System.Xml;

namespace BRARETIA.IO.ISP
{
    public class ISPIDCardQueryRequest : ISPRequest
    {
        public ISPIDCardQueryRequest(Content content) : base(content)
        {
            ClassName = ClassNames.ISPIDCardQuery;
        }
    }

    public class ISPIDCardQueryResponse : ISPResponse
    {
        public ISPData Data { get; set; }

        public ISPIDCardQueryResponse(Content content) : base(content)
        {
            ClassName = ClassNames.ISPIDCardQuery;
            // Bound to this response, so the payload reads Content through it.
            Data = new ISPData(this);
        }

        protected override void GenXmlElements(XmlPosElement xmlResponse, bool verbose)
        {
            if (xmlResponse == null)
            {
                return;
            }

            XmlPosDocument xmlDoc = xmlResponse.OwnerDocument as XmlPosDocument;
            if (xmlDoc == null)
            {
                return;
            }

            // Base elements come first and the data node is appended after them.
            base.GenXmlElements(xmlResponse, verbose);

            // gen the node 'Data'
            if (Data != null)
            {
                var xmlData = Data.GenXml(xmlDoc, verbose);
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
                switch (name?.ToLower())
                {
                    default:
                        break;
                }
                // No attribute names of its own; an exception from the base loader is logged as
                // critical and the method returns false.
                return base.LoadXmlAttributes(name, val, validation);
            }
            catch (Exception e)
            {
                Log.Log.Critical("LoadXmlAttributes", e);
            }
            return false;
        }

        protected override bool LoadXmlElements(string name, XmlNode element, IValidation validation)
        {
            if (element == null)
            {
                return false;
            }

            switch (name?.ToLower())
            {
                case "data":
                    // Each data element replaces the payload, discarding matches read earlier.
                    Data = new ISPData(this);
                    Data.LoadXml(element, validation);
                    return true;

                default:
                    break;
            }
            return base.LoadXmlElements(name, element, validation);
        }

    }
}
