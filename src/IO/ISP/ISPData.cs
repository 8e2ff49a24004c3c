/*
 * Holds the data block of an ISP request or response: an optional QR level plus a dictionary of
 * free-form matches keyed by element name. LoadXml walks the node's attributes first and its child
 * nodes after. It resolves qrlevel through ISPQRLevels.Get, skips comments and turns any other
 * child into a match. GenXml turns the same state back into a data element, with the qrlevel child
 * first and one child per match after it. The constructors set at most one of Request and
 * Response, and Content and Parent are read through whichever one is set.
 */
using ACL.Data;
using ACL.Sys;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace BRARETIA.IO.ISP
{
    public class ISPData
    {
        public readonly Request Request; //null when used by response
        public readonly Response Response; //null when used by request

        /// <summary>
        /// Keys keep the element name's original case and are compared case-sensitively, so 'bbid'
        /// and 'BBID' become separate entries; values may be empty.
        /// </summary>
        readonly public Dictionary<string, string> MatchDictionary = new Dictionary<string, string>();

        /// <summary>
        /// Prefers the request's Content; with no request it falls back to the response, and it
        /// yields null when neither owner is set.
        /// </summary>
        public Content Content { get => Request == null ? Response?.Content : Request?.Content; }

        public object Parent { get => Request == null ? (object)Response : (object)Request; }

        #region QR related members

        /// <summary>
        /// Null means no level was read, or the text read was not recognised by ISPQRLevels.Get.
        /// </summary>
        public ISPQRLevels QRLevel { get; set; } = null;

        /// <summary>
        /// True once at least one match is stored, whatever its value; empty values count.
        /// </summary>
        public bool HasMatches
        {
            get
            {
                var dictionary = MatchDictionary;
                if (dictionary == null)
                {
                    return false;
                }
                return dictionary.Any();
            }
        }
        #endregion

        public ISPData(ISPRequest request)
        {
            Request = request;
        }

        public ISPData(ISPResponse response)
        {
            Response = response;
        }

        /// <summary>
        /// A repeated key overwrites the earlier value, so the last occurrence wins; this overload
        /// rejects only a null key, while the string overload also rejects an empty one.
        /// </summary>
        public void AppendMatch(KeyValuePair<string, string> match)
        {
            if (match.Key == null)
            {
                return;
            }

            if (MatchDictionary.ContainsKey(match.Key))
            {
                MatchDictionary[match.Key] = match.Value;
            }
            else
            {
                MatchDictionary.Add(match.Key, match.Value);
            }
        }

        /// <summary>
        /// A null or empty key is ignored; a null or empty value is kept and later produces an
        /// element without text.
        /// </summary>
        public void AppendMatch(string key, string value)
        {
            if (string.IsNullOrEmpty(key))
            {
                return;
            }

            KeyValuePair<string, string> match = new KeyValuePair<string, string>(key, value);
            AppendMatch(match);
        }

        /// <summary>
        /// Creates the 'data' element from xmlDoc, so xmlDoc must not be null. Example: a set
        /// QRLevel and the matches value='' and bbid='A1' give a qrlevel child, an empty value
        /// child and a bbid child containing A1.
        /// </summary>
        public XmlNode GenXml(XmlPosDocument xmlDoc, bool verbose)
        {
            string name = "data";
            var xmlData = xmlDoc.CreateElement(name) as XmlPosElement;

            GenXmlAttributes(xmlData, verbose);
            GenXmlElements(xmlData, verbose);
            return xmlData;
        }

        private void GenXmlAttributes(XmlPosElement xmlData, bool verbose)
        {
            // no attributes
        }

        public virtual void GenXmlElements(XmlPosElement xmlData, bool verbose)
        {
            if (xmlData == null)
            {
                return;
            }

            XmlPosDocument xmlDoc = xmlData.OwnerDocument as XmlPosDocument;
            if (xmlDoc == null)
            {
                return;
            }

            // The level is written through its Code property, and only when a level was loaded or
            // set.
            if (QRLevel != null)
            {
                Content.GenElement(xmlDoc, xmlData, "qrlevel", QRLevel.Code);
            }

            if (MatchDictionary != null)
            {
                foreach (var match in MatchDictionary)
                {
                    // Each key becomes the element name directly, so every key must be a valid XML
                    // name.
                    var me = xmlDoc.CreateElement(match.Key) as XmlPosElement;
                    // An empty value leaves the element without text, giving for instance
                    // <value/>.
                    if (!string.IsNullOrEmpty(match.Value))
                    {
                        me.InnerText = match.Value;
                    }
                    xmlData.AppendChild(me);
                }
            }
        }

        /// <summary>
        /// Anything not recognised is logged as a warning; it fails validation only when the
        /// matching Content flag is on and a validation object was passed.
        /// </summary>
        public void LoadXml(XmlNode node, IValidation validation)
        {
            if (node == null)
            {
                return;
            }

            foreach (XmlAttribute me in node.Attributes)
            {
                if (!LoadXmlAttributes(me.Name, me.Value, validation))
                {
                    var message = ".loadxml() unknown attribute '" + me.Name + "'";
                    Log.Log.Warning(message);
                    if (Content.UnknownAttributeIsLoadError && validation != null)
                    {
                        validation.Fail(this, GetType().FullName + message, "");
                    }
                }
            }
            foreach (XmlNode ce in node.ChildNodes)
            {
                if (!LoadXmlElements(ce.Name, ce, validation))
                {
                    var message = ".loadxml() unknown element '" + ce.Name + "'";
                    Log.Log.Warning(message);
                    if (Content.UnknownElementIsLoadError && validation != null)
                    {
                        validation.Fail(this, GetType().FullName + message, "");
                    }
                }
            }
        }

        private bool LoadXmlAttributes(string name, string val, IValidation validation)
        {
            try
            {
                switch (name?.ToLower())
                {
                    // Matched case-insensitively. An unknown value is logged and may fail
                    // validation, but it still counts as handled and leaves QRLevel null.
                    case "qrlevel":
                        QRLevel = ISPQRLevels.Get(val);
                        if (QRLevel == null)
                        {
                            var message = $".loadxml() unknown attributevalue" + $" '{name}'='{val}'";
                            Log.Log.Warning(message);
                            if (Content.UnknownAttributeValueIsLoadError && validation != null)
                            {
                                validation.Fail(this, GetType().FullName + message + "'", "");
                            }
                        }
                        return true;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                Log.Log.Critical("LoadXmlAttributes", e);
            }
            // Reached for unknown attribute names and after an exception; LoadXml then reports the
            // attribute as unknown.
            return false;
        }

        private bool LoadXmlElements(string name, XmlNode element, IValidation validation)
        {
            if (element == null)
            {
                return false;
            }

            switch (name?.ToLower())
            {
                case "qrlevel":
                    // Same lookup as the attribute form. Because attributes are read before child
                    // nodes, a qrlevel element overrides a qrlevel attribute on the same node.
                    QRLevel = ISPQRLevels.Get(element.InnerText);
                    if (QRLevel == null)
                    {
                        var message = $".loadxml() unknown elementvalue" + $" '{name}'='{element.InnerText}'";
                        Log.Log.Warning(message);
                        if (Content.UnknownElementValueIsLoadError && validation != null)
                        {
                            validation.Fail(this, GetType().FullName + message, "");
                        }
                    }
                    return true;

                // XML comment nodes are consumed here so they never become matches.
                case "#comment":
                    return true;

                // Every other child node is accepted as a match keyed by its node name with its
                // inner text, e.g. <bbid>A1</bbid> stores bbid=A1, and a repeated bbid replaces
                // the earlier value.
                default:
                    var name_ = element.Name;
                    var value = element.InnerText;
                    AppendMatch(name_, value);
                    return true;
            }
        }
    }
}
