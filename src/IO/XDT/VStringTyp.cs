/*
 * Keeps the single attribute v of an XML node as text in V, matching attribute and child names by
 * local name and in any case. Only comment children are accepted. Other attributes and children
 * are logged and, when the Ehd flags are set and a validation is passed, recorded as failures.
 */
using System;
using System.Xml;

using ACL;
using ACL.Data;

using BRARETIA.IO.Log;

namespace BRARETIA.IO.XDT
{
    /// <summary>
	/// EHD
	/// </summary>
    public class VStringTyp
    {
        /// <summary>
		/// Initialisiert neues VStringTyp Instanz
		/// </summary>
    	public VStringTyp()
        {
        }

        /// <summary>
		/// Name
		/// </summary>
        public virtual string V { get; private set; }

        public void LoadXml(XmlNode node, IValidation validation)
        {
            // With a null node, V stays null.
            if (node == null)
                return;

            foreach (XmlAttribute item in node.Attributes)
            {
                if (LoadXmlAttributes(item.LocalName, item.Value, validation) == false)
                {
                    string info = "Unbekanntes Attribut im Xml '" + item.Name + "'";
                    BRARETIA.IO.Log.Log.Warning(info);

                    if (Ehd.UnknownAttributeIsLoadError && validation != null)
                        validation.Fail(this, GetType().FullName + info);
                }
            }

            foreach (XmlNode item in node.ChildNodes)
            {
                if (LoadXmlElements(item.LocalName, item, validation) == false)
                {
                    string info = "Unbekanntes Element im Xml '" + item.Name + "'";
                    BRARETIA.IO.Log.Log.Warning(info);

                    if (Ehd.UnknownElementIsLoadError && validation != null)
                        validation.Fail(this, GetType().FullName + info);
                }
            }
        }

        /// <summary>
        /// This is protected and virtual so a subclass can accept further attributes. V has a
        /// private setter, so a subclass cannot assign it and needs this base method to store v.
        /// </summary>
        protected virtual bool LoadXmlAttributes(string name, string val, IValidation validation)
        {
            try
            {
                switch (name?.ToLower())
                {
                    case "v":
                        this.V = val;
                        return true;

                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                // After a logged exception this returns false, so LoadXml also reports the
                // attribute as unknown.
                BRARETIA.IO.Log.Log.Critical("LoadXmlAttributes", e);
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
