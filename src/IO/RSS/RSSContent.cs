using ACL.Sys;
using System.Linq;
using System.Text;
using System.Xml;


namespace BRARETIA.IO.RSS
{
    /// <summary>
    /// Root of an RSS 2.0 document; each channel is written as a child of the rss element in list
    /// order.
    /// </summary>
    public class RSSContent
    {
        /// <summary>
        /// ChannelList is readonly and initialised, so the null checks here only guard against null
        /// propagation and yield false or null on an empty list.
        /// </summary>
        public bool HasChannels => (ChannelList?.Any()).GetValueOrDefault();

        public RSSChannel FirstChannel => ChannelList?.FirstOrDefault();

        public RSSChannel LastChannel => ChannelList?.LastOrDefault();

        /// <summary>
        /// Kanal per Index auslesen. Wenn Index nicht gültig ist, wird null zurückgegeben. Der Index ist Zero-based.
        /// </summary>
        /// <param name="channelIndex">Der Index des zurückgegebenen Kanals (zero-based).</param>
        /// <returns>Den Kanal mit dem angegebenen Index oder null wenn Index nicht gültig ist.</returns>
        public RSSChannel this[int channelIndex]
        {
            get
            {
                // Out-of-range indices return null instead of throwing, as do the two-index
                // lookups that build on this.
                if (ChannelList.IsNullOrEmpty()) return null;
                if (channelIndex < 0 || channelIndex >= ChannelList.Count) return null;
                return ChannelList[channelIndex];
            }
        }

        /// <summary>
        /// Gibt den Eintrag per Index aus dem angegebenen Kanal zurück. Wenn der Index nicht gültig ist, wird null zurückgegeben.
        /// </summary>
        /// <param name="channelIndex">Der Index des Kanals (zero-based).</param>
        /// <param name="itemIndex">Der Index des zurückgegebenen Eintrags (zero based).</param>
        /// <returns>Der Eintrag des Kanals mit den angegebenen Index bzw. null.</returns>
        public RSSItem this[int channelIndex, int itemIndex]
        {
            get
            {
                RSSChannel channel = this[channelIndex];
                if (channel == null) return null;

                return channel[itemIndex];
            }
        }

        /// <summary>
        /// Gibt den Eintrag per Titel aus dem angegebenen Kanal zurück. Wenn der Titel nicht gefunden wird, wird null zurückgegeben. Der Vergleich des Titels erfolgt ohne Berücksichtigung der Groß- und Kleinschreibung.
        /// </summary>
        /// <param name="channelIndex">Der Index des Kanals (zero-based).</param>
        /// <param name="itemTitle">Der Titel des Eintrags.</param>
        /// <returns>Der Eintrag des Kanals mit dem angegebenen Titel bzw. null.</returns>
        public RSSItem this[int channelIndex, string itemTitle]
        {
            get
            {
                RSSChannel channel = this[channelIndex];
                if (channel == null) return null;

                return channel[itemTitle];
            }
        }

        public void AppendChannel(RSSChannel channel)
        {
            if (channel == null) return;
            // Duplicates are detected by List.Contains, so the same instance is appended at most
            // once.
            if (ChannelList.Contains(channel)) return;
            ChannelList.Add(channel);
        }

        public readonly List<RSSChannel> ChannelList = new();


        public string Version => "2.0";
        /// <summary>
        /// Static and writable: changing it affects the declaration and stream encoding of every
        /// content and channel.
        /// </summary>
        public static Encoding XmlEncoding = Encoding.UTF8;




        public RSSContent()
        {
        }



        /// <summary>
        /// Returns the whole document as one unindented string with a declaration naming the
        /// encoding.
        /// </summary>
        public string GenXml()
        {
            XmlPosDocument xmlDoc = new();

            XmlDeclaration xdecl = xmlDoc.CreateXmlDeclaration("1.0", XmlEncoding.WebName, null);
            xmlDoc.AppendChild(xdecl);

            XmlNode xmlContent = GenXml(xmlDoc);
            xmlDoc.AppendChild(xmlContent);
            return xmlDoc.OuterXml;
        }

