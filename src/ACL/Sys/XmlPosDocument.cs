using System.Xml;

namespace ACL.Sys
{
    /// <summary>
    /// An XmlDocument whose elements are <see cref="XmlPosElement"/>s. While a document is read
    /// through an XmlReader (Load, LoadXml, LoadFromFile), each element keeps the line and
    /// position it was read from.
    /// </summary>
    public class XmlPosDocument : XmlDocument
    {
        private IXmlLineInfo _LineInfo;

        /// <summary>The file that was loaded by <see cref="LoadFromFile"/>, or set by the caller.</summary>
        public string FilePath { get; set; }

        public void LoadFromFile(string path)
        {
            FilePath = path;
            using (var reader = XmlReader.Create(path, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
                Load(reader);
        }

        public override void Load(XmlReader reader)
        {
            _LineInfo = reader as IXmlLineInfo;
            try
            {
                base.Load(reader);
            }
            finally
            {
                _LineInfo = null;
            }
        }

        public new XmlPosElement CreateElement(string name) => (XmlPosElement)base.CreateElement(name);

        public override XmlElement CreateElement(string prefix, string localName, string namespaceURI)
        {
            var element = new XmlPosElement(prefix, localName, namespaceURI, this);
            if (_LineInfo != null && _LineInfo.HasLineInfo())
                element.FileLocation = new XmlFileLocation(_LineInfo.LineNumber, _LineInfo.LinePosition);
            return element;
        }
    }
}
