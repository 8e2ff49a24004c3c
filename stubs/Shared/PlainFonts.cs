// Shared by the plain PDF writers of the Aspose.Words and iText stand-ins: PDFsharp (6.x, core build)
// finds no fonts by itself on Linux, so every family is drawn with DejaVu Sans from the system's font
// folders (Debian: fonts-dejavu-core).
using System;
using System.IO;
using System.Linq;
using PdfSharp.Fonts;

namespace Stubs.Shared
{
    internal class PlainFonts : IFontResolver
    {
        private static readonly object Lock = new object();
        private static bool installed;

        /// <summary>Sets the resolver as PDFsharp's fallback once, before the first font is used.</summary>
        internal static void Install()
        {
            lock (Lock)
            {
                if (installed)
                    return;
                if (GlobalFontSettings.FallbackFontResolver == null)
                    GlobalFontSettings.FallbackFontResolver = new PlainFonts();
                installed = true;
            }
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            return new FontResolverInfo("DejaVuSans" + (isBold ? "-Bold" : "") + (isItalic ? (isBold ? "Oblique" : "-Oblique") : ""));
        }

        public byte[] GetFont(string faceName)
        {
            foreach (var dir in new[] { "/usr/share/fonts", "/usr/local/share/fonts", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".fonts") })
            {
                if (!Directory.Exists(dir))
                    continue;
                var file = Directory.EnumerateFiles(dir, faceName + ".ttf", SearchOption.AllDirectories).FirstOrDefault()
                           ?? Directory.EnumerateFiles(dir, "DejaVuSans.ttf", SearchOption.AllDirectories).FirstOrDefault();
                if (file != null)
                    return File.ReadAllBytes(file);
            }
            throw new FileNotFoundException("No DejaVu Sans font found (Debian: apt-get install fonts-dejavu-core).", faceName + ".ttf");
        }
    }
}
