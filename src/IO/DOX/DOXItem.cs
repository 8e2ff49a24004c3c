/*
 * Represents one item inside a DOX sequence, holding its card, its length and an ordered list of
 * child elements and sequences. LoadXml builds that list from the children of an "item" node.
 * GenXml writes it back, leaving out card and length when the owning primitive has a request.
 * While writing, an element with a banned tag is skipped when it is empty, and it stops the whole
 * generation with an exception when it carries a value.
 */
using System;
using System.Xml;

namespace BRARETIA.IO.DOX
{
    public class DOXItem : DOXTagObjectContainer
    {
        /// <summary>
        /// Geeft de primitive terug indien gekoppeld aan een DOXPrimitive
        /// </summary>
        public Primitive Primitive
        {
            // The primitive is reached through the parent sequence. An item without a parent
            // therefore has none, and GenXml then writes full metadata.
            get
            {
                if (this.Parent == null) return null;
                return this.Parent.Primitive;
            }
        }

        public DOXSequence Parent { get; set; }
        public uint Card { get; set; }
        public uint Length { get; set; }

        /// <summary>
        /// The constructor is internal and takes the owning sequence, so every item is created with
        /// its parent already set.
        /// </summary>
        internal DOXItem(DOXSequence parent)
        {
            this.Parent = parent;
        }

        public XmlNode GenXml(ACL.Sys.XmlPosDocument xmlDoc)
        {
            ACL.Sys.XmlPosElement node = (ACL.Sys.XmlPosElement)xmlDoc.CreateElement("item");

            bool includeRequestMetadata = true;
            if (this.Primitive != null)
            {
                if (this.Primitive.Request != null)
                {
                    includeRequestMetadata = false;
                }
            }

            // A card or length of zero is treated as unset and is not written.
            if (includeRequestMetadata && Card > 0) node.SetAttribute("card", this.Card.ToString());
            if (includeRequestMetadata && Length > 0) node.SetAttribute("len", Length.ToString());

            // Children are written in list order. Each child is tested for element and for
            // sequence separately, and one that is neither is skipped.
            foreach (DOXTagObject tagObject in this.TagObjectList)
            {
                if (tagObject.IsElement)
                {
                    DOXElement element = tagObject as DOXElement;
                    // An empty banned element is dropped without notice. A banned element holding
                    // a value throws InvalidOperationException, which aborts the whole XML output
                    // instead of writing the tag.
                    if (!DOXElement.IsTagBanned(element.Tag))
                    {
                        XmlNode elementNode = element.GenXml(xmlDoc);
                        node.AppendChild(elementNode);
                    }
                    else
                    {
                        if(!string.IsNullOrEmpty(element.Value))
                        {
                            throw new InvalidOperationException("system tried to query a banned tag");
                        }
                    }
                }
                // Sequences are appended without any ban check at this level.
                if (tagObject.IsSequence)
                {
                    XmlNode sequenceNode = (tagObject as DOXSequence).GenXml(xmlDoc);
                    node.AppendChild(sequenceNode);
                }
            }

            return node;
        }

        public void LoadXml(XmlNode node, ACL.Data.IValidation validation)
        {
            if (node == null) return;
            foreach (XmlAttribute xmlAttribute in node.Attributes)
            {
                if (!LoadXmlAttributes(xmlAttribute.Name, xmlAttribute.Value, validation))
                {
                    string message = ".loadxml() unknown attribute '" + xmlAttribute.Name + "'";
                    BRARETIA.IO.Log.Log.Warning(message);
                    if (BRARETIA.IO.Content.UnknownAttributeIsLoadError)
                    {
                        if (validation != null) validation.Fail(this, GetType().FullName + message, "");
                    }
                }
            }
            foreach (XmlNode childNode in node.ChildNodes)
            {
                if (!LoadXmlElements(childNode.Name, childNode, validation))
                {
                    string message = ".loadxml() unknown element '" + childNode.Name + "'";
                    BRARETIA.IO.Log.Log.Warning(message);
                    if (BRARETIA.IO.Content.UnknownElementIsLoadError)
                    {
                        if (validation != null) validation.Fail(this, GetType().FullName + message, "");
                    }
                }
            }
        }
        private bool LoadXmlAttributes(string name, string val, ACL.Data.IValidation validation)
        {
            try
            {
                // Both "len" and "length" set Length. A value LoadUInt cannot parse throws, is
                // logged as critical and returns false, so LoadXml then also reports it as an
                // unknown attribute.
                switch (name?.ToLower())
                {
                    case "length":
                    case "len":
                        Length = BRARETIA.IO.Content.LoadUInt(val);
                        return true;
                    case "card":
                        Card = BRARETIA.IO.Content.LoadUInt(val);
                        return true;
                }
            }
            catch (Exception ex)
            {
                BRARETIA.IO.Log.Log.Critical("LoadXmlAttributes", ex);
            }
            return false;
        }
        private bool LoadXmlElements(string name, XmlNode element, ACL.Data.IValidation validation)
        {
            if (element == null) return false;
            switch (name?.ToLower())
            {
                // "field" and "element" are aliases. Each child is loaded fully before it is
                // appended, so the list follows document order.
                case "field":
                case "element":
                    DOXElement DOXelement = new DOXElement(this);
                    DOXelement.LoadXml(element, validation);
                    AppendElement(DOXelement);
                    return true;
                case "sequence":
                    DOXSequence sequence = new DOXSequence(this);
                    sequence.LoadXml(element, validation);
                    AppendSequence(sequence);
                    return true;
                case "#comment":
                    return true;
                default:
                    return false;
            }
        }

        public override string ToString()
        {
            // Only the card is shown; length and children are left out.
            return "<item card=\"" + Card + "\">";
        }
    }
}
