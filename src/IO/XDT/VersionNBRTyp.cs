/*
 * Holds a version number attribute as text and exposes it as an unsigned integer. LoadXml stores
 * attribute v, matched by local name in any case, and accepts only comment children. Everything
 * else is logged and may be recorded as a failure, depending on the Ehd flags. Version parses V
 * again on every read.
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
    public class VersionNBRTyp
    {
        /// <summary>
		/// Initialisiert neues VersionNBRTyp Instanz
		/// </summary>
    	public VersionNBRTyp()
        {
        }

        /// <summary>
		/// Version
		/// </summary>
        public string V { get; private set; }

        /// <summary>
        /// Version
        /// </summary>
        public uint Version
		{
			get
			{
                // Empty text gives 0, the same result as a literal 0 or an unparseable value, so 0
                // does not show that the attribute was present.
                if (string.IsNullOrEmpty(V)) return 0;

                uint tryout = 0;
                // Uses the default integer style: "12" gives 12, while "-1", "1.5" and
                // "4294967296" (one past uint.MaxValue) all fail and give 0.
                if (uint.TryParse(V, out tryout)) return tryout;

                return 0;
            }
		}

        public void LoadXml(XmlNode node, IValidation validation)
        {
            if (node == null)
                return;

            foreach (XmlAttribute item in node.Attributes)
            {
                // Matching by LocalName ignores prefixes, but the warning still shows the prefixed
                // Name.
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

        private bool LoadXmlAttributes(string name, string val, IValidation validation)
        {
            try
            {
                switch (name?.ToLower())
                {
                    case "v":
                        // A later v attribute overwrites an earlier one.
                        this.V = val;
                        return true;

                    default:
                        break;
                }
            }
            catch (Exception e)
            {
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
