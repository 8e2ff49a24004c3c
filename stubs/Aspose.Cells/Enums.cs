// Stand-in for the enumerations of Aspose.Cells (Aspose.Cells) that the library uses.
namespace Aspose.Cells
{
    public enum TextAlignmentType
    {
        General,
        Left,
        Center,
        Right,
        Top,
        Bottom,
    }

    public enum CellBorderType
    {
        None,
        Thin,
    }

    public enum BackgroundType
    {
        None,
        Solid,
    }

    public enum SaveFormat
    {
        Xlsx,
        Excel97To2003,
        Csv,
        /// <summary>The older name of Csv.</summary>
        CSV = Csv,
        TabDelimited,
        Html,
        Pdf,
        Svg,
    }

    public enum LoadFormat
    {
        Xlsx,
        Csv,
        TabDelimited,
    }

    public enum TxtValueQuoteType
    {
        /// <summary>Quotes a value only where it holds the separator, a quote or a line break.</summary>
        Normal,
        Always,
    }

    public enum PageOrientationType
    {
        Portrait,
        Landscape,
    }

    public enum PaperSizeType
    {
        PaperA4,
        PaperA4Rotated,
    }
}
