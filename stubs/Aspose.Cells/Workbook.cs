// Stand-in for Aspose.Cells.Workbook (Aspose.Cells, a paid product): the workbook lives in a ClosedXML
// XLWorkbook; xlsx (and files named .xls) go through ClosedXML, CSV/text through TxtFormat, and
// PDF, HTML and SVG through PlainRender, which writes what the sheets hold. No licence is needed or checked.
using System;
using System.Collections.Generic;
using System.IO;
using ClosedXML.Excel;

namespace Aspose.Cells
{
    public class Workbook
    {
        internal XLWorkbook XL;
        /// <summary>What ClosedXML last read or wrote: it reads that again on the next save.</summary>
        private MemoryStream _Source;
        internal readonly Dictionary<string, Style> NamedStyles = new Dictionary<string, Style>(StringComparer.OrdinalIgnoreCase);

        public WorksheetCollection Worksheets { get; }

        /// <summary>A new workbook holds one empty sheet, "Sheet1".</summary>
        public Workbook()
        {
            XL = new XLWorkbook();
            XL.AddWorksheet("Sheet1");
            Worksheets = new WorksheetCollection(this);
        }

        public Workbook(string file)
            : this(File.OpenRead(file), string.Equals(Path.GetExtension(file), ".csv", StringComparison.OrdinalIgnoreCase) ? new TxtLoadOptions(LoadFormat.Csv) { Separator = ',' } : null, true)
        {
        }

        public Workbook(Stream stream) : this(stream, null)
        {
        }

        /// <summary>Text load options read CSV/text; otherwise the stream must hold an xlsx workbook.</summary>
        public Workbook(Stream stream, LoadOptions loadOptions) : this(stream, loadOptions, false)
        {
        }

        private Workbook(Stream stream, LoadOptions loadOptions, bool closeStream)
        {
            try
            {
                if (loadOptions is TxtLoadOptions txt)
                {
                    XL = new XLWorkbook();
                    TxtFormat.Read(XL.AddWorksheet("Sheet1"), stream, txt);
                }
                else
                {
                    // ClosedXML reads only Office Open XML (a zip package); a binary BIFF file is refused.
                    // It reads its source again on each save, so it gets a copy that stays open.
                    _Source = new MemoryStream();
                    stream.CopyTo(_Source);
                    byte[] head = _Source.GetBuffer();
                    if (_Source.Length < 2 || head[0] != (byte)'P' || head[1] != (byte)'K')
                        throw new NotSupportedException("Unsupported file format: only Office Open XML workbooks (xlsx content) and text files can be loaded.");
                    _Source.Position = 0;
                    XL = new XLWorkbook(_Source);
                }
            }
            finally
            {
                if (closeStream) stream.Dispose();
            }
            Worksheets = new WorksheetCollection(this);
        }

        /// <summary>A new style; it becomes a named style of the workbook once its Name is set.</summary>
        public Style CreateStyle()
        {
            return new Style(this);
        }

        /// <summary>The named style, or null when the workbook has none of that name.</summary>
        public Style GetNamedStyle(string name)
        {
            if (name == null) return null;
            NamedStyles.TryGetValue(name, out Style style);
            return style;
        }

        /// <summary>The format follows the file extension (xlsx/xls, csv, txt, pdf, htm(l), svg).</summary>
        public void Save(string fileName)
        {
            Save(fileName, FormatOf(fileName));
        }

        public void Save(string fileName, SaveFormat saveFormat)
        {
            Save(fileName, SaveOptions.For(saveFormat));
        }

        public void Save(string fileName, SaveOptions saveOptions)
        {
            using (var stream = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite))
            {
                Save(stream, saveOptions);
            }
        }

        public void Save(Stream stream, SaveFormat saveFormat)
        {
            Save(stream, SaveOptions.For(saveFormat));
        }

        public void Save(Stream stream, SaveOptions saveOptions)
        {
            switch (saveOptions.SaveFormat)
            {
                case SaveFormat.Csv:
                case SaveFormat.TabDelimited:
                    TxtFormat.Write(Worksheets[0], stream, saveOptions as TxtSaveOptions ?? new TxtSaveOptions(saveOptions.SaveFormat));
                    break;
                case SaveFormat.Pdf:
                    PlainRender.Pdf(this, stream);
                    break;
                case SaveFormat.Html:
                    PlainRender.Html(this, stream);
                    break;
                case SaveFormat.Svg:
                    PlainRender.Svg(Worksheets[0], stream);
                    break;
                default:
                    // Xlsx, and Excel97To2003: the binary xls format is not written here, such files hold xlsx content.
                    _Source = new MemoryStream();
                    XL.SaveAs(_Source);
                    _Source.Position = 0;
                    _Source.CopyTo(stream);
                    break;
            }
            stream.Flush();
        }

        private static SaveFormat FormatOf(string fileName)
        {
            switch (Path.GetExtension(fileName ?? "").ToLowerInvariant())
            {
                case ".csv": return SaveFormat.Csv;
                case ".txt": return SaveFormat.TabDelimited;
                case ".pdf": return SaveFormat.Pdf;
                case ".htm":
                case ".html": return SaveFormat.Html;
                case ".svg": return SaveFormat.Svg;
                case ".xls": return SaveFormat.Excel97To2003;
                default: return SaveFormat.Xlsx;
            }
        }
    }
}
