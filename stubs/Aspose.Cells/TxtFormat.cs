// Part of the Aspose.Cells stand-in (Aspose.Cells): reads and writes a sheet as CSV or delimited text,
// as Aspose.Cells does for SaveFormat.Csv/TabDelimited and TxtLoadOptions.
using System.Collections.Generic;
using System.IO;
using System.Text;
using ClosedXML.Excel;

namespace Aspose.Cells
{
    internal static class TxtFormat
    {
        /// <summary>Every field is put into the sheet as text, quoted fields may hold separators, quotes ("") and line breaks.</summary>
        internal static void Read(IXLWorksheet sheet, Stream stream, TxtLoadOptions options)
        {
            string text;
            using (var reader = new StreamReader(stream, options.Encoding ?? Encoding.UTF8, true, 4096, true))
                text = reader.ReadToEnd();

            var records = new List<List<string>>();
            var record = new List<string>();
            var field = new StringBuilder();
            bool inQuotes = false;
            int i = 0;
            while (i < text.Length)
            {
                char c = text[i++];
                if (inQuotes)
                {
                    if (c != '"') field.Append(c);
                    else if (i < text.Length && text[i] == '"') { field.Append('"'); i++; }
                    else inQuotes = false;
                }
                else if (c == '"' && field.Length == 0) inQuotes = true;
                else if (c == options.Separator) { record.Add(field.ToString()); field.Clear(); }
                else if (c == '\r' || c == '\n')
                {
                    if (c == '\r' && i < text.Length && text[i] == '\n') i++;
                    record.Add(field.ToString()); field.Clear();
                    records.Add(record); record = new List<string>();
                }
                else field.Append(c);
            }
            if (field.Length > 0 || record.Count > 0) { record.Add(field.ToString()); records.Add(record); }

            for (int r = 0; r < records.Count; r++)
                for (int c = 0; c < records[r].Count; c++)
                    if (records[r][c].Length > 0) sheet.Cell(r + 1, c + 1).Value = records[r][c];
        }

        internal static void Write(Worksheet sheet, Stream stream, TxtSaveOptions options)
        {
            int maxRow = sheet.Cells.MaxDataRow, maxCol = sheet.Cells.MaxDataColumn;
            char[] special = { options.Separator, '"', '\r', '\n' };
            using (var writer = new StreamWriter(stream, options.Encoding ?? Encoding.UTF8, 4096, true))
            {
                for (int r = 0; r <= maxRow; r++)
                {
                    var fields = new List<string>();
                    for (int c = 0; c <= maxCol; c++)
                    {
                        string value = sheet.Cells[r, c].StringValue ?? "";
                        if (options.QuoteType == TxtValueQuoteType.Always || value.IndexOfAny(special) >= 0)
                            value = "\"" + value.Replace("\"", "\"\"") + "\"";
                        fields.Add(value);
                    }
                    writer.Write(string.Join(options.Separator.ToString(), fields));
                    writer.Write("\r\n");
                }
            }
        }
    }
}
