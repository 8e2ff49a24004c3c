// Part of the Aspose.Words stand-in (Aspose.Words): the node tree. Every node wraps one element of the
// Open XML SDK's tree (DocumentFormat.OpenXml), so a document keeps all it was loaded with; one wrapper
// stands for one element, so nodes can be compared by reference.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using DocumentFormat.OpenXml;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Aspose.Words
{
    /// <summary>
    /// Wraps each Open XML element in one cached node and walks the element tree for parents,
    /// siblings and children, stepping through containers such as hyperlinks and content controls
    /// as if their content sat in the parent. Unlike Aspose, where nodes are objects of their own,
    /// every insert, append or removal here moves or removes the underlying XML elements.
    /// </summary>
    public abstract class Node
    {
        private static readonly ConditionalWeakTable<OpenXmlElement, Node> Wrappers = new ConditionalWeakTable<OpenXmlElement, Node>();

        /// <summary>Containers that hold content but are no node of their own (their content counts as the parent's).</summary>
        private static readonly HashSet<string> Transparent = new HashSet<string> { "hyperlink", "sdt", "sdtContent", "smartTag", "customXml", "ins", "moveTo", "fldSimple", "dir", "bdo" };

        internal const string StandInNamespace = "urn:braretia:stand-in:aspose-words";

        internal readonly OpenXmlElement Xml;
        private DocumentBase document;

        internal Node(DocumentBase document, OpenXmlElement xml)
        {
            this.document = document;
            Xml = xml;
            Wrappers.AddOrUpdate(xml, this);
        }

        internal void SetDocument(DocumentBase doc) => document = doc;

        public abstract NodeType NodeType { get; }

        public virtual bool IsComposite => false;

        public DocumentBase Document => document;

        public CompositeNode ParentNode
        {
            get
            {
                for (var e = Xml.Parent; e != null; e = e.Parent)
                {
                    if (Wrap(e, document) is CompositeNode parent)
                        return parent;
                    if (!Transparent.Contains(e.LocalName))
                        return null;
                }
                return null;
            }
        }

        public Node PreviousSibling => Sibling(-1);

        public Node NextSibling => Sibling(1);

        private Node Sibling(int step)
        {
            var siblings = ParentNode?.ChildNodes;
            if (siblings == null)
                return null;
            int i = siblings.IndexOf(this) + step;
            return i >= 0 && i < siblings.Count ? siblings[i] : null;
        }

        public Range Range => new Range(this);

        public virtual string GetText() => string.Empty;

        public Node Clone(bool isCloneChildren) => Wrap(Xml.CloneNode(isCloneChildren), document);

        public void Remove()
        {
            if (Xml.Parent != null)
                Xml.Remove();
        }

        /// <summary>Text gives the node's text with CR LF line ends; the other formats as the document's Save writes them.</summary>
        public string ToString(SaveFormat saveFormat) => PlainRender.ToText(this, saveFormat);

        /// <summary>The wrapper of an element, made on first use; null for an element that is no node.</summary>
        internal static Node Wrap(OpenXmlElement e, DocumentBase doc)
        {
            if (e == null)
                return null;
            if (Wrappers.TryGetValue(e, out var known))
                return known;
            switch (e)
            {
                case W.Paragraph _: return new Paragraph(doc, e);
                case W.Run r: return Drawing.Shape.IsShape(r) ? new Drawing.Shape(doc, r) : new Run(doc, r);
                case W.BookmarkStart _: return new BookmarkStart(doc, e);
                case W.BookmarkEnd _: return new BookmarkEnd(doc, e);
                case W.Table _: return new Table(doc, e);
                case W.TableRow _: return new Row(doc, e);
                case W.TableCell _: return new Cell(doc, e);
                case W.Body _: return new Body(doc, e);
            }
            if (e.NamespaceUri == StandInNamespace && e.LocalName == "sect")
                return new Section(doc, e);
            return null;
        }

        internal static IEnumerable<Node> ChildrenOf(OpenXmlElement xml, DocumentBase doc)
        {
            foreach (var child in xml.ChildElements)
            {
                var node = Wrap(child, doc);
                if (node != null)
                    yield return node;
                else if (Transparent.Contains(child.LocalName))
                    foreach (var inner in ChildrenOf(child, doc))
                        yield return inner;
            }
        }
    }

    public abstract class CompositeNode : Node
    {
        internal CompositeNode(DocumentBase document, OpenXmlElement xml) : base(document, xml)
        {
        }

        public override bool IsComposite => true;

        public NodeCollection ChildNodes => new NodeCollection(ChildrenOf(Xml, Document).ToList());

        public NodeCollection GetChildNodes(NodeType nodeType, bool isDeep)
        {
            var nodes = isDeep ? Descendants() : ChildrenOf(Xml, Document);
            return new NodeCollection(nodes.Where(n => nodeType == NodeType.Any || n.NodeType == nodeType).ToList());
        }

        internal IEnumerable<Node> Descendants()
        {
            foreach (var child in ChildrenOf(Xml, Document))
            {
                yield return child;
                if (child is CompositeNode composite)
                    foreach (var inner in composite.Descendants())
                        yield return inner;
            }
        }

        public override string GetText()
        {
            var sb = new StringBuilder();
            foreach (var child in ChildrenOf(Xml, Document))
                sb.Append(child.GetText());
            return sb.ToString();
        }

        public Node AppendChild(Node newChild)
        {
            Detach(newChild);
            Xml.AppendChild(newChild.Xml);
            return newChild;
        }

        public Node InsertBefore(Node newChild, Node refChild)
        {
            if (refChild == null)
                return AppendChild(newChild);
            Detach(newChild);
            refChild.Xml.InsertBeforeSelf(newChild.Xml);
            return newChild;
        }

        public Node InsertAfter(Node newChild, Node refChild)
        {
            Detach(newChild);
            if (refChild == null)
            {
                var first = ChildrenOf(Xml, Document).FirstOrDefault();
                if (first == null)
                    Xml.AppendChild(newChild.Xml);
                else
                    first.Xml.InsertBeforeSelf(newChild.Xml);
            }
            else
            {
                refChild.Xml.InsertAfterSelf(newChild.Xml);
            }
            return newChild;
        }

        public Node RemoveChild(Node oldChild)
        {
            oldChild.Remove();
            return oldChild;
        }

        public void RemoveAllChildren()
        {
            foreach (var child in ChildrenOf(Xml, Document).ToList())
                child.Remove();
        }

        /// <summary>
        /// Aspose throws when the new child was made by another document; here the node is taken
        /// from wherever it sits and adopted by this document.
        /// </summary>
        private void Detach(Node node)
        {
            node.Remove();
            node.SetDocument(Document);
        }
    }

    public abstract class DocumentBase : CompositeNode
    {
        internal DocumentBase(OpenXmlElement xml) : base(null, xml)
        {
            SetDocument(this);
        }
    }

    /// <summary>A snapshot of nodes taken when it is asked for.</summary>
    public class NodeCollection : IEnumerable<Node>
    {
        /// <summary>
        /// Aspose's NodeCollection is live and follows later changes to the tree; this list stays
        /// as it was when ChildNodes or GetChildNodes built it.
        /// </summary>
        private readonly List<Node> nodes;

        internal NodeCollection(List<Node> nodes)
        {
            this.nodes = nodes;
        }

        public int Count => nodes.Count;

        public Node this[int index] => nodes[index];

        public int IndexOf(Node node) => nodes.IndexOf(node);

        public IEnumerator<Node> GetEnumerator() => nodes.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class SectionCollection : NodeCollection
    {
        internal SectionCollection(List<Node> nodes) : base(nodes)
        {
        }

        public new Section this[int index] => (Section)base[index];
    }
}
