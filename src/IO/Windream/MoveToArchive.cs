/*
 * Request message carrying a path and a version, written as a MoveToArchive element with the
 * service namespace in an xmlns attribute and read back from the same shape. It plugs into
 * WindreamObject, which wraps the element in a SOAP envelope and drives loading through the two
 * overrides here.
 */
using System;
using ACL.Sys;
using ACL.Data;
using System.Xml;

namespace BRARETIA.IO.Windream
{
    public class MoveToArchive : WindreamObject
    {
        #region Properties

        public string WDPath { get; set; }
        public string Version { get; set; }

        #endregion

        public MoveToArchive()
        {
        }

        public override XmlNode GenXml(ACL.Sys.XmlPosDocument xmlDoc)
        {
            ACL.Sys.XmlPosElement xmlMoveToArchive = (ACL.Sys.XmlPosElement)xmlDoc.CreateElement("MoveToArchive");
            GenXmlAttributes(xmlMoveToArchive);
            GenXmlElements(xmlMoveToArchive);
            return xmlMoveToArchive;
        }

        /// <summary>
        /// Declared virtual rather than override, so it is reached only through this class's
        /// GenXml; the namespace is set as a plain xmlns attribute on an element created without a
        /// namespace.
        /// </summary>
        protected virtual void GenXmlAttributes(ACL.Sys.XmlPosElement xmlMoveToArchive)
        {
            if (xmlMoveToArchive == null)
                return;
            ((System.Xml.XmlElement)xmlMoveToArchive).SetAttribute("xmlns", "http://vendor.example/2009/ws/windream");
        }

        protected virtual void GenXmlElements(ACL.Sys.XmlPosElement xmlMoveToArchive)
        {
            if (xmlMoveToArchive == null)
                return;
            ACL.Sys.XmlPosDocument xmlDoc=(ACL.Sys.XmlPosDocument)xmlMoveToArchive.OwnerDocument;
            if (xmlDoc==null)
	            return;

	        Content.GenElement(xmlDoc,xmlMoveToArchive,"wdpath",this.WDPath);
	        Content.GenElement(xmlDoc,xmlMoveToArchive,"version",Version);
        }

        /// <summary>
        /// Accepts only xmlns, in any letter case; any other attribute returns false and is
        /// reported by the base LoadXml. An exception from the comparison is logged as critical and
        /// the attribute counts as unknown.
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

        /// <summary>
        /// Only wdpath and version are known; a repeated element overwrites the earlier value, and
        /// anything else is returned as unknown.
        /// </summary>
        protected override bool LoadXmlElements(string name, XmlNode element, IValidation validation)
        {
            string nameLowerCase=name.ToLower();

            switch(nameLowerCase) {
                case "wdpath":
                    this.WDPath = element.InnerText;
                    return true;

                case "version":
                    Version = element.InnerText;
                    return true;

                case "#comment":
                    return true;

                default:
                    return false;
            }
        }

        public override string ToString()
        {
            return "MoveToArchive" + " wdpath='" + this.WDPath + "' version='" + Version + "'";
        }
    }
}
