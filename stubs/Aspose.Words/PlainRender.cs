// Part of the Aspose.Words stand-in (Aspose.Words): no served package lays out a Word document, so PDF,
// HTML, MHTML and text are written plainly from what the document holds: its paragraphs line by line
// (a table row as one line), its pictures, a new page for each section and each page break. The PDF
// goes through PDFsharp on A4 pages with 72 pt margins; PageCount counts the same pages.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Aspose.Words.Saving;
using PdfSharp.Drawing;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Aspose.Words
{
    /// <summary>
    /// Lays the document out as pages of text lines and pictures, then draws those pages to PDF;
    /// text, HTML and MHTML are built straight from the node tree. Aspose lays pages out from each
    /// section's page setup and each run's fonts; here every page is A4 and all text is Times New
    /// Roman.
    /// </summary>
    internal static class PlainRender
    {
        private const double PageWidth = 595, PageHeight = 842, Margin = 72;

        /// <summary>A line of text or a picture at its place on a page.</summary>
        internal class Item
        {
            public double Y, Height, Width;
            public string Text;
            public double Size;
            public bool Bold;
            public byte[] Image;
        }

        internal static List<List<Item>> Layout(Document document)
        {
            Stubs.Shared.PlainFonts.Install();
            var pages = new List<List<Item>>();
            double y = 0;
            var measure = XGraphics.CreateMeasureContext(new XSize(PageWidth, PageHeight), XGraphicsUnit.Point, XPageDirection.Downwards);

            void NewPage()
            {
                pages.Add(new List<Item>());
                y = Margin;
            }
            void Place(Item item)
            {
                if (y + item.Height > PageHeight - Margin && pages.Last().Count > 0)
                    NewPage();
                item.Y = y;
                y += item.Height;
                pages.Last().Add(item);
            }
            void Text(string text, double size, bool bold)
            {
                var font = new XFont("Times New Roman", size, bold ? XFontStyleEx.Bold : XFontStyleEx.Regular);
                var line = new StringBuilder();
                foreach (var word in text.Split(' '))
                {
                    string attempt = line.Length == 0 ? word : line + " " + word;
                    if (line.Length > 0 && measure.MeasureString(attempt, font).Width > PageWidth - 2 * Margin)
                    {
                        Place(new Item { Text = line.ToString(), Size = size, Bold = bold, Height = size * 1.2 });
                        line.Clear().Append(word);
                    }
                    else
                    {
                        line.Clear().Append(attempt);
                    }
                }
                Place(new Item { Text = line.ToString(), Size = size, Bold = bold, Height = size * 1.2 });
            }
            void Block(Node node)
            {
                if (node is Table table)
                {
                    foreach (var row in table.GetChildNodes(NodeType.Row, false))
                        Text(string.Join("   ", ((CompositeNode)row).GetChildNodes(NodeType.Cell, false).Select(c => c.GetText().TrimEnd('\a').Replace('\r', ' ').Trim())), 12, false);
                    return;
                }
                if (!(node is Paragraph paragraph))
                    return;
                // Aspose formats each run on its own; here the size and bold of the paragraph's
                // first run hold for the whole paragraph. Where no run gives a size, it is 12 pt,
                // and w:sz 24 half-points also gives 12 pt.
                var firstRun = paragraph.Descendants().OfType<Run>().FirstOrDefault();
                double size = FontSize(firstRun);
                bool bold = firstRun != null && ((W.Run)firstRun.Xml).RunProperties?.Bold != null;
                var text = new StringBuilder();
                bool any = false;
                void Flush(bool force)
                {
                    if (text.Length > 0 || force)
                        Text(text.ToString(), size, bold);
                    any |= text.Length > 0 || force;
                    text.Clear();
                }
                foreach (var inline in paragraph.Descendants())
                {
                    if (inline is Drawing.Shape shape && shape.Image is var (bytes, _, width, height))
                    {
                        Flush(false);
                        double scale = Math.Min(1, (PageWidth - 2 * Margin) / Math.Max(1, width));
                        Place(new Item { Image = bytes, Width = width * scale, Height = height * scale });
                        any = true;
                    }
                    else if (inline is Run run)
                    {
                        foreach (char c in run.Text)
                        {
                            if (c == '\f')
                            {
                                Flush(false);
                                NewPage();
                            }
                            else if (c == '\v' || c == '\r' || c == '\n')
                            {
                                Flush(true);
                            }
                            else
                            {
                                text.Append(c == '\t' ? ' ' : c);
                            }
                        }
                    }
                }
                if (text.Length > 0 || !any)
                    Flush(true);
            }

            foreach (Section section in document.Sections)
            {
                NewPage();
                foreach (var node in section.Body.ChildNodes)
                    Block(node);
            }
            if (pages.Count == 0)
                NewPage();
            return pages;
        }

        private static double FontSize(Run run)
        {
            var sz = ((W.Run)run?.Xml)?.RunProperties?.FontSize?.Val?.Value;
            return double.TryParse(sz, out double halfPoints) && halfPoints > 0 ? halfPoints / 2 : 12;
        }

        internal static byte[] Pdf(Document document)
        {
            var pdf = new PdfSharp.Pdf.PdfDocument();
            foreach (var page in Layout(document))
            {
                var pdfPage = pdf.AddPage();
                pdfPage.Width = XUnit.FromPoint(PageWidth);
                pdfPage.Height = XUnit.FromPoint(PageHeight);
                using (var gfx = XGraphics.FromPdfPage(pdfPage))
                {
                    foreach (var item in page)
                    {
                        if (item.Image != null)
                        {
                            using (var image = XImage.FromStream(new MemoryStream(item.Image)))
                                gfx.DrawImage(image, Margin, item.Y, item.Width, item.Height);
                        }
                        else if (item.Text.Length > 0)
                        {
                            var font = new XFont("Times New Roman", item.Size, item.Bold ? XFontStyleEx.Bold : XFontStyleEx.Regular);
                            gfx.DrawString(item.Text, font, XBrushes.Black, Margin, item.Y, XStringFormats.TopLeft);
                        }
                    }
                }
            }
            using (var ms = new MemoryStream())
            {
                pdf.Save(ms, false);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// The options argument is never read, so pictures always go into the HTML as data: URIs,
        /// while Aspose honours HtmlSaveOptions settings such as ExportImagesAsBase64.
        /// </summary>
        internal static string ToText(Node node, SaveFormat saveFormat, HtmlSaveOptions options = null)
        {
            switch (saveFormat)
            {
                case SaveFormat.Text:
                    return Text(node);
                case SaveFormat.Html:
                    return Html(node);
                case SaveFormat.Mhtml:
                    const string boundary = "----=_NextPart_stand-in";
                    var html = Convert.ToBase64String(Encoding.UTF8.GetBytes(Html(node)), Base64FormattingOptions.InsertLineBreaks);
                    return "MIME-Version: 1.0\r\nContent-Type: multipart/related;\r\n\ttype=\"text/html\";\r\n\tboundary=\"" + boundary + "\"\r\n\r\n" +
                           "--" + boundary + "\r\nContent-Type: text/html; charset=\"utf-8\"\r\nContent-Transfer-Encoding: base64\r\nContent-Location: document.html\r\n\r\n" +
                           html + "\r\n\r\n--" + boundary + "--\r\n";
                default:
                    throw new ArgumentException("The stand-in gives text, HTML or MHTML as a string.");
            }
        }

        /// <summary>Each paragraph a line ending in CR LF; a line break inside one also as CR LF.</summary>
        private static string Text(Node node)
        {
            switch (node)
            {
                case Paragraph paragraph:
                    return string.Concat(paragraph.Descendants().OfType<Run>().Select(r => r.Text.Replace("\v", "\r\n"))) + "\r\n";
                case CompositeNode composite:
                    return string.Concat(composite.ChildNodes.Select(Text));
                default:
                    return node is Run run ? run.Text : string.Empty;
            }
        }

        /// <summary>Paragraphs, tables, bold runs and pictures (as data: URIs); no styles.</summary>
        private static string Html(Node node)
        {
            var sb = new StringBuilder();
            void Write(Node n)
            {
                switch (n)
                {
                    case Paragraph p:
                        sb.Append("<p>");
                        int length = sb.Length;
                        foreach (var child in p.ChildNodes)
                            Write(child);
                        if (sb.Length == length)
                            sb.Append("&#xa0;");
                        sb.Append("</p>\r\n");
                        break;
                    case Table t:
                        sb.Append("<table border=\"1\" cellspacing=\"0\">\r\n");
                        foreach (var child in t.ChildNodes)
                            Write(child);
                        sb.Append("</table>\r\n");
                        break;
                    case Row r:
                        sb.Append("<tr>");
                        foreach (var child in r.ChildNodes)
                            Write(child);
                        sb.Append("</tr>\r\n");
                        break;
                    case Cell c:
                        sb.Append("<td>");
                        foreach (var child in c.ChildNodes)
                            Write(child);
                        sb.Append("</td>");
                        break;
                    case Drawing.Shape shape:
                        if (shape.Image is var (bytes, contentType, width, height))
                            sb.Append(FormattableString.Invariant($"<img src=\"data:{contentType};base64,{Convert.ToBase64String(bytes)}\" width=\"{Math.Round(width * 96 / 72)}\" height=\"{Math.Round(height * 96 / 72)}\" alt=\"\" />"));
                        break;
                    case Run run:
                        var text = WebUtility.HtmlEncode(run.Text).Replace("\v", "<br />").Replace("\f", "<br style=\"page-break-before:always\" />").Replace("\t", "&#x9;");
                        sb.Append(((W.Run)run.Xml).RunProperties?.Bold != null ? "<b>" + text + "</b>" : text);
                        break;
                    case CompositeNode composite:
                        foreach (var child in composite.ChildNodes)
                            Write(child);
                        break;
                }
            }
            Write(node);
            return "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n" +
                   "<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n<head>\r\n<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />\r\n<title></title>\r\n</head>\r\n<body>\r\n" +
                   sb + "</body>\r\n</html>";
        }
    }
}