        public void GenXml(string xmlpath)
        {
            if (string.IsNullOrEmpty(xmlpath)) return;

            // The existing file is deleted first so that OpenOrCreate does not leave stale bytes
            // after shorter new output.
            var exists = System.IO.File.Exists(xmlpath);
            if (exists) System.IO.File.Delete(xmlpath);

            using var stream = System.IO.File.Open(xmlpath, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite);
            GenXml(stream);
        }

        public void GenXml(System.IO.Stream xmlstream)
        {
            if (xmlstream == null) return;

            // Disposing the writers also closes the caller's stream; the stream cannot be used
            // after this call.
            using var sw = new System.IO.StreamWriter(xmlstream, XmlEncoding);
            using XmlTextWriter tw = new XmlTextWriter(sw);

            // Format = Inden + Carrage Return if True
            tw.Formatting = System.Xml.Formatting.Indented;
            // Two spaces per nesting level in the written file.
            tw.Indentation = 2;

            // Neues XML-Dokument erstellen
            XmlPosDocument xmlDoc = new();

            // XML-Deklaration hinzufügen (optional, kann weggelassen werden, wenn Standardkodierung benutzt wird)
            XmlDeclaration xdecl = xmlDoc.CreateXmlDeclaration("1.0", XmlEncoding.WebName, null);
            xmlDoc.AppendChild(xdecl);

            // Erzeuge den XML-Kontent
            XmlNode xmlContent = GenXml(xmlDoc);
            xmlDoc.AppendChild(xmlContent);
            xmlDoc.Save(tw);
        }

        /// <summary>
        /// Creates the rss element in the given document but does not append it; the caller decides
        /// where it goes.
        /// </summary>
        public XmlNode GenXml(XmlPosDocument xmlDoc)
        {
            XmlPosElement xmlContent = (XmlPosElement)xmlDoc.CreateElement("rss");
            GenXmlAttributes(xmlContent);
            GenXmlElements(xmlContent);
            return xmlContent;
        }

        protected virtual void GenXmlAttributes(XmlPosElement xmlContent)
        {
            if (xmlContent == null) return;

            xmlContent.SetAttribute("version", this.Version);
        }

        protected virtual void GenXmlElements(XmlPosElement xmlContent)
        {
            if (xmlContent == null) return;

            // The cast assumes the element was created by an XmlPosDocument.
            XmlPosDocument xmlDoc = (XmlPosDocument)xmlContent.OwnerDocument;
            if (xmlDoc == null) return;

            foreach (RSSChannel channel in this.ChannelList)
            {
                XmlNode chNode = channel.GenXml(xmlDoc);
                if (chNode != null)
                    xmlContent.AppendChild(chNode);
            }
        }


        /// <summary>
        /// Null or empty text adds nothing and returns null, so optional fields vanish from the
        /// output.
        /// </summary>
        public static XmlPosElement GenElement(XmlDocument xmlDoc, XmlPosElement xmlParent, string elementName, string elementInnerText)
        {
            if (!string.IsNullOrEmpty(elementInnerText))
            {
                XmlPosElement xmlElement = (XmlPosElement)xmlDoc.CreateElement(elementName);
                // The break is set as text, so it is escaped and written as &lt;br/&gt;, not as a
                // child element.
                xmlElement.InnerText = elementInnerText.Replace(System.Environment.NewLine, "<br/>");
                xmlParent.AppendChild(xmlElement);

                return xmlElement;
            }
            return null;
        }

        public static XmlText GenText(XmlDocument xmlDoc, XmlPosElement xmlParent, string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                XmlText xmlElement = xmlDoc.CreateTextNode(text);
                xmlParent.AppendChild(xmlElement);

                return xmlElement;
            }
            return null;
        }

        public static XmlComment GenComment(XmlDocument xmlDoc, XmlPosElement xmlParent, string comment)
        {
            if (!string.IsNullOrEmpty(comment))
            {
                XmlComment xmlElement = xmlDoc.CreateComment(comment);
                xmlParent.AppendChild(xmlElement);

                return xmlElement;
            }
            return null;
        }
    }
}
