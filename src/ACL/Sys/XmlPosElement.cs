using System.Xml;

namespace ACL.Sys
{
    /// <summary>
    /// An element that knows where it was read. Elements that were created in code, not read,
    /// have no <see cref="FileLocation"/>.
    /// </summary>
    public class XmlPosElement : XmlElement
    {
        public XmlFileLocation FileLocation { get; internal set; }

        protected internal XmlPosElement(string prefix, string localName, string namespaceURI, XmlDocument doc)
            : base(prefix, localName, namespaceURI, doc)
        {
        }
    }
}
