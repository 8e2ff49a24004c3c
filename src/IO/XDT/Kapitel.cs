/*
 * Reads a chapter XML node and keeps nothing from it. LoadXml passes each attribute to
 * LoadXmlAttributes, which accepts none, and each child to LoadXmlElements, which accepts only
 * comments. Every rejected name is logged as a warning and becomes a validation failure only when
 * the Ehd flag for that kind is set and a validation is passed.
 */
using System;
using System.Xml;

using ACL;
using ACL.Data;

using BRARETIA.IO.Log;

namespace BRARETIA.IO.XDT
{
    /// <summary>
	/// EHD für Online
	/// </summary>
    public class Kapitel
    {
        /// <summary>
		/// Initialisiert neues Kapitel Instanz
		/// </summary>
    	public Kapitel()
        {
        }

        public void LoadXml(XmlNode node, IValidation validation)
        {
            // A null node returns without any report.
            if (node == null)
                return;

            foreach (XmlAttribute item in node.Attributes)
            {
                if (LoadXmlAttributes(item.Name, item.Value, validation) == false)
                {
                    string info = "Unbekanntes Attribut im Xml '" + item.Name + "'";
                    BRARETIA.IO.Log.Log.Warning(info);

                    // The failure text is the type's full name followed directly by the message,
                    // for example "BRARETIA.IO.XDT.KapitelUnbekanntes Attribut im Xml 'x'".
                    if (Ehd.UnknownAttributeIsLoadError && validation != null)
                        validation.Fail(this, GetType().FullName + info);
                }
            }

            foreach (XmlNode item in node.ChildNodes)
            {
                if (LoadXmlElements(item.Name, item, validation) == false)
                {
                    string info = "Unbekanntes Element im Xml '" + item.Name + "'";
                    BRARETIA.IO.Log.Log.Warning(info);

                    if (Ehd.UnknownElementIsLoadError && validation != null)
                        validation.Fail(this, GetType().FullName + info);
                }
            }
        }

        private bool LoadXmlAttributes(string name, string val, IValidation validation)
        {
            switch (name?.ToLower())
            {
                default:
                    break;
            }

            return false;
        }

        private bool LoadXmlElements(string name, XmlNode element, IValidation validation)
        {
            if (element == null)
                return false;

            switch (name?.ToLower())
            {
                case "#comment":
                    break;
                default:
                    return false;
            }
            return true;
        }
    }
}
