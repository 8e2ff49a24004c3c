// Part of the Aspose.Words stand-in (Aspose.Words.Saving): save options. PDF and HTML are written
// plainly by PlainRender (what the document holds, not Word's layout).
using System.Text;

namespace Aspose.Words.Saving
{
    public enum ExportListLabels
    {
        Auto,
        AsInlineText,
        ByHtmlTags
    }

    public abstract class SaveOptions
    {
        public abstract SaveFormat SaveFormat { get; }
    }

    public class PdfSaveOptions : SaveOptions
    {
        public override SaveFormat SaveFormat => SaveFormat.Pdf;
    }

    public class HtmlSaveOptions : SaveOptions
    {
        private readonly SaveFormat saveFormat;

        public HtmlSaveOptions(SaveFormat saveFormat)
        {
            this.saveFormat = saveFormat;
        }

        public override SaveFormat SaveFormat => saveFormat;
        public Encoding Encoding { get; set; } = Encoding.UTF8;
        /// <summary>Images always go into the page as data: URIs; there is no folder to write them to.</summary>
        public bool ExportImagesAsBase64 { get; set; }
        public bool ExportXhtmlTransitional { get; set; }
        public bool ExportDocumentProperties { get; set; }
        public bool ExportFontResources { get; set; }
        public bool ExportLanguageInformation { get; set; }
        public ExportListLabels ExportListLabels { get; set; }
        public bool ExportPageSetup { get; set; }
        public bool ExportRelativeFontSize { get; set; }
        public bool ExportTocPageNumbers { get; set; }
    }
}
