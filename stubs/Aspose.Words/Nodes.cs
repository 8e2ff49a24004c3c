// Part of the Aspose.Words stand-in (Aspose.Words): sections, bodies, tables, paragraphs, runs and
// bookmark marks, each over its Open XML element. Bookmark marks carry their name in w:id while the
// document is open (Aspose pairs them by name); Document.Save numbers them again.
using System.Linq;
using System.Text;
using DocumentFormat.OpenXml;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Aspose.Words
{
    /// <summary>A section: its body and its section properties (w:sectPr) inside one stand-in element.</summary>
    public class Section : CompositeNode
    {
        /// <summary>
        /// Maps each Word element to the node type Aspose uses and reads text, style names and
        /// header links from the XML itself. Text read back from a run is rebuilt from the run's
        /// child elements, so it need not match the string that was set.
        /// </summary>
        internal Section(DocumentBase document, OpenXmlElement xml) : base(document, xml)
        {
        }

        public override NodeType NodeType => NodeType.Section;

        public Body Body => (Body)ChildrenOf(Xml, Document).First(n => n is Body);

        /// <summary>
        /// Aspose's collection also holds the section's HeaderFooter nodes; this one can only link
        /// or unlink the references in w:sectPr.
        /// </summary>
        public HeaderFooterCollection HeadersFooters => new HeaderFooterCollection(this);

        internal W.SectionProperties Properties => Xml.GetFirstChild<W.SectionProperties>();
    }

    public class HeaderFooterCollection
    {
        private readonly Section section;

        internal HeaderFooterCollection(Section section)
        {
            this.section = section;
        }

        /// <summary>
        /// false: the section gets its own references to the headers and footers that it took from
        /// the sections before it; true: it drops its own, so it shows those of the section before.
        /// </summary>
        public void LinkToPrevious(bool isLinkToPrevious)
        {
            var props = section.Properties;
            if (props == null)
                return;
            if (isLinkToPrevious)
            {
                foreach (var r in props.Elements<W.HeaderFooterReferenceType>().ToList())
                    r.Remove();
                return;
            }
            var sections = ((Document)section.Document).Sections.Cast<Section>().ToList();
            foreach (var earlier in sections.Take(sections.IndexOf(section)).Reverse())
            {
                foreach (var r in earlier.Properties?.Elements<W.HeaderFooterReferenceType>() ?? Enumerable.Empty<W.HeaderFooterReferenceType>())
                {
                    if (!props.Elements<W.HeaderFooterReferenceType>().Any(o => o.LocalName == r.LocalName && o.Type?.Value == r.Type?.Value))
                        props.PrependChild((W.HeaderFooterReferenceType)r.CloneNode(true));
                }
            }
        }
    }

    public abstract class Story : CompositeNode
    {
        internal Story(DocumentBase document, OpenXmlElement xml) : base(document, xml)
        {
        }

        public Paragraph LastParagraph => (Paragraph)ChildrenOf(Xml, Document).LastOrDefault(n => n is Paragraph);
    }

    public class Body : Story
    {
        internal Body(DocumentBase document, OpenXmlElement xml) : base(document, xml)
        {
        }

        public override NodeType NodeType => NodeType.Body;
    }

    public class Table : CompositeNode
    {
        internal Table(DocumentBase document, OpenXmlElement xml) : base(document, xml)
        {
        }

        public override NodeType NodeType => NodeType.Table;
    }

    public class Row : CompositeNode
    {
        internal Row(DocumentBase document, OpenXmlElement xml) : base(document, xml)
        {
        }

        public override NodeType NodeType => NodeType.Row;

        public override string GetText() => base.GetText() + ControlChar.Cell;
    }

    public class Cell : CompositeNode
    {
        internal Cell(DocumentBase document, OpenXmlElement xml) : base(document, xml)
        {
        }

        public override NodeType NodeType => NodeType.Cell;

        public override string GetText()
        {
            var text = base.GetText();
            return (text.EndsWith(ControlChar.ParagraphBreak) ? text.Substring(0, text.Length - 1) : text) + ControlChar.Cell;
        }
    }

    public class Paragraph : CompositeNode
    {
        public Paragraph(DocumentBase doc) : this(doc, new W.Paragraph())
        {
        }

        internal Paragraph(DocumentBase document, OpenXmlElement xml) : base(document, xml)
        {
        }

        public override NodeType NodeType => NodeType.Paragraph;

        public ParagraphFormat ParagraphFormat => new ParagraphFormat(this);

        public override string GetText() => base.GetText() + ControlChar.ParagraphBreak;
    }

    public class ParagraphFormat
    {
        private readonly Paragraph paragraph;

        internal ParagraphFormat(Paragraph paragraph)
        {
            this.paragraph = paragraph;
        }

        /// <summary>The name of the paragraph's style in the style part; "Normal" where it names none.</summary>
        public string StyleName
        {
            get
            {
                var id = ((W.Paragraph)paragraph.Xml).ParagraphProperties?.ParagraphStyleId?.Val?.Value;
                var styles = (paragraph.Document as Document)?.Package.MainDocumentPart?.StyleDefinitionsPart?.Styles;
                var style = styles?.Elements<W.Style>().FirstOrDefault(s => id == null ? s.Type?.Value == W.StyleValues.Paragraph && s.Default?.Value == true : s.StyleId?.Value == id);
                return style?.StyleName?.Val?.Value ?? id ?? "Normal";
            }
        }
    }

    public abstract class Inline : Node
    {
        internal Inline(DocumentBase document, OpenXmlElement xml) : base(document, xml)
        {
        }
    }

    /// <summary>A run of text. Tabs, line and page breaks are held as their control characters.</summary>
    public class Run : Inline
    {
        public Run(DocumentBase doc, string text) : this(doc, new W.Run())
        {
            Text = text;
        }

        internal Run(DocumentBase document, OpenXmlElement xml) : base(document, xml)
        {
        }

        public override NodeType NodeType => NodeType.Run;

        public string Text
        {
            get
            {
                var sb = new StringBuilder();
                foreach (var e in Xml.ChildElements)
                {
                    switch (e)
                    {
                        case W.Text t: sb.Append(t.Text); break;
                        case W.TabChar _: sb.Append('\t'); break;
                        case W.Break b: sb.Append(b.Type?.Value == W.BreakValues.Page ? ControlChar.PageBreak : ControlChar.LineBreak); break;
                        case W.CarriageReturn _: sb.Append(ControlChar.LineBreak); break;
                        // Aspose reads a non-breaking hyphen as ControlChar.NonBreakingHyphenChar,
                        // char 30; this stub turns it into a plain hyphen.
                        case W.NoBreakHyphen _: sb.Append('-'); break;
                    }
                }
                return sb.ToString();
            }
            set
            {
                foreach (var e in Xml.ChildElements.Where(e => !(e is W.RunProperties)).ToList())
                    e.Remove();
                var sb = new StringBuilder();
                void Flush()
                {
                    if (sb.Length > 0)
                        Xml.AppendChild(new W.Text(sb.ToString()) { Space = SpaceProcessingModeValues.Preserve });
                    sb.Clear();
                }
                foreach (char c in value ?? string.Empty)
                {
                    switch (c)
                    {
                        case '\t': Flush(); Xml.AppendChild(new W.TabChar()); break;
                        case '\f': Flush(); Xml.AppendChild(new W.Break { Type = W.BreakValues.Page }); break;
                        case '\v':
                        // Aspose keeps Run.Text as it was set; here a carriage return or line feed
                        // becomes a line break, so "a\rb" reads back as "a\vb".
                        case '\r':
                        case '\n': Flush(); Xml.AppendChild(new W.Break()); break;
                        default: sb.Append(c); break;
                    }
                }
                Flush();
            }
        }

        public override string GetText() => Text;
    }

    public class BookmarkStart : Node
    {
        public BookmarkStart(DocumentBase doc, string name) : this(doc, new W.BookmarkStart { Name = name, Id = name })
        {
        }

        internal BookmarkStart(DocumentBase document, OpenXmlElement xml) : base(document, xml)
        {
        }

        public override NodeType NodeType => NodeType.BookmarkStart;

        public string Name => ((W.BookmarkStart)Xml).Name?.Value;

        public Bookmark Bookmark => new Bookmark(this);
    }

    public class BookmarkEnd : Node
    {
        public BookmarkEnd(DocumentBase doc, string name) : this(doc, new W.BookmarkEnd { Id = name })
        {
        }

        internal BookmarkEnd(DocumentBase document, OpenXmlElement xml) : base(document, xml)
        {
        }

        public override NodeType NodeType => NodeType.BookmarkEnd;

        public string Name => ((W.BookmarkEnd)Xml).Id?.Value;
    }
}
