// Part of the Aspose.Words stand-in (Aspose.Words): a Word document, read and written as Office Open
// XML with the Open XML SDK (DocumentFormat.OpenXml). No licence is needed or checked. A .doc (Word 97)
// file is neither read nor written: SaveFormat.Doc writes Office Open XML. PDF, HTML, MHTML and text
// are written plainly by PlainRender; PageCount counts the pages of that plain layout.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Aspose.Words.Saving;
using Aspose.Words.Settings;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Aspose.Words
{
    public class Document : DocumentBase
    {
        private const string RelationshipNamespace = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";

        /// <summary>The package the document was read from (or a blank one); its parts (styles, images, headers) go along on save.</summary>
        internal readonly WordprocessingDocument Package;

        public Document() : this(new MemoryStream(BlankPackage()), null)
        {
            // A new document holds one section with one empty paragraph.
        }

        public Document(string fileName) : this(new MemoryStream(File.ReadAllBytes(fileName)), null)
        {
        }

        public Document(Stream stream) : this(stream, null)
        {
        }

        public Document(Stream stream, LoadOptions loadOptions)
            : base(new OpenXmlUnknownElement("aw", "doc", StandInNamespace))
        {
            // The load options are not read here. Aspose.Words uses them, for example for a
            // password.
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            var bytes = ms.ToArray();
            // Only .docx content loads here. Aspose.Words also reads .doc, RTF and other formats.
            if (bytes.Length < 4 || bytes[0] != 'P' || bytes[1] != 'K')
                throw new UnsupportedFileFormatException("The stand-in reads Office Open XML (.docx) documents only.");
            Package = WordprocessingDocument.Open(Writable(bytes), true);
            Split(Package.MainDocumentPart.Document.Body);
        }

        public override NodeType NodeType => NodeType.Document;

        public ViewOptions ViewOptions { get; } = new ViewOptions();

        public SectionCollection Sections => new SectionCollection(ChildrenOf(Xml, this).ToList());

        public Section LastSection => (Section)ChildrenOf(Xml, this).LastOrDefault();

        public int PageCount => PlainRender.Layout(this).Count;

        /// <summary>The plain layout is made again on each read of PageCount.</summary>
        public void UpdatePageLayout()
        {
        }

        public void Save(Stream stream, SaveFormat saveFormat)
        {
            var bytes = SaveBytes(saveFormat, null);
            stream.Write(bytes, 0, bytes.Length);
        }

        public void Save(Stream stream, SaveOptions saveOptions)
        {
            var bytes = SaveBytes(saveOptions.SaveFormat, saveOptions);
            stream.Write(bytes, 0, bytes.Length);
        }

        public string ToString(SaveOptions saveOptions) => (saveOptions.SaveFormat == SaveFormat.Doc || saveOptions.SaveFormat == SaveFormat.Docx || saveOptions.SaveFormat == SaveFormat.Pdf)
            ? throw new ArgumentException("Only text, HTML and MHTML are returned as a string.")
            : PlainRender.ToText(this, saveOptions.SaveFormat, saveOptions as HtmlSaveOptions);

        public bool Accept(DocumentVisitor visitor)
        {
            // Only VisitParagraphStart is called here. Aspose.Words also calls the visitor for the
            // document, sections, runs and every other node, at start and end.
            foreach (var paragraph in GetChildNodes(NodeType.Paragraph, true).OfType<Paragraph>())
                if (visitor.VisitParagraphStart(paragraph) == VisitorAction.Stop)
                    return false;
            return true;
        }

        /// <summary>
        /// Appends the sections of another document. The images, headers, footers and links that they
        /// refer to are copied into this document's package; styles stay this document's.
        /// </summary>
        public void AppendDocument(Document srcDoc, ImportFormatMode importFormatMode)
        {
            // importFormatMode is not read. Aspose.Words copies or renames the source styles as
            // the mode asks.
            var ids = new Dictionary<string, string>();
            var srcMain = srcDoc.Package.MainDocumentPart;
            var main = Package.MainDocumentPart;
            foreach (var section in srcDoc.Sections)
            {
                var copy = section.Xml.CloneNode(true);
                foreach (var e in copy.Descendants().Prepend(copy).ToList())
                {
                    foreach (var a in e.GetAttributes().Where(a => a.NamespaceUri == RelationshipNamespace).ToList())
                    {
                        if (!ids.TryGetValue(a.Value, out var newId))
                        {
                            var link = srcMain.HyperlinkRelationships.FirstOrDefault(h => h.Id == a.Value);
                            if (link != null)
                                newId = main.AddHyperlinkRelationship(link.Uri, link.IsExternal).Id;
                            else if (srcMain.Parts.FirstOrDefault(p => p.RelationshipId == a.Value).OpenXmlPart is OpenXmlPart part)
                                newId = main.GetIdOfPart(main.AddPart(part));
                            else
                                newId = a.Value;
                            ids[a.Value] = newId;
                        }
                        e.SetAttribute(new OpenXmlAttribute(a.Prefix, a.LocalName, a.NamespaceUri, newId));
                    }
                }
                Xml.AppendChild(copy);
            }
        }

        #region package

        private static MemoryStream Writable(byte[] bytes)
        {
            var ms = new MemoryStream();
            ms.Write(bytes, 0, bytes.Length);
            ms.Position = 0;
            return ms;
        }

        /// <summary>Moves the body's content into one stand-in element per section; each keeps its w:sectPr.</summary>
        private void Split(W.Body body)
        {
            // Bookmark marks are paired by name while the document is open.
            var names = new Dictionary<string, string>();
            foreach (var s in body.Descendants<W.BookmarkStart>())
            {
                if (s.Id?.Value != null && s.Name?.Value != null)
                    names[s.Id.Value] = s.Name.Value;
                s.Id = s.Name?.Value;
            }
            foreach (var e in body.Descendants<W.BookmarkEnd>())
                e.Id = e.Id?.Value != null && names.TryGetValue(e.Id.Value, out var n) ? n : null;

            var sectionBody = new W.Body();
            foreach (var child in body.ChildElements.ToList())
            {
                child.Remove();
                if (child is W.SectionProperties last)
                {
                    AddSection(sectionBody, last);
                    sectionBody = null;
                    continue;
                }
                sectionBody ??= new W.Body();
                sectionBody.AppendChild(child);
                var sectPr = (child as W.Paragraph)?.ParagraphProperties?.SectionProperties;
                if (sectPr != null)
                {
                    sectPr.Remove();
                    AddSection(sectionBody, sectPr);
                    sectionBody = null;
                }
            }
            if (sectionBody != null)
                AddSection(sectionBody, new W.SectionProperties());
        }

        private void AddSection(W.Body sectionBody, W.SectionProperties sectPr)
        {
            var section = new OpenXmlUnknownElement("aw", "sect", StandInNamespace);
            section.AppendChild(sectionBody);
            section.AppendChild(sectPr);
            Xml.AppendChild(section);
        }

        private byte[] SaveBytes(SaveFormat saveFormat, SaveOptions options)
        {
            switch (saveFormat)
            {
                case SaveFormat.Doc:
                case SaveFormat.Docx:
                    return SaveDocx();
                case SaveFormat.Pdf:
                    return PlainRender.Pdf(this);
                default:
                    return ((options as HtmlSaveOptions)?.Encoding ?? Encoding.UTF8).GetBytes(PlainRender.ToText(this, saveFormat, options as HtmlSaveOptions));
            }
        }

        /// <summary>Joins the sections into one w:body (a section's w:sectPr in its last paragraph) and writes a copy of the package with it.</summary>
        private byte[] SaveDocx()
        {
            var body = new W.Body();
            var sections = Sections.Cast<Section>().ToList();
            for (int i = 0; i < sections.Count; i++)
            {
                foreach (var child in sections[i].Body.Xml.ChildElements)
                    body.AppendChild(child.CloneNode(true));
                var sectPr = (W.SectionProperties)(sections[i].Properties ?? new W.SectionProperties()).CloneNode(true);
                if (i == sections.Count - 1)
                {
                    body.AppendChild(sectPr);
                    break;
                }
                if (!(body.LastChild is W.Paragraph last) || last.ParagraphProperties?.SectionProperties != null)
                    last = body.AppendChild(new W.Paragraph());
                (last.ParagraphProperties ??= new W.ParagraphProperties()).SectionProperties = sectPr;
            }
            // Bookmarks get numbers again; an end finds the open start of its name.
            int next = 0;
            var open = new Dictionary<string, Stack<string>>();
            foreach (var e in body.Descendants().ToList())
            {
                if (e is W.BookmarkStart s)
                {
                    var name = s.Name?.Value ?? string.Empty;
                    s.Id = (next++).ToString();
                    if (!open.TryGetValue(name, out var stack))
                        open[name] = stack = new Stack<string>();
                    stack.Push(s.Id.Value);
                }
                else if (e is W.BookmarkEnd end)
                {
                    if (end.Id?.Value != null && open.TryGetValue(end.Id.Value, out var stack) && stack.Count > 0)
                        end.Id = stack.Pop();
                    else
                        end.Remove();
                }
            }

            var ms = new MemoryStream();
            using (var copy = (WordprocessingDocument)Package.Clone(ms, true))
            {
                copy.MainDocumentPart.Document.Body = body;
                copy.MainDocumentPart.Document.Save();
            }
            return ms.ToArray();
        }

        private static byte[] BlankPackage()
        {
            var ms = new MemoryStream();
            using (var package = WordprocessingDocument.Create(ms, WordprocessingDocumentType.Document))
            {
                var main = package.AddMainDocumentPart();
                main.Document = new W.Document(new W.Body(
                    new W.Paragraph(),
                    new W.SectionProperties(
                        new W.PageSize { Width = 11906U, Height = 16838U },
                        new W.PageMargin { Top = 1440, Right = 1440U, Bottom = 1440, Left = 1440U, Header = 708U, Footer = 708U, Gutter = 0U })));
                var styles = main.AddNewPart<StyleDefinitionsPart>();
                styles.Styles = new W.Styles(
                    new W.DocDefaults(new W.RunPropertiesDefault(new W.RunPropertiesBaseStyle(
                        new W.RunFonts { Ascii = "Times New Roman", HighAnsi = "Times New Roman" },
                        new W.FontSize { Val = "24" }))),
                    new W.Style(new W.StyleName { Val = "Normal" }) { Type = W.StyleValues.Paragraph, StyleId = "Normal", Default = true });
            }
            return ms.ToArray();
        }

        #endregion package
    }

    public class UnsupportedFileFormatException : Exception
    {
        public UnsupportedFileFormatException(string message) : base(message)
        {
        }
    }

    /// <summary>Visits the document's paragraphs in order.</summary>
    public abstract class DocumentVisitor
    {
        public virtual VisitorAction VisitParagraphStart(Paragraph paragraph) => VisitorAction.Continue;
    }
}
