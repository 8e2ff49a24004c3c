/*
 * Holds five string attributes of an XML node (V, DN, S, SN and SV) copied as read. LoadXml sends
 * each attribute by local name to LoadXmlAttributes and each child to LoadXmlElements. Anything
 * unmatched is logged and, if the Ehd flag is set and a validation is given, recorded as a
 * failure. LoadXmlAttributes and S are virtual, so a subclass can accept more attributes or change
 * how S is kept.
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
    public class VSStringTyp
    {
        /// <summary>
		/// Initialisiert neues VSStringTyp Instanz
		/// </summary>
    	public VSStringTyp()
        {
        }

        /// <summary>
		/// ATTRIBUT VALUE
		/// </summary>
        public string V { get; set; }

        /// <summary>
		/// ATTRIBUT DESC
		/// </summary>
        public string DN { get; set; }

        /// <summary>
		/// S 
		/// </summary>
        public virtual string S { get; set; }

        /// <summary>
		/// ATTRIBUT_XMLNAME SN
		/// </summary>
        public string SN { get; set; }

        /// <summary>
		/// ATTRIBUT_XMLNAME SV
		/// </summary>
        public string SV { get; set; }

        public void LoadXml(XmlNode node, IValidation validation)
        {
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

        protected virtual bool LoadXmlAttributes(string name, string val, IValidation validation)
        {
            try
            {
                // Lower-casing makes the match case-insensitive: V and v, or SN and sn, are the
                // same attribute. A repeated attribute overwrites the earlier value.
                switch (name?.ToLower())
                {
                    case "v":
                        this.V = val;
                        return true;
                    case "dn":
                        this.DN = val;
                        return true;
                    case "s":
                        // The assignment goes through the virtual S setter, so a subclass's
                        // override runs here.
                        this.S = val;
                        return true;
                    case "sn":
                        this.SN = val;
                        return true;
                    case "sv":
                        this.SV = val;
                        return true;

                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                // An exception, for example from an overridden S setter, is logged, and the
                // attribute is then treated as unknown.
                BRARETIA.IO.Log.Log.Critical("LoadXmlAttributes", e);
            }

            // An override that does not call this base method loses the five names above.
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
