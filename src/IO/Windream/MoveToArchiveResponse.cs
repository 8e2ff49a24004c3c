/*
 * Response message that wraps at most one Document. It is written as a MoveToArchiveResponse
 * element in the service namespace and read back through WindreamObject's LoadXml, which calls the
 * overrides here for each attribute and child.
 */
using System;
using ACL.Sys;
using ACL.Data;
using System.Xml;

namespace BRARETIA.IO.Windream
{
    public class MoveToArchiveResponse : WindreamObject
    {
        #region Properties
        public Document Document { get; set; }
        #endregion

        public MoveToArchiveResponse()
        {
        }

        public override XmlNode GenXml(ACL.Sys.XmlPosDocument xmlDoc)
        {
            ACL.Sys.XmlPosElement xmlMoveToArchiveResponse = (ACL.Sys.XmlPosElement)xmlDoc.CreateElement("MoveToArchiveResponse");
            GenXmlAttributes(xmlMoveToArchiveResponse);
            GenXmlElements(xmlMoveToArchiveResponse);
            return xmlMoveToArchiveResponse;
        }

        protected virtual void GenXmlAttributes(ACL.Sys.XmlPosElement xmlMoveToArchiveResponse)
        {
            if (xmlMoveToArchiveResponse == null)
                return;
            ((System.Xml.XmlElement)xmlMoveToArchiveResponse).SetAttribute("xmlns", "http://vendor.example/2009/ws/windream");
        }

        protected virtual void GenXmlElements(ACL.Sys.XmlPosElement xmlMoveToArchiveResponse)
        {
            if (xmlMoveToArchiveResponse == null)
                return;
            ACL.Sys.XmlPosDocument xmlDoc = (ACL.Sys.XmlPosDocument)xmlMoveToArchiveResponse.OwnerDocument;
            if (xmlDoc == null)
                return;

            // With no Document set, the response element is written empty.
            if (Document != null)
            {
                xmlMoveToArchiveResponse.AppendChild(Document.GenXml(xmlDoc));
            }
        }

        /// <summary>
        /// Same rule as the request: only xmlns, in any case, is known; exceptions are logged as
        /// critical and count as unknown.
        /// </summary>
        protected override bool LoadXmlAttributes(string name, string val, IValidation validation)
        {
            try
            {
                if (name.ToLower() == "xmlns")
                    return true;
            }
            catch (Exception exp)
            {
                Log.Log.Critical("LoadXmlAttributes", exp);
            }
            return false;
        }

        protected override bool LoadXmlElements(string name, XmlNode element, IValidation validation)
        {
            string nameLowerCase = name.ToLower();

            switch (nameLowerCase)
            {
                // Each document element creates a fresh Document and loads it from that element,
                // so with several only the last one is kept.
                case "document":
                    Document = new Document();
                    Document.LoadXml(element, validation);
                    return true;

                case "#comment":
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Relies on Document's own string form; a null Document shows as empty quotes.
        /// </summary>
        public override string ToString()
        {
            return "MoveToArchiveResponse" + " Document='" + Document + "'";
        }

    }
}
