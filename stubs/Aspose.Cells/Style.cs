// Stand-in for Aspose.Cells.Style, Font and StyleFlag (Aspose.Cells): a cell style that is copied
// onto ClosedXML cell styles; setting its Name makes it a named style of its workbook.
using System.Drawing;
using ClosedXML.Excel;

namespace Aspose.Cells
{
    public class Style
    {
        private readonly Workbook _Workbook;
        private string _Name;

        internal Style(Workbook workbook)
        {
            _Workbook = workbook;
        }

        public string Name
        {
            get => _Name;
            set
            {
                _Name = value;
                if (_Workbook != null && !string.IsNullOrEmpty(value)) _Workbook.NamedStyles[value] = this;
            }
        }

        /// <summary>Custom number format, e.g. "dd.MM.yyyy" or "#,##0.00 €".</summary>
        public string Custom { get; set; }

        public Font Font { get; } = new Font();

        /// <summary>Fill colour, drawn when Pattern is Solid.</summary>
        public Color ForegroundColor { get; set; } = Color.Empty;

        public BackgroundType Pattern { get; set; } = BackgroundType.None;

        public TextAlignmentType HorizontalAlignment { get; set; } = TextAlignmentType.General;

        public TextAlignmentType VerticalAlignment { get; set; } = TextAlignmentType.Bottom;

        public bool IsTextWrapped { get; set; }

        /// <summary>Copies the style onto a ClosedXML style: all of it, or with a flag only the flagged parts.</summary>
        internal void ApplyTo(IXLStyle xl, StyleFlag flag)
        {
            if (flag != null)
            {
                if (flag.FontColor && !Font.Color.IsEmpty) xl.Font.FontColor = ColorOf(Font.Color);
                if (flag.WrapText) xl.Alignment.WrapText = IsTextWrapped;
                return;
            }
            if (Font.Name != null) xl.Font.FontName = Font.Name;
            if (Font.Size > 0) xl.Font.FontSize = Font.Size;
            xl.Font.Bold = Font.IsBold;
            if (!Font.Color.IsEmpty) xl.Font.FontColor = ColorOf(Font.Color);
            if (Pattern == BackgroundType.Solid && !ForegroundColor.IsEmpty)
            {
                xl.Fill.PatternType = XLFillPatternValues.Solid;
                xl.Fill.BackgroundColor = ColorOf(ForegroundColor);
            }
            else
            {
                xl.Fill.PatternType = XLFillPatternValues.None;
            }
            xl.Alignment.Horizontal = HorizontalAlignment switch
            {
                TextAlignmentType.Left => XLAlignmentHorizontalValues.Left,
                TextAlignmentType.Center => XLAlignmentHorizontalValues.Center,
                TextAlignmentType.Right => XLAlignmentHorizontalValues.Right,
                _ => XLAlignmentHorizontalValues.General,
            };
            xl.Alignment.Vertical = VerticalAlignment switch
            {
                TextAlignmentType.Top => XLAlignmentVerticalValues.Top,
                TextAlignmentType.Center => XLAlignmentVerticalValues.Center,
                _ => XLAlignmentVerticalValues.Bottom,
            };
            xl.Alignment.WrapText = IsTextWrapped;
            if (!string.IsNullOrEmpty(Custom)) xl.NumberFormat.Format = Custom;
        }

        /// <summary>Colours are taken by their RGB parts; Excel has no use for the alpha part.</summary>
        internal static XLColor ColorOf(Color color) => XLColor.FromArgb(color.R, color.G, color.B);

        internal static XLBorderStyleValues BorderOf(CellBorderType borderType) => borderType switch
        {
            CellBorderType.Thin => XLBorderStyleValues.Thin,
            _ => XLBorderStyleValues.None,
        };
    }

    public class Font
    {
        public string Name { get; set; }
        public int Size { get; set; }
        public bool IsBold { get; set; }
        public Color Color { get; set; } = Color.Empty;
    }

    /// <summary>Which parts of a style Cells.ApplyStyle applies.</summary>
    public class StyleFlag
    {
        public bool FontColor { get; set; }
        public bool WrapText { get; set; }
    }
}
