// Part of the Aspose.Words stand-in (Aspose.Words, Aspose.Words.Drawing): writes text, bookmarks and
// pictures at a cursor; a picture is a run holding an inline drawing whose image is a part of the package.
using System.Globalization;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Aspose.Words
{
    public class Font
    {
        public bool Bold { get; set; }

        /// <summary>In points.</summary>
        public double Size { get; set; } = 12;
    }

    public class DocumentBuilder
    {
        private readonly Document document;
        private Paragraph paragraph;
        /// <summary>The node before which the builder writes; null: at the end of the paragraph.</summary>
        private Node before;

        /// <summary>The cursor starts at the beginning of the document.</summary>
        public DocumentBuilder(Document doc)
        {
            document = doc;
            paragraph = doc.GetChildNodes(NodeType.Paragraph, true).OfType<Paragraph>().FirstOrDefault();
            if (paragraph == null)
            {
                paragraph = new Paragraph(doc);
                doc.LastSection.Body.AppendChild(paragraph);
            }
            before = paragraph.ChildNodes.FirstOrDefault();
        }

        public Font Font { get; } = new Font();

        public void Write(string text)
        {
            var run = new Run(document, text);
            var props = new W.RunProperties();
            if (Font.Bold)
                props.AppendChild(new W.Bold());
            props.AppendChild(new W.FontSize { Val = ((int)System.Math.Round(Font.Size * 2)).ToString(CultureInfo.InvariantCulture) });
            run.Xml.PrependChild(props);
            Insert(run);
        }

        public void Writeln(string text)
        {
            Write(text);
            Writeln();
        }

        /// <summary>Ends the paragraph: what follows the cursor moves into a new paragraph, where the cursor goes.</summary>
        public void Writeln()
        {
            var next = new Paragraph(document);
            var props = ((W.Paragraph)paragraph.Xml).ParagraphProperties;
            if (props != null)
                next.Xml.AppendChild(props.CloneNode(true));
            if (before != null)
            {
                var rest = paragraph.ChildNodes.Skip(paragraph.ChildNodes.IndexOf(before)).ToList();
                foreach (var node in rest)
                    next.AppendChild(node);
            }
            paragraph.ParentNode.InsertAfter(next, paragraph);
            paragraph = next;
            before = next.ChildNodes.FirstOrDefault();
        }

        public BookmarkStart StartBookmark(string bookmarkName) => (BookmarkStart)Insert(new BookmarkStart(document, bookmarkName));

        public BookmarkEnd EndBookmark(string bookmarkName) => (BookmarkEnd)Insert(new BookmarkEnd(document, bookmarkName));

        /// <summary>Puts the cursor right after the bookmark's start.</summary>
        public bool MoveToBookmark(string bookmarkName)
        {
            var start = document.Range.Bookmarks[bookmarkName]?.BookmarkStart;
            if (!(start?.ParentNode is Paragraph parent))
                return false;
            paragraph = parent;
            before = start.NextSibling;
            return true;
        }

        /// <summary>Inserts the image as a PNG at the cursor, width and height in points.</summary>
        public Drawing.Shape InsertImage(System.Drawing.Image image, double width, double height)
        {
            var main = document.Package.MainDocumentPart;
            var part = main.AddImagePart(ImagePartType.Png);
            using (var ms = new MemoryStream())
            {
                image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                ms.Position = 0;
                part.FeedData(ms);
            }
            long cx = (long)(width * 12700), cy = (long)(height * 12700);
            int id = document.Xml.Descendants().Where(e => e.LocalName == "docPr").Select(e => int.TryParse(e.GetAttribute("id", "").Value, out int n) ? n : 0).DefaultIfEmpty(0).Max() + 1;
            string xml = string.Format(CultureInfo.InvariantCulture,
                "<w:drawing xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\" xmlns:wp=\"http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing\" xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" xmlns:pic=\"http://schemas.openxmlformats.org/drawingml/2006/picture\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\">" +
                "<wp:inline distT=\"0\" distB=\"0\" distL=\"0\" distR=\"0\"><wp:extent cx=\"{0}\" cy=\"{1}\"/><wp:docPr id=\"{2}\" name=\"Picture {2}\"/>" +
                "<a:graphic><a:graphicData uri=\"http://schemas.openxmlformats.org/drawingml/2006/picture\"><pic:pic><pic:nvPicPr><pic:cNvPr id=\"{2}\" name=\"image{2}.png\"/><pic:cNvPicPr/></pic:nvPicPr>" +
                "<pic:blipFill><a:blip r:embed=\"{3}\"/><a:stretch><a:fillRect/></a:stretch></pic:blipFill>" +
                "<pic:spPr><a:xfrm><a:off x=\"0\" y=\"0\"/><a:ext cx=\"{0}\" cy=\"{1}\"/></a:xfrm><a:prstGeom prst=\"rect\"><a:avLst/></a:prstGeom></pic:spPr></pic:pic></a:graphicData></a:graphic></wp:inline></w:drawing>",
                cx, cy, id, main.GetIdOfPart(part));
            var run = new W.Run(new W.Drawing(xml));
            return (Drawing.Shape)Insert(Node.Wrap(run, document));
        }

        private Node Insert(Node node)
        {
            paragraph.InsertBefore(node, before);
            return node;
        }
    }
}

namespace Aspose.Words.Drawing
{
    /// <summary>A picture: a run that holds a drawing (or a VML picture).</summary>
    public class Shape : Inline
    {
        /// <summary>
        /// Unlike Aspose.Words, where a shape is a composite node that can hold its own paragraphs,
        /// this stub's shape is a leaf node that wraps a run and has no child nodes.
        /// </summary>
        internal Shape(DocumentBase document, OpenXmlElement xml) : base(document, xml)
        {
        }

        public override NodeType NodeType => NodeType.Shape;

        internal static bool IsShape(W.Run run) => run.Elements<W.Drawing>().Any() || run.Elements<W.Picture>().Any();

        /// <summary>The image bytes and the shown size in points, or null.</summary>
        internal (byte[] Bytes, string ContentType, double Width, double Height)? Image
        {
            get
            {
                var blip = Xml.Descendants().FirstOrDefault(e => e.LocalName == "blip");
                var id = blip?.GetAttributes().FirstOrDefault(a => a.LocalName == "embed").Value;
                if (id == null || !(Document is Document doc))
                    return null;
                if (!(doc.Package.MainDocumentPart.GetPartById(id) is ImagePart part))
                    return null;
                var extent = Xml.Descendants().FirstOrDefault(e => e.LocalName == "extent");
                double Emu(string name) => long.TryParse(extent?.GetAttributes().FirstOrDefault(a => a.LocalName == name).Value, out long v) ? v / 12700.0 : 0;
                using (var s = part.GetStream())
                using (var ms = new MemoryStream())
                {
                    s.CopyTo(ms);
                    return (ms.ToArray(), part.ContentType, Emu("cx"), Emu("cy"));
                }
            }
        }
    }
}
