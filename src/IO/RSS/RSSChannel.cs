/*
 * Models one feed channel, with its metadata fields and an ordered list of items, and renders it
 * as a channel element. GenXml(XmlPosDocument) creates the element and runs the two virtual hooks,
 * attributes first and elements second. The parameterless GenXml places that element in its own
 * document, with a declaration in RSSContent.XmlEncoding, and returns the markup. Element text
 * goes through RSSContent.GenElement, and each item renders itself into the same document.
 */
using ACL.Sys;
using System.Linq;
using System.Xml;


namespace BRARETIA.IO.RSS
{
    public class RSSChannel
    {
        /// <summary>
        /// The owning content, fixed at construction. The constructor does not add the channel to
        /// it, so RSSContent.AppendChannel is still needed for the channel to be rendered with the
        /// content.
        /// </summary>
        public readonly RSSContent Content;

        public bool HasItems => (ItemList?.Any()).GetValueOrDefault();

        public RSSItem FirstItem => ItemList?.FirstOrDefault();

        public RSSItem LastItem => ItemList?.LastOrDefault();

        /// <summary>
        /// Eintrag per Index auslesen. Wenn Index nicht gültig ist, wird null zurückgegeben. Der Index ist Zero-based.
        /// </summary>
        /// <param name="itemIndex">Der Index des zurückgegebenen Eintrags (zero-based).</param>
        /// <returns>Den Eintrag mit dem angegebenen Index oder null wenn Index nicht gültig ist.</returns>
        public RSSItem this[int itemIndex]
        {
            get
            {
                if (ItemList.IsNullOrEmpty()) return null;
                // An out-of-range index returns null instead of throwing. With three items, index
                // 3 or -1 gives null.
                if (itemIndex < 0 || itemIndex >= ItemList.Count) return null;
                return ItemList[itemIndex];
            }
        }

        /// <summary>
        /// Gibt den Eintrag per Titel zurück. Wenn der Titel nicht gefunden wird, wird null zurückgegeben. Der Vergleich des Titels erfolgt ohne Berücksichtigung der Groß- und Kleinschreibung.
        /// </summary>
        /// <param name="itemTitle">Der Titel des Eintrags.</param>
        /// <returns>Den Eintrag mit dem angegebenen Titel bzw. null.</returns>
        public RSSItem this[string itemTitle]
        {
            get
            {
                // Returns the first item in list order whose title matches while ignoring case, so
                // an item whose title repeats an earlier one cannot be reached this way. A null
                // search title matches an item with a null title.
                return ItemList.FirstOrDefault(item => string.Equals(item.Title, itemTitle, System.StringComparison.OrdinalIgnoreCase));
            }
        }

        public void AppendItem(RSSItem item)
        {
            if (item == null) return;
            // Duplicates are judged by List.Contains, which uses the item's Equals. Null and
            // repeated items are ignored without notice, and the list keeps append order.
            if (ItemList.Contains(item)) return;
            ItemList.Add(item);
        }

        public readonly List<RSSItem> ItemList = new();

        public string Title;
        public string Link;
        public string Description;

        public string Language;
        public string Copyright;
        public string ManagingEditor;
        public string WebMaster;

        public DateTime PubDate;
        public DateTime LastBuildDate;
        public string Category;
        public string Generator;
        public string Docs;
        public string Cloud; // sollte ein XmlElement sein
        public string TTL;
        public string Image; // sollte ein XmlElement sein
        public string TextInput; // sollte ein XmlElement sein
        public string SkipHours; // sollte ein XmlElement sein
        public string SkipDays; // sollte ein XmlElement sein

        public RSSChannel(RSSContent content, string title, string link, string description)
        {
            this.Content = content;
            this.Title = title;
            this.Link = link;
            this.Description = description;
        }

        public string GenXml()
        {
            XmlPosDocument xmlDoc = new();

            XmlDeclaration xdecl = xmlDoc.CreateXmlDeclaration("1.0", RSSContent.XmlEncoding.WebName, null);
            xmlDoc.AppendChild(xdecl);

            // In this standalone form the channel is the document root, whereas RSSContent nests
            // channels under an rss element.
            XmlNode xmlContent = GenXml(xmlDoc);
            xmlDoc.AppendChild(xmlContent);
            return xmlDoc.OuterXml;
        }

