// Stand-in for Aspose.Cells.Worksheet and PageSetup (Aspose.Cells): a ClosedXML worksheet.
using ClosedXML.Excel;

namespace Aspose.Cells
{
    public class Worksheet
    {
        internal readonly IXLWorksheet XL;

        internal Worksheet(Workbook workbook, IXLWorksheet worksheet)
        {
            Workbook = workbook;
            XL = worksheet;
            Cells = new Cells(this);
        }

        public Workbook Workbook { get; }

        public Cells Cells { get; }

        public PageSetup PageSetup { get; } = new PageSetup();

        public string Name
        {
            get => XL.Name;
            set => XL.Name = value;
        }

        public void AutoFitRows()
        {
            XL.RowsUsed().AdjustToContents();
        }

        public void AutoFitRow(int rowIndex)
        {
            XL.Row(rowIndex + 1).AdjustToContents();
        }

        public void AutoFitColumns()
        {
            XL.ColumnsUsed().AdjustToContents();
        }
    }

    /// <summary>Print settings; the PDF stand-in turns a rotated paper size into a landscape page.</summary>
    public class PageSetup
    {
        public PageOrientationType Orientation { get; set; } = PageOrientationType.Portrait;
        public PaperSizeType PaperSize { get; set; } = PaperSizeType.PaperA4;
        /// <summary>
        /// Zoom and fit-to-pages are only stored here. Aspose.Cells applies them when rendering.
        /// </summary>
        public int Zoom { get; set; } = 100;
        public int FitToPagesWide { get; set; } = 1;
        public int FitToPagesTall { get; set; } = 1;
    }
}
