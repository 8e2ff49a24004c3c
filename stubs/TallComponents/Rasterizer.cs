// Stand-in for TallComponents PDF Rasterizer (TallComponents.PDF.Rasterizer). A PDF renderer is not
// rebuilt: PdfPig reads each page, and Draw puts what the page holds onto the Graphics plainly: a white
// page, its images in their boxes and its letters in black along their baselines, in points.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using UglyToad.PdfPig;
using Pig = UglyToad.PdfPig.Content;

namespace TallComponents.PDF.Rasterizer
{
    public class Document
    {
        private readonly PdfDocument pdf;

        public Document(Stream stream)
        {
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            pdf = PdfDocument.Open(ms.ToArray());
        }

        public IEnumerable<Page> Pages => Enumerable.Range(1, pdf.NumberOfPages).Select(n => new Page(pdf.GetPage(n)));
    }

    public class Page
    {
        private readonly Pig.Page page;

        internal Page(Pig.Page page)
        {
            this.page = page;
        }

        /// <summary>In points.</summary>
        public double Width => page.Width;

        public double Height => page.Height;

        public void Draw(Graphics graphics)
        {
            graphics.FillRectangle(Brushes.White, 0, 0, (float)Width, (float)Height);
            foreach (var image in page.GetImages())
            {
                byte[] bytes = image.TryGetPng(out var png) ? png : image.RawBytes.ToArray();
                try
                {
                    using (var bitmap = new Bitmap(new MemoryStream(bytes)))
                        graphics.DrawImage(bitmap, (float)image.Bounds.Left, (float)(Height - image.Bounds.Top), (float)image.Bounds.Width, (float)image.Bounds.Height);
                }
                catch (ArgumentException)
                {
                    // image data that System.Drawing cannot read is left out
                }
            }
            foreach (var letter in page.Letters)
            {
                if (string.IsNullOrWhiteSpace(letter.Value) || letter.PointSize <= 0)
                    continue;
                var state = graphics.Save();
                graphics.TranslateTransform((float)letter.StartBaseLine.X, (float)(Height - letter.StartBaseLine.Y));
                graphics.RotateTransform(-(float)(Math.Atan2(letter.EndBaseLine.Y - letter.StartBaseLine.Y, letter.EndBaseLine.X - letter.StartBaseLine.X) * 180 / Math.PI));
                using (var font = new Font(FontFamily.GenericSansSerif, (float)letter.PointSize, GraphicsUnit.Pixel))
                    graphics.DrawString(letter.Value, font, Brushes.Black, 0, -font.GetHeight() * 0.8f, StringFormat.GenericTypographic);
                graphics.Restore(state);
            }
        }
    }
}
