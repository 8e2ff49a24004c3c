// Stand-in for Aspose.Cells.WorksheetCollection and BuiltInDocumentPropertyCollection (Aspose.Cells):
// the sheets and document properties of the ClosedXML workbook.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Aspose.Cells
{
    public class WorksheetCollection : IEnumerable<Worksheet>
    {
        private readonly Workbook _Workbook;
        private readonly List<Worksheet> _Sheets;

        internal WorksheetCollection(Workbook workbook)
        {
            _Workbook = workbook;
            _Sheets = workbook.XL.Worksheets.Select(ws => new Worksheet(workbook, ws)).ToList();
            BuiltInDocumentProperties = new BuiltInDocumentPropertyCollection(workbook);
        }

        public Worksheet this[int index] => _Sheets[index];

        public BuiltInDocumentPropertyCollection BuiltInDocumentProperties { get; }

        public Worksheet Add(string sheetName)
        {
            var sheet = new Worksheet(_Workbook, _Workbook.XL.AddWorksheet(sheetName));
            _Sheets.Add(sheet);
            return sheet;
        }

        public IEnumerator<Worksheet> GetEnumerator() => _Sheets.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class BuiltInDocumentPropertyCollection
    {
        private readonly Workbook _Workbook;

        internal BuiltInDocumentPropertyCollection(Workbook workbook)
        {
            _Workbook = workbook;
        }

        public string Title
        {
            get => _Workbook.XL.Properties.Title;
            set => _Workbook.XL.Properties.Title = value;
        }
    }
}