        public XmlNode GenXml(XmlPosDocument xmlDoc)
        {
            XmlPosElement xmlContent = (XmlPosElement)xmlDoc.CreateElement("channel");
            GenXmlAttributes(xmlContent);
            GenXmlElements(xmlContent);
            return xmlContent;
        }

        /// <summary>
        /// Empty hook for subclasses. It runs before GenXmlElements, so attributes are set before
        /// any child element exists.
        /// </summary>
        protected virtual void GenXmlAttributes(XmlPosElement xmlChannel)
        {
        }

        protected virtual void GenXmlElements(XmlPosElement xmlChannel)
        {
            if (xmlChannel == null) return;

            // Child nodes have to be created by the element's own document, which is why the
            // document is read from OwnerDocument rather than passed in.
            XmlPosDocument xmlDoc = (XmlPosDocument)xmlChannel.OwnerDocument;
            if (xmlDoc == null) return;


            // These three calls run whatever the values are, but GenElement still skips null or
            // empty text. It also turns line breaks into <br/>, written as escaped text.
            RSSContent.GenElement(xmlDoc, xmlChannel, "title", Title);
            RSSContent.GenElement(xmlDoc, xmlChannel, "link", Link);
            RSSContent.GenElement(xmlDoc, xmlChannel, "description", Description);

            if (!string.IsNullOrEmpty(this.Language))
                RSSContent.GenElement(xmlDoc, xmlChannel, "language", this.Language);
            if (!string.IsNullOrEmpty(this.Copyright))
                RSSContent.GenElement(xmlDoc, xmlChannel, "copyright", this.Copyright);
            if (!string.IsNullOrEmpty(this.ManagingEditor))
                RSSContent.GenElement(xmlDoc, xmlChannel, "managingEditor", this.ManagingEditor);
            if (!string.IsNullOrEmpty(this.WebMaster))
                RSSContent.GenElement(xmlDoc, xmlChannel, "webMaster", this.WebMaster);
            // The default DateTime marks a date as unset, and the element is then omitted. Set
            // dates are written with the R (RFC 1123) pattern.
            if (this.PubDate != default(DateTime))
                RSSContent.GenElement(xmlDoc, xmlChannel, "pubDate", this.PubDate.ToString("R"));
            if (this.LastBuildDate != default(DateTime))
                RSSContent.GenElement(xmlDoc, xmlChannel, "lastBuildDate", this.LastBuildDate.ToString("R"));
            if (!string.IsNullOrEmpty(this.Category))
                RSSContent.GenElement(xmlDoc, xmlChannel, "category", this.Category);
            if (!string.IsNullOrEmpty(this.Generator))
                RSSContent.GenElement(xmlDoc, xmlChannel, "generator", this.Generator);
            if (!string.IsNullOrEmpty(this.Docs))
                RSSContent.GenElement(xmlDoc, xmlChannel, "docs", this.Docs);
            if (!string.IsNullOrEmpty(this.Cloud))
                RSSContent.GenElement(xmlDoc, xmlChannel, "cloud", this.Cloud);
            if (!string.IsNullOrEmpty(this.TTL))
                RSSContent.GenElement(xmlDoc, xmlChannel, "ttl", this.TTL);
            if (!string.IsNullOrEmpty(this.Image))
                RSSContent.GenElement(xmlDoc, xmlChannel, "image", this.Image);
            if (!string.IsNullOrEmpty(this.TextInput))
                RSSContent.GenElement(xmlDoc, xmlChannel, "textInput", this.TextInput);
            if (!string.IsNullOrEmpty(this.SkipHours))
                RSSContent.GenElement(xmlDoc, xmlChannel, "skipHours", this.SkipHours);
            if (!string.IsNullOrEmpty(this.SkipDays))
                RSSContent.GenElement(xmlDoc, xmlChannel, "skipDays", this.SkipDays);

            // Items come after all channel metadata, in ItemList order. An item whose GenXml
            // returns null is left out.
            foreach (RSSItem item in this.ItemList)
            {
                XmlNode itemNode = item.GenXml(xmlDoc);
                if (itemNode != null)
                    xmlChannel.AppendChild(itemNode);
            }
        }
    }
}
