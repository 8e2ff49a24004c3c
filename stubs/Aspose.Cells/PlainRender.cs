// Part of the Aspose.Cells stand-in (Aspose.Cells): no served package renders a sheet, so a workbook
// saved as PDF, HTML or SVG is written plainly: the shown text of each cell, row by row, in its column.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace Aspose.Cells
{
    internal static class PlainRender
    {
        /// <summary>Shown text of the used block of a sheet, [row][column].</summary>
        private static string[][] Grid(Worksheet sheet)
        {
            int maxRow = sheet.Cells.MaxDataRow, maxCol = sheet.Cells.MaxDataColumn;
            var grid = new string[maxRow + 1][];
            for (int r = 0; r <= maxRow; r++)
            {
                grid[r] = new string[maxCol + 1];
                for (int c = 0; c <= maxCol; c++) grid[r][c] = sheet.Cells[r, c].StringValue ?? "";
            }
            return grid;
        }

        private static double[] Widths(Worksheet sheet, int columns)
        {
            return Enumerable.Range(1, columns).Select(c => sheet.XL.Column(c).Width).ToArray();
        }

        /// <summary>HTML: all sheets, each a table under its name.</summary>
        internal static void Html(Workbook workbook, Stream stream)
        {
            var sb = new StringBuilder();
            sb.Append("<html>\n<head>\n<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\n</head>\n<body>\n");
            foreach (Worksheet sheet in workbook.Worksheets)
            {
                sb.Append("<h2>").Append(WebUtility.HtmlEncode(sheet.Name)).Append("</h2>\n<table border=\"1\">\n");
                foreach (string[] row in Grid(sheet))
                {
                    sb.Append("<tr>");
                    foreach (string cell in row)
                        sb.Append("<td>").Append(WebUtility.HtmlEncode(cell).Replace("\n", "<br>")).Append("</td>");
                    sb.Append("</tr>\n");
                }
                sb.Append("</table>\n");
            }
            sb.Append("</body>\n</html>\n");
            byte[] bytes = new UTF8Encoding(false).GetBytes(sb.ToString());
            stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>SVG: one sheet on one page, each cell's first line at its column.</summary>
        internal static void Svg(Worksheet sheet, Stream stream)
        {
            string[][] grid = Grid(sheet);
            int columns = grid.Length == 0 ? 0 : grid[0].Length;
            double[] x = new double[columns + 1];
            double[] widths = Widths(sheet, columns);
            for (int c = 0; c < columns; c++) x[c + 1] = x[c] + widths[c] * 7;
            var sb = new StringBuilder();
            sb.Append(FormattableString.Invariant($"<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"{x[columns] + 10}\" height=\"{grid.Length * 18 + 10}\">\n"));
            for (int r = 0; r < grid.Length; r++)
                for (int c = 0; c < columns; c++)
                    if (grid[r][c].Length > 0)
                        sb.Append(FormattableString.Invariant($"<text x=\"{x[c] + 5}\" y=\"{r * 18 + 18}\" font-family=\"Arial\" font-size=\"11\">"))
                          .Append(WebUtility.HtmlEncode(grid[r][c].Split('\n')[0])).Append("</text>\n");
            sb.Append("</svg>\n");
            byte[] bytes = new UTF8Encoding(false).GetBytes(sb.ToString());
            stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>PDF: all sheets, A4 pages (landscape for a rotated paper size) in Helvetica; the columns are scaled to the page width.</summary>
        internal static void Pdf(Workbook workbook, Stream stream)
        {
            // Margins, font and scale are fixed here. Aspose.Cells takes them from PageSetup and
            // the cell styles.
            const double margin = 36, fontSize = 8, lineHeight = 10;
            var pages = new List<(double Width, double Height, string Content)>();
            foreach (Worksheet sheet in workbook.Worksheets)
            {
                bool landscape = sheet.PageSetup.PaperSize == PaperSizeType.PaperA4Rotated || sheet.PageSetup.Orientation == PageOrientationType.Landscape;
                double width = landscape ? 842 : 595, height = landscape ? 595 : 842;
                string[][] grid = Grid(sheet);
                int columns = grid.Length == 0 ? 0 : grid[0].Length;
                double[] widths = Widths(sheet, columns);
                // Columns are shrunk to fit the page width here. Aspose.Cells instead splits a
                // wide sheet across pages unless fitting is set.
                double scale = Math.Min(5.5, (width - 2 * margin) / Math.Max(1, widths.Sum()));
                var content = new StringBuilder();
                double y = height - margin;
                content.Append(FormattableString.Invariant($"BT /F1 {fontSize + 2} Tf {margin} {y - fontSize} Td ({PdfText(sheet.Name)}) Tj ET\n"));
                y -= 2 * lineHeight;
                foreach (string[] row in grid)
                {
                    string[][] lines = row.Select(cell => cell.Split('\n')).ToArray();
                    int rowLines = Math.Max(1, lines.Length == 0 ? 1 : lines.Max(l => l.Length));
                    if (y - rowLines * lineHeight < margin)
                    {
                        pages.Add((width, height, content.ToString()));
                        content.Clear();
                        y = height - margin;
                    }
                    double x = margin;
                    for (int c = 0; c < columns; c++)
                    {
                        // As in Excel, text runs on over an empty right neighbour and is cut before a filled one.
                        int fit = c + 1 < columns && row[c + 1].Length > 0 ? Math.Max(1, (int)(widths[c] * scale / (fontSize * 0.5))) : int.MaxValue;
                        for (int l = 0; l < lines[c].Length; l++)
                        {
                            string text = lines[c][l].Length > fit ? lines[c][l].Substring(0, fit) : lines[c][l];
                            if (text.Length > 0)
                                content.Append(FormattableString.Invariant($"BT /F1 {fontSize} Tf {x:0.##} {y - fontSize - l * lineHeight:0.##} Td ({PdfText(text)}) Tj ET\n"));
                        }
                        x += widths[c] * scale;
                    }
                    y -= rowLines * lineHeight;
                }
                pages.Add((width, height, content.ToString()));
            }

            // 1 catalog, 2 page tree, 3 font, then a page and its content for each page.
            var objects = new List<byte[]>();
            var latin = Encoding.Latin1;
            objects.Add(latin.GetBytes("<< /Type /Catalog /Pages 2 0 R >>"));
            objects.Add(latin.GetBytes($"<< /Type /Pages /Kids [{string.Join(" ", pages.Select((p, i) => $"{4 + 2 * i} 0 R"))}] /Count {pages.Count} >>"));
            objects.Add(latin.GetBytes("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"));
            for (int i = 0; i < pages.Count; i++)
            {
                objects.Add(latin.GetBytes(FormattableString.Invariant($"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {pages[i].Width} {pages[i].Height}] /Resources << /Font << /F1 3 0 R >> >> /Contents {5 + 2 * i} 0 R >>")));
                byte[] data = latin.GetBytes(pages[i].Content);
                objects.Add(latin.GetBytes($"<< /Length {data.Length} >>\nstream\n").Concat(data).Concat(latin.GetBytes("endstream")).ToArray());
            }
            var pdf = new MemoryStream();
            void Put(string s) { byte[] b = latin.GetBytes(s); pdf.Write(b, 0, b.Length); }
            Put("%PDF-1.4\n");
            var offsets = new List<long>();
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(pdf.Position);
                Put($"{i + 1} 0 obj\n");
                pdf.Write(objects[i], 0, objects[i].Length);
                Put("\nendobj\n");
            }
            long xref = pdf.Position;
            Put($"xref\n0 {objects.Count + 1}\n0000000000 65535 f \n");
            foreach (long offset in offsets) Put(offset.ToString("0000000000", CultureInfo.InvariantCulture) + " 00000 n \n");
            Put($"trailer\n<< /Size {objects.Count + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            pdf.Position = 0;
            pdf.CopyTo(stream);
        }

        /// <summary>A PDF string literal in WinAnsi (Latin-1 and the euro sign); other characters become '?'.</summary>
        private static string PdfText(string text)
        {
            var sb = new StringBuilder();
            foreach (char c in text)
            {
                // Aspose.Cells embeds fonts and prints characters outside WinAnsi, which become
                // '?' here.
                if (c == '\\' || c == '(' || c == ')') sb.Append('\\').Append(c);
                else if (c == '€') sb.Append('\x80');
                else if (c < 32 || (c >= 0x7F && c < 0xA0) || c > 0xFF) sb.Append('?');
                else sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
