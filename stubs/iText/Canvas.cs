// Stand-in for iText 7 (iText.Kernel.Pdf.Canvas, iText.Kernel.Pdf.Extgstate, iText.Kernel.Colors,
// iText.Kernel.Font): drawing on a page in PDF coordinates (origin bottom left), handed to PDFsharp's
// XGraphics, which appends its content to the page. Fonts are DejaVu Sans (Stubs.Shared.PlainFonts).
using System.Collections.Generic;
using PdfSharp.Drawing;

namespace iText.Kernel.Pdf.Canvas
{
    public class PdfCanvas
    {
        private readonly XGraphics gfx;
        private readonly double pageHeight;
        private readonly Stack<(XGraphicsState State, float Opacity, Colors.Color Fill, Font.PdfFont Font, float Size)> states = new Stack<(XGraphicsState, float, Colors.Color, Font.PdfFont, float)>();
        private readonly List<XRect> path = new List<XRect>();
        private float opacity = 1;
        private Colors.Color fill = Colors.ColorConstants.BLACK;
        private Font.PdfFont font;
        private float fontSize = 12;
        /// <summary>The text line matrix [a b c d e f].</summary>
        private float[] line = { 1, 0, 0, 1, 0, 0 };

        public PdfCanvas(PdfPage page)
        {
            Stubs.Shared.PlainFonts.Install();
            gfx = XGraphics.FromPdfPage(page.Page, XGraphicsPdfPageOptions.Append);
            pageHeight = page.Page.Height.Point;
            page.Document.Canvases.Add(this);
        }

        internal void Release() => gfx.Dispose();

        private XBrush Brush => new XSolidBrush(XColor.FromArgb((int)System.Math.Round(opacity * 255), fill.Xcolor));

        public PdfCanvas SaveState()
        {
            states.Push((gfx.Save(), opacity, fill, font, fontSize));
            return this;
        }

        public PdfCanvas RestoreState()
        {
            var s = states.Pop();
            gfx.Restore(s.State);
            (opacity, fill, font, fontSize) = (s.Opacity, s.Fill, s.Font, s.Size);
            return this;
        }

        public PdfCanvas SetExtGState(Extgstate.PdfExtGState extGState)
        {
            if (extGState.FillOpacity.HasValue)
                opacity = extGState.FillOpacity.Value;
            return this;
        }

        public PdfCanvas SetFillColor(Colors.Color color)
        {
            fill = color;
            return this;
        }

        public PdfCanvas Rectangle(double x, double y, double width, double height)
        {
            path.Add(new XRect(x, pageHeight - y - height, width, height));
            return this;
        }

        public PdfCanvas Fill()
        {
            foreach (var rect in path)
                gfx.DrawRectangle(Brush, rect);
            path.Clear();
            return this;
        }

        public PdfCanvas BeginText()
        {
            line = new float[] { 1, 0, 0, 1, 0, 0 };
            return this;
        }

        public PdfCanvas EndText() => this;

        public PdfCanvas SetFontAndSize(Font.PdfFont font, float size)
        {
            this.font = font;
            fontSize = size;
            return this;
        }

        public PdfCanvas SetTextMatrix(float a, float b, float c, float d, float x, float y)
        {
            line = new[] { a, b, c, d, x, y };
            return this;
        }

        /// <summary>Starts the next line at (tx, ty) from the start of this one, in text space.</summary>
        public PdfCanvas MoveText(double x, double y)
        {
            line[4] += (float)(x * line[0] + y * line[2]);
            line[5] += (float)(x * line[1] + y * line[3]);
            return this;
        }

        /// <summary>Draws the text at the start of the current line, turned and scaled by the text matrix.</summary>
        public PdfCanvas ShowText(string text)
        {
            var state = gfx.Save();
            // Text space (y up) to XGraphics space (y down from the top of the page).
            gfx.MultiplyTransform(new XMatrix(line[0], -line[1], -line[2], line[3], line[4], pageHeight - line[5]));
            gfx.DrawString(text, font.XFont(fontSize), Brush, 0, 0, XStringFormats.BaseLineLeft);
            gfx.Restore(state);
            return this;
        }
    }
}

namespace iText.Kernel.Pdf.Extgstate
{
    public class PdfExtGState
    {
        internal float? FillOpacity;

        public PdfExtGState SetFillOpacity(float fillingAlphaConstant)
        {
            FillOpacity = fillingAlphaConstant;
            return this;
        }
    }
}

namespace iText.Kernel.Colors
{
    public class Color
    {
        internal readonly XColor Xcolor;

        internal Color(int r, int g, int b)
        {
            Xcolor = XColor.FromArgb(r, g, b);
        }
    }

    public static class ColorConstants
    {
        public static readonly Color BLACK = new Color(0, 0, 0);
        public static readonly Color LIGHT_GRAY = new Color(192, 192, 192);
        public static readonly Color RED = new Color(255, 0, 0);
    }
}

namespace iText.Kernel.Font
{
    /// <summary>A font named as one of the standard PDF fonts ("Helvetica-Bold" …), drawn with DejaVu Sans.</summary>
    public class PdfFont
    {
        private readonly XFontStyleEx style;

        internal PdfFont(string name)
        {
            style = (name.Contains("Bold") ? XFontStyleEx.Bold : XFontStyleEx.Regular) | (name.Contains("Oblique") || name.Contains("Italic") ? XFontStyleEx.Italic : XFontStyleEx.Regular);
        }

        internal XFont XFont(double size) => new XFont("Helvetica", size, style);

        /// <summary>The width of the text at the size, in points.</summary>
        public float GetWidth(string text, float fontSize)
        {
            var measure = XGraphics.CreateMeasureContext(new XSize(1000, 1000), XGraphicsUnit.Point, XPageDirection.Downwards);
            return (float)measure.MeasureString(text, XFont(fontSize)).Width;
        }
    }

    public static class PdfFontFactory
    {
        public static PdfFont CreateFont(string fontProgram)
        {
            Stubs.Shared.PlainFonts.Install();
            return new PdfFont(fontProgram);
        }
    }
}
