// Stand-in for iText 7 (iText.Layout, iText.Layout.Element, iText.IO.Image): a document that lays
// paragraphs out from the top of A4 pages (36 pt margins, 12 pt Helvetica drawn as DejaVu Sans) and
// places images at a fixed position, through PDFsharp.
using System;
using System.IO;
using System.Text;
using PdfSharp.Drawing;

namespace iText.IO.Image
{
    public class ImageData
    {
        internal readonly byte[] Bytes;
        private readonly int width, height;

        internal ImageData(byte[] bytes)
        {
            Bytes = bytes;
            using (var image = XImage.FromStream(new MemoryStream(bytes)))
            {
                width = image.PixelWidth;
                height = image.PixelHeight;
            }
        }

        /// <summary>In pixels (a point each unless the element is scaled).</summary>
        public float GetWidth() => width;

        public float GetHeight() => height;
    }

    public static class ImageDataFactory
    {
        /// <summary>JPEG, PNG, BMP or GIF as PDFsharp reads them.</summary>
        public static ImageData Create(byte[] bytes) => new ImageData(bytes);
    }
}

namespace iText.Layout.Element
{
    public interface IBlockElement
    {
    }

    public class Paragraph : IBlockElement
    {
        internal readonly string Text;

        public Paragraph(string text)
        {
            Text = text ?? string.Empty;
        }
    }

    public class Image
    {
        internal readonly IO.Image.ImageData Data;
        internal float? X, Y;
        internal float Width, Height;

        public Image(IO.Image.ImageData img)
        {
            Data = img;
            Width = img.GetWidth();
            Height = img.GetHeight();
        }

        /// <summary>The lower left corner on the page, in points from the lower left of the page.</summary>
        public Image SetFixedPosition(float left, float bottom)
        {
            X = left;
            Y = bottom;
            return this;
        }

        /// <summary>Scales the image up or down, keeping its proportions, until it fits the box.</summary>
        public Image ScaleToFit(float fitWidth, float fitHeight)
        {
            float scale = Math.Min(fitWidth / Data.GetWidth(), fitHeight / Data.GetHeight());
            Width = Data.GetWidth() * scale;
            Height = Data.GetHeight() * scale;
            return this;
        }
    }
}

namespace iText.Layout
{
    public class Document : IDisposable
    {
        private const double Margin = 36, FontSize = 12, Leading = FontSize * 1.2;
        private readonly Kernel.Pdf.PdfDocument pdf;
        private double y = -1;

        public Document(Kernel.Pdf.PdfDocument pdfDoc)
        {
            pdf = pdfDoc;
            Stubs.Shared.PlainFonts.Install();
        }

        private PdfSharp.Pdf.PdfPage Page => (pdf.GetLastPage() ?? pdf.AddNewPage()).Page;

        /// <summary>The paragraph's lines (its line breaks kept, long lines wrapped at spaces) under what is already on the page.</summary>
        public Document Add(Element.IBlockElement element)
        {
            if (!(element is Element.Paragraph paragraph))
                return this;
            var font = new XFont("Helvetica", FontSize);
            foreach (var text in paragraph.Text.Replace("\r\n", "\n").Split('\n'))
            {
                var page = Page;
                double width = page.Width.Point - 2 * Margin;
                var lineText = new StringBuilder();
                var measure = XGraphics.CreateMeasureContext(new XSize(page.Width.Point, page.Height.Point), XGraphicsUnit.Point, XPageDirection.Downwards);
                foreach (var word in text.Split(' '))
                {
                    string attempt = lineText.Length == 0 ? word : lineText + " " + word;
                    if (lineText.Length > 0 && measure.MeasureString(attempt, font).Width > width)
                    {
                        Line(lineText.ToString(), font);
                        lineText.Clear().Append(word);
                    }
                    else
                    {
                        lineText.Clear().Append(attempt);
                    }
                }
                Line(lineText.ToString(), font);
            }
            return this;
        }

        private void Line(string text, XFont font)
        {
            var page = Page;
            if (y < 0)
                y = Margin;
            if (y + Leading > page.Height.Point - Margin)
            {
                page = pdf.AddNewPage(new Kernel.Geom.PageSize(new Kernel.Geom.Rectangle(0, 0, (float)page.Width.Point, (float)page.Height.Point))).Page;
                y = Margin;
            }
            if (text.Length > 0)
                using (var gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append))
                    gfx.DrawString(text, font, XBrushes.Black, Margin, y, XStringFormats.TopLeft);
            y += Leading;
        }

        /// <summary>An image with a fixed position goes onto the current page there; one without under what is on the page.</summary>
        public Document Add(Element.Image image)
        {
            var page = Page;
            double height = page.Height.Point;
            if (y < 0)
                y = Margin;
            double left = image.X ?? Margin;
            double top = image.Y.HasValue ? height - image.Y.Value - image.Height : y;
            if (!image.Y.HasValue)
                y += image.Height;
            using (var gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append))
            using (var ximage = XImage.FromStream(new MemoryStream(image.Data.Bytes)))
                gfx.DrawImage(ximage, left, top, image.Width, image.Height);
            return this;
        }

        /// <summary>Closes the PDF document too.</summary>
        public void Close() => pdf.Close();

        public void Dispose() => Close();
    }
}
