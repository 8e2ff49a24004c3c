/*
 * Holds a period attribute as text of the form A..B and derives its start and end dates on every
 * read. LoadXml stores the attribute v, matched by local name and in any case, and accepts only
 * comment children. Anything else is logged and may become a validation failure, depending on the
 * Ehd flags. Von and Bis both split V on ".." and parse one part with DateTime.TryParse, falling
 * back to DateTime.MinValue.
 */
using System;
using System.Xml;
using System.Linq;

using ACL;
using ACL.Data;

using BRARETIA.IO.Log;

namespace BRARETIA.IO.XDT
{
    /// <summary>
	/// EHD
	/// </summary>
    public class VZeitraumTyp
    {
        /// <summary>
		/// Initialisiert neues VZeitraumTyp Instanz
		/// </summary>
    	public VZeitraumTyp()
        {
        }

        /// <summary>
		/// Zeitraum
		/// </summary>
        public string V { get; private set; }

        /// <summary>
        /// Zeitraum
        /// </summary>
        public DateTime Von
		{
			get
			{
                if (string.IsNullOrEmpty(V)) return DateTime.MinValue;
                // Text without ".." is not treated as a period, so a single value A gives MinValue
                // for both Von and Bis rather than A.
                if (!V.Contains("..")) return DateTime.MinValue;

                // Empty parts are kept. For "..B" the first part is empty, so Von stays open
                // and gives DateTime.MinValue.
                string[] teilung = V.Split(new string[] { ".." }, StringSplitOptions.None);
                if (teilung == null || teilung.Length == 0) return DateTime.MinValue;

                DateTime dateTimeValue = DateTime.MinValue;
                // Only the part before the first ".." is used: for A..B..C, Von is A and the rest
                // is ignored. Parsing follows the current culture.
                if (DateTime.TryParse(teilung.FirstOrDefault(), out dateTimeValue)) return dateTimeValue;

                return DateTime.MinValue;
            }
		}

        /// <summary>
        /// Zeitraum
        /// </summary>
        public DateTime Bis
        {
            // Empty parts are kept, so an open start such as "..B" gives B. An open end such as
            // "A.." gives DateTime.MinValue.
            get
            {
                if (string.IsNullOrEmpty(V)) return DateTime.MinValue;
                if (!V.Contains("..")) return DateTime.MinValue;

                string[] teilung = V.Split(new string[] { ".." }, StringSplitOptions.None);
                if (teilung == null || teilung.Length < 2) return DateTime.MinValue;

                DateTime dateTimeValue = DateTime.MinValue;
                // For A..B..C, Bis takes B, the second part, and C is ignored.
                if (DateTime.TryParse(teilung[1], out dateTimeValue)) return dateTimeValue;

                return DateTime.MinValue;
            }
        }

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

        private bool LoadXmlAttributes(string name, string val, IValidation validation)
        {
            try
            {
                switch (name?.ToLower())
                {
                    case "v":
                        // V keeps the raw text and nothing is checked at load time, so a malformed
                        // period shows up only as MinValue when Von or Bis is read.
                        this.V = val;
                        return true;

                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                // After a logged exception the attribute counts as unknown.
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
