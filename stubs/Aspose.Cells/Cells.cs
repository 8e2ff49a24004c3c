// Stand-in for Aspose.Cells.Cells, Column and Range (Aspose.Cells): zero-based access to the cells,
// columns and ranges of a ClosedXML worksheet (which counts from 1).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ClosedXML.Excel;

namespace Aspose.Cells
{
    public class Cells
    {
        private readonly Worksheet _Worksheet;

        internal Cells(Worksheet worksheet)
        {
            _Worksheet = worksheet;
        }

        private IXLWorksheet XL => _Worksheet.XL;

        public Cell this[int row, int column] => new Cell(XL.Cell(row + 1, column + 1));

        /// <summary>A cell by its A1 name, e.g. "B3".</summary>
        public Cell this[string cellName] => new Cell(XL.Cell(cellName));

        /// <summary>Last row index that holds a cell with data or formatting; -1 when the sheet is empty.</summary>
        public int MaxRow => (XL.LastRowUsed(XLCellsUsedOptions.All)?.RowNumber() ?? 0) - 1;

        /// <summary>Last row index that holds data; -1 when the sheet is empty.</summary>
        public int MaxDataRow => (XL.LastRowUsed()?.RowNumber() ?? 0) - 1;

        public int MaxColumn => (XL.LastColumnUsed(XLCellsUsedOptions.All)?.ColumnNumber() ?? 0) - 1;

        public int MaxDataColumn => (XL.LastColumnUsed()?.ColumnNumber() ?? 0) - 1;

        /// <summary>The columns that hold cells, in order.</summary>
        public IEnumerable<Column> Columns => XL.ColumnsUsed(XLCellsUsedOptions.All).Select(c => new Column(c)).ToList();

        public void SetColumnWidth(int column, double width)
        {
            XL.Column(column + 1).Width = width;
        }

        public Range CreateRange(int firstRow, int firstColumn, int totalRows, int totalColumns)
        {
            return new Range(XL.Range(firstRow + 1, firstColumn + 1, firstRow + totalRows, firstColumn + totalColumns));
        }

        /// <summary>Applies the flagged parts of the style to the whole sheet.</summary>
        public void ApplyStyle(Style style, StyleFlag flag)
        {
            style.ApplyTo(XL.Style, flag);
        }

        /// <summary>Values of a block of cells: string, double, bool, DateTime, TimeSpan, or null for an empty cell.</summary>
        public Array ExportArray(int firstRow, int firstColumn, int totalRows, int totalColumns)
        {
            var data = new object[totalRows, totalColumns];
            for (int r = 0; r < totalRows; r++)
                for (int c = 0; c < totalColumns; c++)
                    data[r, c] = Cell.ValueOf(XL.Cell(firstRow + r + 1, firstColumn + c + 1));
            return data;
        }
    }

    public class Column
    {
        private readonly IXLColumn _Column;

        internal Column(IXLColumn column)
        {
            _Column = column;
        }

        public int Index => _Column.ColumnNumber() - 1;

        public double Width => _Column.Width;
    }

    public class Range
    {
        private readonly IXLRange _Range;

        internal Range(IXLRange range)
        {
            _Range = range;
        }

        public void SetOutlineBorders(CellBorderType borderStyle, Color borderColor)
        {
            _Range.Style.Border.OutsideBorder = Style.BorderOf(borderStyle);
            _Range.Style.Border.OutsideBorderColor = XLColor.FromArgb(borderColor.R, borderColor.G, borderColor.B);
        }

        public void Merge()
        {
            _Range.Merge();
        }
    }
}
