// Stand-in for the load and save options of Aspose.Cells (Aspose.Cells): LoadOptions, TxtLoadOptions,
// SaveOptions, TxtSaveOptions, HtmlSaveOptions, PdfSaveOptions, ImageSaveOptions, SvgSaveOptions, ImageOrPrintOptions.
using System.Text;

namespace Aspose.Cells
{
    public class LoadOptions
    {
        public LoadOptions()
        {
        }

        public LoadOptions(LoadFormat loadFormat)
        {
            LoadFormat = loadFormat;
        }

        public LoadFormat LoadFormat { get; }
    }

    /// <summary>CSV or text: separator (',' for CSV, tab for text) and encoding (detected from a byte order mark, else UTF-8).</summary>
    public class TxtLoadOptions : LoadOptions
    {
        public TxtLoadOptions() : this(LoadFormat.Csv)
        {
        }

        public TxtLoadOptions(LoadFormat loadFormat) : base(loadFormat)
        {
            Separator = loadFormat == LoadFormat.TabDelimited ? '\t' : ',';
        }

        public Encoding Encoding { get; set; }
        public char Separator { get; set; }
    }

    public class SaveOptions
    {
        protected SaveOptions(SaveFormat saveFormat)
        {
            SaveFormat = saveFormat;
        }

        public SaveFormat SaveFormat { get; }

        internal static SaveOptions For(SaveFormat saveFormat)
        {
            switch (saveFormat)
            {
                case SaveFormat.Csv:
                case SaveFormat.TabDelimited: return new TxtSaveOptions(saveFormat);
                case SaveFormat.Html: return new HtmlSaveOptions(saveFormat);
                case SaveFormat.Pdf: return new PdfSaveOptions();
                case SaveFormat.Svg: return new SvgSaveOptions(saveFormat);
                default: return new SaveOptions(saveFormat);
            }
        }
    }

    /// <summary>CSV or text: separator (',' for CSV, tab for text), encoding (UTF-8) and quoting.</summary>
    public class TxtSaveOptions : SaveOptions
    {
        public TxtSaveOptions() : this(SaveFormat.Csv)
        {
        }

        public TxtSaveOptions(SaveFormat saveFormat) : base(saveFormat)
        {
            Separator = saveFormat == SaveFormat.TabDelimited ? '\t' : ',';
        }

        public Encoding Encoding { get; set; } = Encoding.UTF8;
        public char Separator { get; set; }
        public TxtValueQuoteType QuoteType { get; set; } = TxtValueQuoteType.Normal;
    }

    public class HtmlSaveOptions : SaveOptions
    {
        public HtmlSaveOptions() : this(SaveFormat.Html)
        {
        }

        public HtmlSaveOptions(SaveFormat saveFormat) : base(saveFormat)
        {
        }
    }

    public class PdfSaveOptions : SaveOptions
    {
        public PdfSaveOptions() : base(SaveFormat.Pdf)
        {
        }

        public bool CreateDirectory { get; set; }
        public bool OnePagePerSheet { get; set; }
        public bool AllColumnsInOnePagePerSheet { get; set; }
    }

    public class ImageSaveOptions : SaveOptions
    {
        public ImageSaveOptions(SaveFormat saveFormat) : base(saveFormat)
        {
            ImageOrPrintOptions = new ImageOrPrintOptions { SaveFormat = saveFormat };
        }

        public ImageOrPrintOptions ImageOrPrintOptions { get; }
    }

    public class SvgSaveOptions : ImageSaveOptions
    {
        public SvgSaveOptions() : this(SaveFormat.Svg)
        {
        }

        public SvgSaveOptions(SaveFormat saveFormat) : base(saveFormat)
        {
        }
    }

    public class ImageOrPrintOptions
    {
        public bool OnePagePerSheet { get; set; }
        public SaveFormat SaveFormat { get; set; }
    }
}
