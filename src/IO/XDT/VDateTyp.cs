/*
 * Holds a date attribute of an XML node as raw text and parses it when asked. LoadXml matches
 * attribute and child names by local name, so a prefix is ignored. Only the attribute v, in any
 * case, is stored, and only comment children are accepted. Datum turns the stored text into a
 * DateTime on every read.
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
    public class VDateTyp
    {
        /// <summary>
		/// Initialisiert neues VDateTyp Instanz
		/// </summary>
    	public VDateTyp()
        {
        }

        /// <summary>
		/// Datum
		/// </summary>
        public string V { get; private set; }

        /// <summary>
        /// Datum
        /// </summary>
        public DateTime Datum
		{
			get
			{
                // Missing, empty and unparseable text all give DateTime.MinValue, so callers
                // cannot tell these cases apart.
                if (string.IsNullOrEmpty(V)) return DateTime.MinValue;

                DateTime dateTimeValue = DateTime.MinValue;
                // DateTime.TryParse uses the current culture, so the same text can parse to a
                // different date, or fail, under different regional settings.
                if (DateTime.TryParse(V, out dateTimeValue)) return dateTimeValue;
                    
                return DateTime.MinValue;
            }
		}

        public void LoadXml(XmlNode node, IValidation validation)
        {
            if (node == null)
                return;

            foreach (XmlAttribute item in node.Attributes)
            {
                // Matching uses LocalName while the warning shows Name. So x:v is stored as v, and
                // an unknown x:w is reported as x:w.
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
                        // A repeated v attribute overwrites the earlier value.
                        this.V = val;
                        return true;

                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                // If the switch throws, the exception is logged, and LoadXml then also reports the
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
