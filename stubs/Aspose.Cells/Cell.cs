// Stand-in for Aspose.Cells.Cell (Aspose.Cells): one ClosedXML cell.
using System;
using ClosedXML.Excel;

namespace Aspose.Cells
{
    public class Cell
    {
        private readonly IXLCell _Cell;

        internal Cell(IXLCell cell)
        {
            _Cell = cell;
        }

        /// <summary>The text as shown, the number format applied.</summary>
        public string StringValue => _Cell.GetFormattedString();

        /// <summary>A null or empty string leaves the cell empty.</summary>
        public void PutValue(string stringValue)
        {
            if (string.IsNullOrEmpty(stringValue)) _Cell.Value = Blank.Value;
            else _Cell.Value = stringValue;
        }

        public void PutValue(int intValue) => _Cell.Value = intValue;

        public void PutValue(long longValue) => _Cell.Value = longValue;

        public void PutValue(double doubleValue) => _Cell.Value = doubleValue;

        public void PutValue(decimal decimalValue) => _Cell.Value = (double)decimalValue;

        public void PutValue(bool boolValue) => _Cell.Value = boolValue;

        public void PutValue(DateTime dateTime) => _Cell.Value = dateTime;

        public void PutValue(object objectValue)
        {
            switch (objectValue)
            {
                case null: _Cell.Value = Blank.Value; break;
                case string s: PutValue(s); break;
                case int i: PutValue(i); break;
                case long l: PutValue(l); break;
                case double d: PutValue(d); break;
                case float f: PutValue((double)f); break;
                case decimal m: PutValue(m); break;
                case bool b: PutValue(b); break;
                case DateTime dt: PutValue(dt); break;
                case TimeSpan ts: _Cell.Value = ts; break;
                default: PutValue(objectValue.ToString()); break;
            }
        }

        public void SetStyle(Style style)
        {
            style?.ApplyTo(_Cell.Style, null);
        }

        internal static object ValueOf(IXLCell cell)
        {
            XLCellValue value = cell.Value;
            switch (value.Type)
            {
                case XLDataType.Blank: return null;
                case XLDataType.Boolean: return value.GetBoolean();
                case XLDataType.Number: return value.GetNumber();
                case XLDataType.DateTime: return value.GetDateTime();
                case XLDataType.TimeSpan: return value.GetTimeSpan();
                case XLDataType.Text: return value.GetText();
                default: return cell.GetFormattedString();
            }
        }
    }
}
