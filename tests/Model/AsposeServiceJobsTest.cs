/*
 * The tests call the inherited AsposeService helpers directly and check results in three ways:
 * through Aspose, through the saved files, and for xlsx styles through ClosedXML as a separate
 * reader. SetUp creates a fresh temp directory for each test, and TearDown deletes it with its
 * contents, so files saved in one test never reach another. The search-term, operator and latency
 * tests need no files and only trace inputs through the matching helpers.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using ACL.Data;
using ACL.Model.Service;
using Aspose.Cells;
using BRARETIA.IO;
using ClosedXML.Excel;
using NUnit.Framework;

namespace BRARETIA.Model.Service.Tests
{
    /// <summary>
    /// AsposeService: the validation export, creating and saving workbooks, the cell formats read back
    /// from the saved file, and the search-term helpers. Derives from AsposeService to reach its
    /// protected format helpers, as ICDService does.
    /// </summary>
    [TestFixture]
    public class AsposeServiceJobsTest : AsposeService
    {
        private string _Dir;

        [SetUp]
        public void SetUp() => Directory.CreateDirectory(_Dir = Path.Combine(Path.GetTempPath(), "aspose-" + Guid.NewGuid().ToString("N")));

        [TearDown]
        public void TearDown() => Directory.Delete(_Dir, true);

        [Test]
        public void ValidationWorkbook_WritesFailAndInfoSections()
        {
            var export = new Validation();
            export.Fail("Patient 1", "Name fehlt");
            // A failure with a null object and CRLF line breaks; the cell is expected to hold the
            // text with LF breaks and without the trailing break.
            export.Fail(null, "Datum falsch\r\nzweite Zeile\r\n");
            export.Info("Patient 2", "Hinweis");
            var progress = new ProgressInfo(0);

            Workbook workbook = ValidationWorkbook(export, progress, null);

            Worksheet sheet = workbook.Worksheets[0];
            Assert.AreEqual("Meldungen", sheet.Name);
            Assert.AreEqual("Meldungen", workbook.Worksheets.BuiltInDocumentProperties.Title);
            // Column 0 holds the failure header, two failures, an empty row between the sections,
            // the info header and the info.
            string[] column0 = Enumerable.Range(0, 6).Select(r => sheet.Cells[r, 0].StringValue).ToArray();
            CollectionAssert.AreEqual(new[] { "Fehlermeldung", "Name fehlt", "Datum falsch\nzweite Zeile", "", "Infomeldung", "Hinweis" }, column0);
            Assert.AreEqual("Objekt", sheet.Cells[0, 1].StringValue);
            Assert.AreEqual("Patient 1", sheet.Cells[1, 1].StringValue);
            Assert.AreEqual("Patient 2", sheet.Cells[5, 1].StringValue);
            Assert.AreEqual(5, progress.Length);
            Assert.IsTrue(progress.IsReady);

            // Without failures the info section starts in the first row.
            var infoOnly = new Validation();
            infoOnly.Info(null, "nur Info");
            // Progress and the last argument may both be null.
            Assert.AreEqual("Infomeldung", ValidationWorkbook(infoOnly, null, null).Worksheets[0].Cells[0, 0].StringValue);
        }

        [Test]
        public void CreateAndSaveWorkbook_ReadsBackWhatWasSaved()
        {
            // The sheet name comes from the second argument. The leading space and quote are
            // dropped, each of : / * [ ] becomes "_", and the result is cut to 31 characters. The
            // first argument reappears as the HTML title.
            Workbook workbook = CreateWorkbook("Liste <1>", " 'Kasse:Stand/2024*[vorläufig] und mehr Text'", out Worksheet sheet);
            Assert.AreEqual("Kasse_Stand_2024__vorläufig_ un", sheet.Name);
            SetCatalogHeader(sheet, 0, 0, "Name");
            SetCatalogDetailText(sheet, 1, 0, "Müller, Anna");
            var validation = new Validation();

            string xls = Path.Combine(_Dir, "liste.xls");
            Assert.IsTrue(SaveWorkbook(workbook, xls, validation));
            // The xls file is opened as a new Workbook, so the check sees what was written to
            // disk.
            Assert.AreEqual("Müller, Anna", new Workbook(xls).Worksheets[0].Cells[1, 0].StringValue);

            using (var stream = new MemoryStream())
            {
                Assert.IsTrue(SaveWorkbook(workbook, stream, validation));
                stream.Position = 0;
                Assert.AreEqual("Name", new Workbook(stream).Worksheets[0].Cells[0, 0].StringValue);
            }

            string csv = Path.Combine(_Dir, "liste.csv");
            Assert.IsTrue(SaveWorkbookAsCSV(workbook, csv, validation));
            // The comma in the value makes the CSV writer quote it, and the file is read as UTF-8
            // for the "ü".
            StringAssert.Contains("\"Müller, Anna\"", File.ReadAllText(csv, Encoding.UTF8));

            string html = Path.Combine(_Dir, "liste.html");
            Assert.IsTrue(SaveWorkbookAsHTML(workbook, html, validation));
            // "<" and ">" in the workbook title are escaped as entities in the HTML title.
            StringAssert.Contains("<title>Liste &lt;1&gt;</title>", File.ReadAllText(html));

            using (var pdf = new MemoryStream())
            using (var svg = new MemoryStream())
            {
                Assert.IsTrue(SaveWorkbookAsPDF(workbook, pdf, validation));
                Assert.IsTrue(SaveWorkbookAsSVG(workbook, svg, validation));
                StringAssert.StartsWith("%PDF", Encoding.ASCII.GetString(pdf.ToArray()));
                // Decoding the PDF bytes as Latin-1 means the name must appear with a single-byte
                // "ü" in the file.
                StringAssert.Contains("M\u00fcller, Anna", Encoding.Latin1.GetString(pdf.ToArray()));
                StringAssert.Contains("<svg", Encoding.UTF8.GetString(svg.ToArray()));
            }
            // All saves above leave the validation Ok; FailText is shown if they do not.
            Assert.IsTrue(validation.Ok, validation.FailText);
        }

        [Test]
        public void SaveWorkbook_ErrorsGoToTheValidation()
        {
            Workbook workbook = NewWorkbook();
            var validation = new Validation();

            // A null workbook, an empty path and a read-only stream each give false without adding
            // a failure, as the next check confirms.
            Assert.IsFalse(SaveWorkbook(null, Path.Combine(_Dir, "a.xlsx"), validation));
            Assert.IsFalse(SaveWorkbookAsXlsx(workbook, "", validation));
            Assert.IsFalse(SaveWorkbook(workbook, new MemoryStream(new byte[0], false), validation));
            Assert.IsTrue(validation.Ok);

            // A file in a directory that does not exist gives false and adds exactly one failure,
            // whose Object is the workbook.
            Assert.IsFalse(SaveWorkbookAsXlsx(workbook, Path.Combine(_Dir, "fehlt", "a.xlsx"), validation));
            Assert.AreEqual(1, validation.FailList.Count);
            Assert.AreSame(workbook, validation.FailList[0].Object);
        }

        [Test]
        public void CellFormats_AreInTheSavedFile()
        {
            Workbook workbook = CreateWorkbook("Formate", out Worksheet sheet);
            SetCatalogHeader(sheet, 0, 0, "Kopf", 30);
            // The colour has alpha 128, but B1 reads back as opaque 255, 204, 0, so only the RGB
            // part reaches the file.
            SetCatalogHeader(sheet, 0, 1, "Gelb", Color.FromArgb(128, 255, 204, 0));
            SetCatalogDetailDDMMYYYY(sheet, 1, 0, new DateTime(2024, 3, 5));
            SetCatalogDetailDDMMYYYY(sheet, 1, 1, DateTime.MinValue);
            SetCatalogDetailMoney(sheet, 1, 2, 1234.5m);
            SetCatalogDetailIntBold(sheet, 1, 3, 7);
            SetGroupHeader(sheet, 2, 0, 3, "Gruppe");
            // The style name carries the RGB of the colour as hex: 255, 204, 0 gives FFCC00.
            Assert.IsNotNull(GetNamedStyle(sheet, "CHTFFCC00"));
            string file = Path.Combine(_Dir, "formate.xlsx");
            Assert.IsTrue(SaveWorkbookAsXlsx(workbook, file, null));

            // ClosedXML reads the saved xlsx on its own, so the styles are checked as stored in
            // the file, not as Aspose holds them in memory.
            using (var xl = new XLWorkbook(file))
            {
                IXLWorksheet ws = xl.Worksheet(1);
                IXLCell header = ws.Cell("A1");
                Assert.IsTrue(header.Style.Font.Bold);
                Assert.AreEqual("Arial", header.Style.Font.FontName);
                Assert.AreEqual(XLAlignmentHorizontalValues.Center, header.Style.Alignment.Horizontal);
                // Without a colour argument the header fill is 192, 192, 192, with a thin bottom
                // border and width 30 from the first header call.
                Assert.AreEqual(Color.FromArgb(192, 192, 192).ToArgb(), header.Style.Fill.BackgroundColor.Color.ToArgb());
                Assert.AreEqual(XLBorderStyleValues.Thin, header.Style.Border.BottomBorder);
                Assert.AreEqual(30, ws.Column(1).Width, 0.01);
                Assert.AreEqual(Color.FromArgb(255, 204, 0).ToArgb(), ws.Cell("B1").Style.Fill.BackgroundColor.Color.ToArgb());
                Assert.AreEqual(new DateTime(2024, 3, 5), ws.Cell("A2").GetDateTime());
                Assert.AreEqual("dd.MM.yyyy", ws.Cell("A2").Style.NumberFormat.Format);
                // DateTime.MinValue leaves the cell empty instead of writing a date.
                Assert.IsTrue(ws.Cell("B2").IsEmpty());
                Assert.AreEqual(1234.5, ws.Cell("C2").GetDouble());
                Assert.AreEqual("#,##0.00 €", ws.Cell("C2").Style.NumberFormat.Format);
                Assert.IsTrue(ws.Cell("D2").Style.Font.Bold);
                Assert.IsTrue(ws.Cell("A3").IsMerged());
                // SetGroupHeader at row 2, column 0 with span 3 merges the zero-based third row
                // over three columns, which is A3:C3.
                Assert.AreEqual("A3:C3", ws.Cell("A3").MergedRange().RangeAddress.ToString());
                Assert.AreEqual(12, ws.Cell("A3").Style.Font.FontSize);
            }
        }

        [Test]
        public void GoogleRegex_MatchesUmlautsAccentsAndWildcards()
        {
            // In these terms "ü" and "ue" match each other, as do "ß" and "ss" and accented and
            // plain letters, and case is ignored. "*" stands for any letters, and "(" or "[" in a
            // term are taken literally.
            Assert.IsTrue(IsMatch("müller", "Herr Mueller"));
            Assert.IsTrue(IsMatch("Mueller", "MÜLLER"));
            Assert.IsTrue(IsMatch("strasse", "Hauptstraße 1"));
            Assert.IsTrue(IsMatch("rene", "René"));
            Assert.IsTrue(IsMatch("m*er", "Meier"));
            Assert.IsTrue(IsMatch("(a)", "(á)"));
            Assert.IsTrue(IsMatch("zi. [3", "Zi. [3]"));
            Assert.IsFalse(IsMatch("schmidt", "Müller"));
            Assert.IsFalse(IsMatch("a", ""));
            // A null regex matches any text.
            Assert.IsTrue(IsMatch((System.Text.RegularExpressions.Regex)null, "alles"));

            // Here both words occur and the third argument "alt" does not, so the text matches.
            // Once the third argument is "2020", which the text contains, it does not.
            Assert.IsTrue(IsMatch("Berlin, Mai 2020", "mai berlin", "alt", true));
            Assert.IsFalse(IsMatch("Berlin, Mai 2020", "mai berlin", "2020", true));
            Assert.IsFalse(IsMatch("Berlin, Mai 2020", "mai hamburg", null, true));
            // With the last flag false, "mai berlin" fails although both words occur, while "mai"
            // alone matches.
            Assert.IsFalse(IsMatch("Berlin, Mai 2020", "mai berlin", null, false));
            Assert.IsTrue(IsMatch("Berlin, Mai 2020", "mai", "x", false));
        }

        [Test]
        public void IsMatch_WithOperatorState()
        {
            var day = new DateTime(2024, 3, 5);
            var evening = new DateTime(2024, 3, 5, 20, 0, 0);
            // With no operator the values are compared for equality. With the flag false, 20:00 on
            // the day equals the day. With true it does not, and then the same evening counts as
            // greater.
            Assert.IsTrue(IsMatch(evening, null, day, DateTime.MinValue, false));
            Assert.IsFalse(IsMatch(evening, null, day, DateTime.MinValue, true));
            Assert.IsFalse(IsMatch(evening, OperatorState.Groesser, day, DateTime.MinValue, false));
            Assert.IsTrue(IsMatch(evening, OperatorState.Groesser, day, DateTime.MinValue, true));
            // The range from the day before to the day includes its bounds, so the evening of the
            // end day is inside.
            Assert.IsTrue(IsMatch(evening, OperatorState.BereichInnerhalb, day.AddDays(-1), day, false));
            Assert.IsFalse(IsMatch(evening, OperatorState.BereichAusserhalb, day.AddDays(-1), day, false));
            Assert.IsTrue(IsMatch(evening, OperatorState.Kleiner, DateTime.MaxValue, DateTime.MinValue, false));

            // The int overload works the same way: 5 ≤ 5 holds, MinValue to 5 includes 5, 11 lies
            // outside 1 to 10, and with no operator 4 is not equal to 5.
            Assert.IsTrue(IsMatch(5, OperatorState.KleinerGleich, 5, int.MinValue));
            Assert.IsFalse(IsMatch(5, OperatorState.Ungleich, 5, int.MinValue));
            Assert.IsTrue(IsMatch(5, OperatorState.BereichInnerhalb, int.MinValue, 5));
            Assert.IsTrue(IsMatch(11, OperatorState.BereichAusserhalb, 1, 10));
            Assert.IsFalse(IsMatch(4, null, 5, int.MinValue));

            Assert.IsTrue(IsMatch(2.5m, OperatorState.GroesserGleich, 2.5m, decimal.MinValue));
            Assert.IsFalse(IsMatch(2.5m, OperatorState.BereichAusserhalb, 1m, 3m));
            // 0.5 lies below the lower bound 1, so it is outside the range 1 to MaxValue.
            Assert.IsTrue(IsMatch(0.5m, OperatorState.BereichAusserhalb, 1m, decimal.MaxValue));
        }

        [Test]
        public void SearchTexts_AndIso3166()
        {
            // DateTime.MinValue gives no search text, and other dates use dd.MM.yyyy.
            Assert.IsNull(SearchTextDate(DateTime.MinValue));
            Assert.AreEqual("05.03.2024", SearchTextDate(new DateTime(2024, 3, 5)));
            // The price text uses the current culture's "0.00" format, so the expected value is
            // built the same way.
            Assert.AreEqual(3.5m.ToString("0.00"), SearchTextPrice(3.5m));
            Assert.AreEqual("12345", SearchTextNumber(12345));
            Assert.IsNull(SearchTextObject(null));
            // Two-letter codes are accepted in either case; an unknown pair, a three-letter code
            // and null are not.
            Assert.IsTrue(IsISO3166("de"));
            Assert.IsFalse(IsISO3166("XX"));
            Assert.IsFalse(IsISO3166("DEU"));
            Assert.IsFalse(IsISO3166(null));
        }

        [Test]
        public void LatencyGroup_Statistics()
        {
            var group = new LatencyGroup("k", new[] { 100, 300, 1500 }.Select(l => new LatencyEntry { Latency = l }).ToList());
            // For 100, 300 and 1500 the sum is 1900, and the average 1900 / 3 = 633.33 comes out
            // as 633.
            Assert.AreEqual(new[] { 3, 100, 1500, 633, 1900 }, new[] { group.Count, group.Min, group.Max, group.Average, group.Sum });
            Assert.AreEqual(Color.Yellow, group.AverageColor);
            Assert.AreEqual(Color.Red, group.MaxColor);

            // A null list gives a group with zero count, max and sum, and a transparent max
            // colour.
            var empty = new LatencyGroup("leer", null);
            Assert.AreEqual(0, empty.Count + empty.Max + empty.Sum);
            Assert.AreEqual(Color.Transparent, empty.MaxColor);
        }
    }
}
