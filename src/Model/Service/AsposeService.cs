/*
 * Static helpers for two jobs: building Aspose.Cells workbooks, and filtering values for searches.
 * Workbook creation gives a titled workbook whose first sheet is renamed. Cells are then written
 * through setters that each create a named style in the workbook on first use and reuse it
 * afterwards. The save methods delete any old file, pass exceptions to an IValidation and return
 * success as a bool. ValidationWorkbook follows the needed order: CreateWorkbook, then setters
 * that advance a row counter, then AutoFitRows, with saving as a separate step. The search part
 * turns user text into accent- and umlaut-tolerant regexes, combines include and exclude terms,
 * and compares dates, ints and decimals under operator states that treat MinValue or MaxValue as
 * "no value".
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using ACL.Data;
using ACL.Model.Service;
using BRARETIA.IO;
using Aspose.Cells;

namespace BRARETIA.Model.Service
{
    /// <summary>
    /// Every member is static and the class keeps no instance state. The shared state is limited to
    /// the two static arrays declared near the end, plus the named styles the setters store inside
    /// whichever workbook they write to. Style creation is therefore per workbook: every sheet of
    /// one workbook sees the same styles, and a new workbook starts with none of them.
    /// </summary>
    public class AsposeService
    {

        #region Workbook

        #region Validation

        /// <summary>
        /// Erzeugt ein Workbook mit den Werten der Validierung
        /// </summary>
        /// 
        /// <param name="exportValidation">Validierung, die zu exportieren ist</param>
        /// <param name="exportinfo">Fortschrittsanzeige</param>
        /// 
        /// <param name="validation">Validierung des Exports</param>
        /// 
        /// <returns>Workbook mit den Werten der Validierung</returns>
        public static Workbook ValidationWorkbook(IValidation exportValidation, ProgressInfo exportinfo, IValidation validation)
        {
            // Builds a one-sheet report of a validation with two columns, message and object text.
            // Every fail entry comes first under its own header, then a blank row, then every info
            // entry under a second header. The progress object is driven only here: SetLength
            // once, Incriment per entry, SetReady at the end. With a null exportValidation the
            // titled but empty workbook is returned before any progress call.
            Worksheet worksheet;
            // "Meldungen" becomes both the document title and the sheet name through the
            // two-argument CreateWorkbook overload. The out worksheet is the workbook's first
            // sheet, and every following write goes to it.
            Workbook workbook = CreateWorkbook("Meldungen", out worksheet);

            // Returning here still yields a usable workbook with title and sheet name set, so a
            // caller can save it without a null check.
            if (exportValidation == null) return workbook;

            // The length is the sum of both list sizes plus two header slots, counting a null list
            // as zero. For example, 3 fails and 2 infos give 7. Count() enumerates each list once
            // here, separately from the Any() and ToList() calls below.
            if (exportinfo != null) exportinfo.SetLength((exportValidation.FailList?.Count() ?? 0) + (exportValidation.InfoList?.Count() ?? 0) + 2); //2 Überschriften

            // row holds the next free zero-based row. The header and entry writers advance it by
            // ref, which is also how the info section later learns whether the fail section wrote
            // anything.
            int row = 0;

            // Any() is reached through ?. and defaults to false, so a null or empty fail list
            // writes neither the header nor any rows.
            if (exportValidation.FailList?.Any() ?? false)
            {
                WriteValidationEntryHeader(worksheet, "Fehlermeldung", ref row);

                // ToList takes one snapshot of the list before the loop starts. Each element
                // counts one progress step, including null elements that WriteValidationEntry
                // skips without writing a row.
                foreach (IValidationEntry validationentry in exportValidation.FailList.ToList())
                {
                    // Writes the entry into the current row and moves row on by one. A null entry
                    // leaves row unchanged, so no gap appears for it.
                    WriteValidationEntry(worksheet, ref row, validationentry);
                    exportinfo?.Incriment(1);
                }

            }

            // The info section is handled independently of the fail section, so a validation with
            // only infos still gets a complete report.
            if (exportValidation.InfoList?.Any() ?? false)
            {
                // A gap row separates the sections only when something was written before. With no
                // fail section, the info header lands on row 0. With 3 fails it lands on row 5:
                // header 0, entries 1 to 3, gap 4.
                if (row > 0) row++;
                // Writing this header also sets the two column widths again, to the same values
                // the fail header set.
                WriteValidationEntryHeader(worksheet, "Infomeldung", ref row);

                // Same snapshot and progress pattern as the fail loop, applied to the info list.
                foreach (IValidationEntry validationentry in exportValidation.InfoList.ToList())
                {
                    WriteValidationEntry(worksheet, ref row, validationentry);
                    exportinfo?.Incriment(1);
                }

            }

            // Row heights are fitted once, after every row exists, so the wrapped text of the
            // detail style gets heights matching its line count instead of the default single-line
            // height.
            worksheet.AutoFitRows();
            // Reached only on the non-null path; the early return above never marks the progress
            // as ready.
            exportinfo?.SetReady();

            // The workbook is returned unsaved; the caller picks a format through one of the Save
            // methods.
            return workbook;
        }
        /// <summary>
        /// Writes one header row: the given section text in column 0 and a fixed object label in
        /// column 1, each through SetCatalogHeader. It sets column widths of 120 and 50 on every
        /// call and finishes by moving row on by one.
        /// </summary>
        private static void WriteValidationEntryHeader(Worksheet worksheet, string headertext, ref int row)
        {
            Cells cells = worksheet.Cells;

            int col = 0;

            // col is used and then incremented, so the header and the width of 120 both go to
            // column 0, and col is 1 for the object header.
            SetCatalogHeader(worksheet, row, col, headertext);
            cells.SetColumnWidth(col++, 120);

            // The object header always goes to column 1, matching the second cell that
            // WriteValidationEntry fills.
            SetCatalogHeader(worksheet, row, col, "Objekt");
            cells.SetColumnWidth(col++, 50);

            // Advancing here means the first entry lands directly under its header without the
            // caller touching row.
            row++;
        }
        /// <summary>
        /// Writes one entry as a two-cell row: message in column 0 and the object's print text in
        /// column 1, both as plain detail text. A null entry is skipped entirely.
        /// </summary>
        private static void WriteValidationEntry(Worksheet worksheet, ref int row, IValidationEntry validationentry)
        {
            // Returning before any write keeps row unchanged, so the next entry takes the same
            // row.
            if (validationentry == null) return;

            int col = 0;

            // Both texts go through SetCatalogDetailText, which cleans line breaks and applies the
            // shared "CDT1" style with its own cell border.
            SetCatalogDetailText(worksheet, row, col++, validationentry.Message);
            SetCatalogDetailText(worksheet, row, col++, validationentry.ObjectPrintText);

            // col is 2 after the two increments, so the range spans columns 0 and 1 of this row.
            // The outline is drawn around the whole pair on top of each cell's own box.
            worksheet.Cells.CreateRange(row, 0, 1, col).SetOutlineBorders(CellBorderType.Thin, Color.Black);

            // row moves on only after both cells and the outline are written, so the caller's next
            // write goes below this entry.
            row++;
        }

        #endregion Validation

        #region New

        /// <summary>
        /// Returns a new, empty workbook. CreateWorkbook relies on such a workbook already
        /// containing a sheet at index 0, because it takes that sheet rather than adding one.
        /// </summary>
        public static Workbook NewWorkbook()
        {
            return new Workbook();
        }

        /// <summary>
        /// Passes the same text as title and sheet name. The two setters treat it differently: the
        /// title is only cut at 255 characters, while the sheet name is cleaned and cut at 31.
        /// </summary>
        public static Workbook CreateWorkbook(string workbooktitle, out Worksheet worksheet)
        {
            return CreateWorkbook(workbooktitle, workbooktitle, out worksheet);
        }

        /// <summary>
        /// The title is set first, then the first existing sheet is taken and renamed. No sheet is
        /// added or removed, and both setters skip bad input silently, so a null or blank title
        /// still returns a workbook with a default sheet name.
        /// </summary>
        public static Workbook CreateWorkbook(string workbooktitle, string worksheetname, out Worksheet worksheet)
        {
            // The out parameter is assigned from this workbook's first sheet below, so the caller
            // gets a sheet that belongs to the returned workbook.
            Workbook workbook = NewWorkbook();

            SetWorkbookTitle(workbook, workbooktitle);

            // Index 0 is the sheet every later helper writes to when it is reached through this
            // method.
            worksheet = workbook.Worksheets[0];
            // A blank worksheetname falls back to "Tabelle 1" inside SetWorksheetName, so the
            // sheet always ends up with a non-empty name.
            SetWorksheetName(worksheet, worksheetname);

            return workbook;
        }

        /// <summary>
        /// Setzt den Titel des Workbooks (max. 255 Zeichen)
        /// </summary>
        public static void SetWorkbookTitle(Workbook workbook, string title)
        {
            // A null workbook is ignored instead of failing, which lets CreateWorkbook call this
            // unconditionally.
            if (workbook == null) return;
            // Null, empty or whitespace titles leave whatever title the workbook already has; a
            // blank value is never written over it.
            if (string.IsNullOrWhiteSpace(title)) return;

            if (workbook.Worksheets.BuiltInDocumentProperties == null) return; //@bug rare null reference exception

            // For example, a 300-character title keeps its first 255 characters, and anything up
            // to 255 characters is stored unchanged. The title is not trimmed, so surrounding
            // spaces count toward the limit.
            workbook.Worksheets.BuiltInDocumentProperties.Title = (title.Length > 255 ? title.Substring(0, 255) : title); //muss < 256 sein
        }


        /// <summary>
        /// Setzt den Sheet-Namen (max. 31 Zeichen)
        /// </summary>
        public static void SetWorksheetName(Worksheet worksheet, string worksheetname) //muss extern aufgerufen werden, wenn ein vorhandener Workbook genommen (Open...) und bearbeitet wird
        {
            // The cleaning runs in a fixed order: trim, replace each forbidden character with '_',
            // strip apostrophes from both ends, then fall back to the default or cut to 31
            // characters. For example, "  'Umsatz: 2/3'  " becomes "'Umsatz: 2/3'", then "'Umsatz_
            // 2_3'", then "Umsatz_ 2_3". A null worksheet is ignored.
            if (worksheet == null) return;

            // Blank input takes the default name at once. Otherwise only outer whitespace is
            // removed here; inner spaces stay part of the name.
            string cleanedName = string.IsNullOrWhiteSpace(worksheetname) ? "Tabelle 1" : worksheetname.Trim();

            // InvalidWorksheetNameChars is the static array declared further down. Each listed
            // character is replaced rather than removed, so the length stays the same and the
            // 31-character cut below sees the full length.
            foreach (char c in InvalidWorksheetNameChars)
            {
                cleanedName = cleanedName.Replace(c, '_');
            }

            // Only leading and trailing apostrophes go; inner ones stay. This runs after the blank
            // check, so a name made only of apostrophes, such as "'''", is empty at this point.
            cleanedName = cleanedName.Trim('\'');

            // The empty case catches names that the apostrophe strip emptied and gives them the
            // same default as blank input.
            if (cleanedName.Length == 0)
            {
                cleanedName = "Tabelle 1";
            }
            else if (cleanedName.Length > 31)
            {
                // Keeps characters 0 to 30, so a 40-character name loses its last 9 characters. No
                // suffix marks the cut.
                cleanedName = cleanedName.Substring(0, 31);
            }

            // The assigned name is already cleaned, so this setter never passes a forbidden
            // character or an over-long name to the sheet.
            worksheet.Name = cleanedName;
        }

        #endregion New

        #region SaveAs

        /// <summary>
        /// Saves to a file without a SaveFormat argument, unlike the stream overload below, which
        /// fixes Excel97To2003. It returns false for a null workbook, an empty file name, or any
        /// exception. On an exception, e.ToString() is first passed to validation.Fail when a
        /// validation is given. Otherwise it returns whether the file exists after saving.
        /// </summary>
        public static bool SaveWorkbook(Workbook workbook, string filename, IValidation validation)
        {
            // Checked before touching the file system, so no existing file is deleted when there
            // is nothing to save.
            if (workbook == null) return false;

            // Only null or empty names are rejected here; any other invalid path surfaces as an
            // exception inside the try block.
            if (string.IsNullOrEmpty(filename)) return false;

            try
            {
                // The old file is deleted first, so the closing File.Exists check reflects this
                // save and not an earlier file. If the delete throws, for example because the file
                // is open elsewhere, the catch reports it and nothing is saved.
                if (File.Exists(filename)) File.Delete(filename);
                workbook.Save(filename);
            }
            catch (Exception e)
            {
                // The workbook is passed as the failing object together with the full exception
                // text, including the stack trace. Without a validation the failure shows only as
                // the false result.
                validation?.Fail(workbook, e.ToString());
                return false;
            }
            // True only if a file is present after Save returned without throwing.
            return File.Exists(filename);
        }

        /// <summary>
        /// The stream must be non-null and writable. This method neither closes, rewinds nor
        /// flushes it, so its position and lifetime stay with the caller. Success means only that
        /// Save did not throw.
        /// </summary>
        public static bool SaveWorkbook(Workbook workbook, Stream stream, IValidation validation)
        {
            if (workbook == null) return false;
            // A read-only stream is rejected up front instead of letting Save fail, so no Fail
            // entry is written for that case.
            if (stream == null || !stream.CanWrite) return false;

            try
            {
                // The legacy binary Excel format is fixed here, whatever a file name would
                // suggest, because a stream carries no extension.
                workbook.Save(stream, SaveFormat.Excel97To2003);
            }
            catch (Exception e)
            {
                validation?.Fail(workbook, e.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// CSV variant of the file save, with the same delete-then-save-then-check pattern and the
        /// same error reporting.
        /// </summary>
        public static bool SaveWorkbookAsCSV(Workbook workbook, string filename, IValidation validation)
        {
            if (workbook == null) return false;

            if (string.IsNullOrEmpty(filename)) return false;

            try
            {
                if (File.Exists(filename)) File.Delete(filename);
                // SaveFormat.CSV is passed explicitly, so the output is CSV even when the file
                // name ends in something else.
                workbook.Save(filename, SaveFormat.CSV);
            }
            catch (Exception e)
            {
                validation?.Fail(workbook, e.ToString());
                return false;
            }
            return File.Exists(filename);
        }

        /// <summary>
        /// The stream CSV save uses TxtSaveOptions built for CSV instead of the bare format value
        /// the file overload passes. Like the other stream saves, it returns true whenever Save
        /// does not throw.
        /// </summary>
        public static bool SaveWorkbookAsCSV(Workbook workbook, Stream stream, IValidation validation)
        {
            if (workbook == null) return false;
            if (stream == null || !stream.CanWrite) return false;

            try
            {
                var txtSaveOptions = new TxtSaveOptions(SaveFormat.CSV);
                workbook.Save(stream, txtSaveOptions);
            }
            catch (Exception e)
            {
                validation?.Fail(workbook, e.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Xlsx file save, using the same pattern as SaveWorkbook with SaveFormat.Xlsx fixed
        /// explicitly.
        /// </summary>
        public static bool SaveWorkbookAsXlsx(Workbook workbook, string filename, IValidation validation)
        {
            if (workbook == null) return false;

            if (string.IsNullOrEmpty(filename)) return false;

            try
            {
                if (File.Exists(filename)) File.Delete(filename);
                workbook.Save(filename, SaveFormat.Xlsx);
            }
            catch (Exception e)
            {
                validation?.Fail(workbook, e.ToString());
                return false;
            }
            return File.Exists(filename);
        }

        /// <summary>
        /// Xlsx stream save. The caller's stream receives the package directly, with no
        /// intermediate buffer.
        /// </summary>
        public static bool SaveWorkbookAsXlsx(Workbook workbook, Stream stream, IValidation validation)
        {
            if (workbook == null) return false;
            if (stream == null || !stream.CanWrite) return false;

            try
            {
                workbook.Save(stream, SaveFormat.Xlsx);
            }
            catch (Exception e)
            {
                validation?.Fail(workbook, e.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Saves HTML to a file and then rewrites that file. The output is read back as UTF-8, a
        /// fixed set of exact-text replacements is applied, a title element is inserted, and the
        /// result is written back with the same encoding. The result is whether the file exists at
        /// the end. Any exception, including one from the rewrite, is reported to validation and
        /// returns false.
        /// </summary>
        public static bool SaveWorkbookAsHTML(Workbook workbook, string filename, IValidation validation)
        {
            if (workbook == null) return false;

            if (string.IsNullOrEmpty(filename)) return false;

            try
            {
                if (File.Exists(filename)) File.Delete(filename);

                // The title is read before saving because it is injected into the written HTML
                // afterwards. A null property collection leaves title null, which skips the
                // injection.
                string title = null;
                if (workbook.Worksheets.BuiltInDocumentProperties != null)
                    title = workbook.Worksheets.BuiltInDocumentProperties.Title;

                // The library writes the HTML file first; everything below edits that file in
                // place.
                workbook.Save(filename, SaveFormat.Html);

                // If Save produced no file, no edit is attempted, and the final File.Exists
                // returns false.
                if (File.Exists(filename))
                {
                    // The whole file is loaded into one StringBuilder, so every replacement below
                    // works on the complete text, including matches that span what were separate
                    // lines.
                    StringBuilder stringBuilder = new StringBuilder(ACL.Sys.IO.ReadTextFile(filename, Encoding.UTF8));
                    // Each replacement is an exact text match that turns an unquoted attribute
                    // form into a quoted one. Output that differs by even one space or quote is
                    // left unchanged.
                    stringBuilder.Replace(@"<meta http-equiv=Content-Type content=""text/html; charset=utf-8"">", @"<meta http-equiv=""Content-Type"" content=""text/html;charset=utf-8"">");
                    stringBuilder.Replace(@"<meta name=ProgId content=Microsoft.Office.Interop.Excel.Sheet>", @"<meta name=""ProgId"" content=""Microsoft.Office.Interop.Excel.Sheet"">");
                    // The library's generator meta tag is replaced with a fixed generator value.
                    // Only the exact tag text, including the trailing space inside its quotes, is
                    // matched.
                    stringBuilder.Replace(@"<meta name=Generator content=""Aspose.Cell "">", @"<meta name=""Generator"" content=""NORDEMEX GmbH"">");
                    // Only the rel value is quoted here; the rest of each link tag stays as
                    // written.
                    stringBuilder.Replace(@"<link rel=File-List", @"<link rel=""File-List""");
                    stringBuilder.Replace(@"<link rel=Edit-Time-Data", @"<link rel=""Edit-Time-Data""");
                    stringBuilder.Replace(@"<link rel=OLE-Object-Data", @"<link rel=""OLE-Object-Data""");
                    // Only a U+3000 ideographic space standing alone between '>' and '<' is
                    // removed. The same character inside longer cell text stays.
                    stringBuilder.Replace(@">" + '\u3000' + @"<", @"><"); //ersetzt leere workbook-Zell-Werte
                    // Any border width written as hairline becomes dotted. For example, "1pt
                    // hairline" turns into "1pt dotted".
                    stringBuilder.Replace(@"pt hairline", @"pt dotted");

                    if (title != null)
                    {
                        // Encoding keeps markup characters in the title from being read as tags.
                        // For example, "A & B" becomes "A &amp; B".
                        string title_html_encoded = WebUtility.HtmlEncode(title);
                        // The title is inserted only where "<head>" is followed directly by a
                        // single "\n". With "\r\n" or other spacing after the tag, no title is
                        // added and nothing fails.
                        stringBuilder.Replace("<head>\n", "<head>\n<title>" + title_html_encoded + "</title>\n");
                    }

                    // The edited text replaces the whole file, so the earlier Save output survives
                    // only through the replacements above.
                    ACL.Sys.IO.WriteTextFile(filename, stringBuilder.ToString(), Encoding.UTF8);
                }

            }
            catch (Exception e)
            {
                validation?.Fail(workbook, e.ToString());
                return false;
            }
            // The file's existence is checked again after the rewrite, so a rewrite that removed
            // the file would show as false.
            return File.Exists(filename);
        }

        /// <summary>
        /// Stream HTML save. The HTML is rendered in memory, edited as text, and only then written
        /// to the caller's stream as UTF-8. Compared with the file overload, it also quotes a short
        /// ProgId form and removes three link tags. It returns true unless something throws,
        /// including when the rendered HTML is empty.
        /// </summary>
        public static bool SaveWorkbookAsHTML(Workbook workbook, Stream stream, IValidation validation)
        {
            if (workbook == null) return false;
            if (stream == null || !stream.CanWrite) return false;

            try
            {
                // As in the file overload, the title is captured first so it can be inserted into
                // the text later; without document properties, no title is added.
                string title = null;
                if (workbook.Worksheets.BuiltInDocumentProperties != null)
                    title = workbook.Worksheets.BuiltInDocumentProperties.Title;

                byte[] html_utf8 = System.Array.Empty<byte>();
                // The library renders into a private MemoryStream, because the text must be edited
                // as a whole before anything reaches the caller's stream.
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    var htmlSaveOptions = new HtmlSaveOptions(SaveFormat.Html);
                    workbook.Save(memoryStream, htmlSaveOptions);
                    html_utf8 = memoryStream.ToArray();
                }
                // Empty output counts as success, and nothing is written to the caller's stream.
                if (html_utf8.Length == 0) return true;

                string html = "";
                // Decoding as UTF-8 with byte-order-mark detection drops a leading BOM, so it is
                // not carried into the edited text or written back out.
                using (StreamReader streamReader = new StreamReader(new MemoryStream(html_utf8), Encoding.UTF8, true))
                {
                    html = streamReader.ReadToEnd();
                }

                StringBuilder sb = new StringBuilder(html);
                sb.Replace(@"<meta http-equiv=Content-Type content=""text/html; charset=utf-8"">", @"<meta http-equiv=""Content-Type"" content=""text/html;charset=utf-8"">");
                sb.Replace(@"<meta name=ProgId content=Microsoft.Office.Interop.Excel.Sheet>", @"<meta name=""ProgId"" content=""Microsoft.Office.Interop.Excel.Sheet"">");
                // This overload also quotes the short "Excel.Sheet" ProgId form, which the file
                // overload does not handle.
                sb.Replace(@"<meta name=ProgId content=Excel.Sheet>", @"<meta name=""ProgId"" content=""Excel.Sheet"">");
                sb.Replace(@"<meta name=Generator content=""Aspose.Cell "">", @"<meta name=""Generator"" content=""NORDEMEX GmbH"">");
                sb.Replace(@"<link rel=File-List", @"<link rel=""File-List""");
                sb.Replace(@"<link rel=Edit-Time-Data", @"<link rel=""Edit-Time-Data""");
                sb.Replace(@"<link rel=OLE-Object-Data", @"<link rel=""OLE-Object-Data""");
                // These removals match the quoted rel form, so they work only because the rel
                // replacements just above run first. Reordering them would leave the three link
                // tags in the output.
                sb.Replace(@"<link rel=""File-List"" href=""/filelist.xml"">", @"");
                sb.Replace(@"<link rel=""Edit-Time-Data"" href=""/editdata.mso"">", @"");
                sb.Replace(@"<link rel=""OLE-Object-Data"" href=""/oledata.mso"">", @"");
                // The same U+3000 cleanup as in the file overload; the character is held in a
                // local first, and the result is identical.
                var zeichen = '\u3000';
                sb.Replace(@">" + zeichen + @"<", @"><"); //ersetzt leere workbook-Zell-Werte
                sb.Replace(@"pt hairline", @"pt dotted");

                if (title != null)
                {
                    string title_html_encoded = WebUtility.HtmlEncode(title);
                    // The encoded title goes right after "<head>" followed by a bare "\n", with
                    // the same newline condition as the file overload.
                    sb.Replace("<head>\n", "<head>\n<title>" + title_html_encoded + "</title>\n");
                }

                // Encoding.UTF8.GetBytes emits no byte-order mark, so the stream receives the
                // edited text without one.
                var utf8 = Encoding.UTF8.GetBytes(sb.ToString());

                // All bytes are written at the stream's current position; nothing before that
                // position is touched.
                stream.Write(utf8, 0, utf8.Length);
                // Flush pushes the bytes to the underlying stream, which is still neither closed
                // nor rewound here.
                stream.Flush();
            }
            catch (Exception e)
            {
                validation?.Fail(workbook, e.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// PDF file save, using the same delete-then-save-then-check pattern as the other file
        /// saves.
        /// </summary>
        public static bool SaveWorkbookAsPDF(Workbook workbook, string filename, IValidation validation)
        {
            if (workbook == null) return false;

            if (string.IsNullOrEmpty(filename)) return false;

            try
            {
                if (File.Exists(filename)) File.Delete(filename);
                workbook.Save(filename, SaveFormat.Pdf);
            }
            catch (Exception e)
            {
                validation?.Fail(workbook, e.ToString());
                return false;
            }
            return File.Exists(filename);
        }

        /// <summary>
        /// PDF stream save. The stream must be writable and is left open for the caller.
        /// </summary>
        public static bool SaveWorkbookAsPDF(Workbook workbook, Stream stream, IValidation validation)
        {
            if (workbook == null) return false;
            if (stream == null || !stream.CanWrite) return false;

            try
            {
                workbook.Save(stream, SaveFormat.Pdf);
            }
            catch (Exception e)
            {
                validation?.Fail(workbook, e.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// SVG stream save. The SVG options are reached through the image-options type to get at
        /// ImageOrPrintOptions. Each sheet is rendered onto a single page instead of being split by
        /// print pages.
        /// </summary>
        public static bool SaveWorkbookAsSVG(Workbook workbook, Stream stream, IValidation validation)
        {
            if (workbook == null) return false;
            if (stream == null || !stream.CanWrite) return false;

            try
            {
                SaveOptions saveOptions = new SvgSaveOptions(SaveFormat.Svg);
                // The as-cast is used only to reach the print options of the SVG save options
                // created on the line above.
                var printOptions = (saveOptions as ImageSaveOptions).ImageOrPrintOptions;

                printOptions.OnePagePerSheet = true;
                // The print options get the same SaveFormat as the save options, so both describe
                // SVG output.
                printOptions.SaveFormat = saveOptions.SaveFormat;


                // The configured options object, not a bare SaveFormat, is passed, so
                // OnePagePerSheet takes effect.
                workbook.Save(stream, saveOptions);
            }
            catch (Exception e)
            {
                validation?.Fail(workbook, e.ToString());
                return false;
            }
            return true;
        }

        #endregion SaveAs



        #region Format

        /// <summary>
        /// Looks the style up in the workbook that owns the sheet, so one name is shared by all
        /// sheets of that workbook. Every cell setter below treats a null result as "not created
        /// yet".
        /// </summary>
        public static Style GetNamedStyle(Worksheet worksheet, string stylename)
        {
            return worksheet.Workbook.GetNamedStyle(stylename);
        }

        /// <summary>
        /// Creates a style in the owning workbook and gives it a name. The setters rely on
        /// GetNamedStyle finding it by that name later. Each name is therefore built once per
        /// workbook, and every later call reuses it exactly as it was first built.
        /// </summary>
        public static Style CreateStyle(Worksheet worksheet, string stylename)
        {
            Style namedstyle = worksheet.Workbook.CreateStyle(); //style muss nach Erstellung noch weiter editiert werden...
            namedstyle.Name = stylename;

            return namedstyle;
        }

        #endregion Format

        #region Zell-Werte

        /// <summary>
        /// The pattern shared by every cell setter below: write the value, build the named style
        /// only if the workbook lacks it, apply it to this one cell, then draw a thin black box
        /// around the cell. Because a style is built only once, editing a setter's style block does
        /// not change a workbook that already has that name. Two setters sharing a name would share
        /// the look of whichever ran first.
        /// </summary>
        public static void SetCatalogHeader(Worksheet worksheet, int rowIndex, int colIndex, string headertext)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            // Header text passes through FormatMultilineString, so CRLF becomes LF, trailing
            // breaks are dropped, and null or empty text becomes null.
            cell.PutValue(FormatMultilineString(headertext));

            string stylename = "CHT";
            // "CHT" is the centered, bold, wrapped Arial 10 header on a solid 192/192/192 fill. It
            // is created on the first header written to a workbook.
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.HorizontalAlignment = TextAlignmentType.Center;
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.IsBold = true;
                namedstyle.Font.Name = "Arial";
                namedstyle.ForegroundColor = Color.FromArgb(192, 192, 192);
                namedstyle.Pattern = BackgroundType.Solid;
            }

            // The style is fetched again by name rather than taken from the creation branch, so
            // the first call and every later call apply the same stored style.
            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            // A 1×1 range, so the outline is a box around just this cell. Neighbouring cells keep
            // their own borders.
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        /// <summary>
        /// Writes the same header and then sets the width of its column. The width belongs to the
        /// whole column, so the last call wins: two headers in one column with widths 20 then 35
        /// leave 35.
        /// </summary>
        public static void SetCatalogHeader(Worksheet worksheet, int rowIndex, int colIndex, string headertext, int colWidth)
        {

            SetCatalogHeader(worksheet, rowIndex, colIndex, headertext);
            worksheet.Cells.SetColumnWidth(colIndex, colWidth);

        }

        /// <summary>
        /// Left-aligned header under the separate name "CHTLS". The fill and font match the
        /// centered "CHT" header.
        /// </summary>
        protected static void SetCatalogHeaderLeftSide(Worksheet worksheet, int rowIndex, int colIndex, string headertext)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            cell.PutValue(FormatMultilineString(headertext));

            string stylename = "CHTLS";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.HorizontalAlignment = TextAlignmentType.Left;
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.IsBold = true;
                namedstyle.Font.Name = "Arial";
                namedstyle.ForegroundColor = Color.FromArgb(192, 192, 192);
                namedstyle.Pattern = BackgroundType.Solid;
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        /// <summary>
        /// The style name is "CHT" plus the color's RGB as six uppercase hex digits, so each
        /// distinct color gets its own style. For example, RGB 255, 204, 0 gives "CHTFFCC00". Alpha
        /// is not part of the name, and the three-argument FromArgb rebuilds the color fully
        /// opaque. Colors that differ only in alpha therefore share one style.
        /// </summary>
        protected static void SetCatalogHeader(Worksheet worksheet, int rowIndex, int colIndex, string headertext, Color color)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            cell.PutValue(FormatMultilineString(headertext));


            // "X2" pads each channel to two digits, so 5 becomes "05". The suffix is always six
            // characters, and it cannot be confused with "LS" or "LB".
            string colorname = string.Format("{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B);

            string stylename = "CHT" + colorname;
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.HorizontalAlignment = TextAlignmentType.Center;
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.IsBold = true;
                namedstyle.Font.Name = "Arial";
                namedstyle.ForegroundColor = Color.FromArgb(color.R, color.G, color.B); ;
                namedstyle.Pattern = BackgroundType.Solid;
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        /// <summary>
        /// Centered bold header with its own fixed fill under "CHTLB". It is otherwise built like
        /// "CHT".
        /// </summary>
        protected static void SetCatalogHeaderLightBlue(Worksheet worksheet, int rowIndex, int colIndex, string headertext)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            cell.PutValue(FormatMultilineString(headertext));

            string stylename = "CHTLB";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.HorizontalAlignment = TextAlignmentType.Center;
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.IsBold = true;
                namedstyle.Font.Name = "Arial";
                namedstyle.ForegroundColor = Color.FromArgb(0, 204, 255, 255);
                namedstyle.Pattern = BackgroundType.Solid;
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        /// <summary>
        /// Plain detail text, top-aligned and wrapped, in Arial 10 with no fill, under "CDT1".
        /// WriteValidationEntry uses it for both of its columns.
        /// </summary>
        public static void SetCatalogDetailText(Worksheet worksheet, int rowIndex, int colIndex, string detailtext)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            cell.PutValue(FormatMultilineString(detailtext));

            string stylename = "CDT1";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.Name = "Arial";
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        /// <summary>
        /// Right-aligned detail text under "CDT1Right". Unlike most setters, it also fits the row
        /// height at once through AutoFitRow, which runs on every call, once per cell written.
        /// </summary>
        public static void SetCatalogDetailTextRight(Worksheet worksheet, int rowIndex, int colIndex, string detailtext)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            cell.PutValue(FormatMultilineString(detailtext));

            string stylename = "CDT1Right";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.HorizontalAlignment = TextAlignmentType.Right;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.Name = "Arial";
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            // Fitting happens before the border is drawn and only for this row, so rows written
            // with other setters keep their heights until fitted separately.
            worksheet.AutoFitRow(rowIndex);
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        /// <summary>
        /// Detail text on a caller-chosen fill. The name is "CDT1" plus six hex digits, so it
        /// cannot collide with "CDT1C" or "CDT1Right", whose suffixes are not six hex characters.
        /// </summary>
        protected static void SetCatalogDetailTextColor(Worksheet worksheet, int rowIndex, int colIndex, string detailtext, Color color)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            cell.PutValue(FormatMultilineString(detailtext));

            // This yields the same six-digit string as the string.Format used in the colored
            // header, e.g. "00FF00" for RGB 0, 255, 0.
            string colorname = color.R.ToString("X2") + color.G.ToString("X2") + color.B.ToString("X2");

            string stylename = "CDT1" + colorname;
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.Name = "Arial";
                namedstyle.ForegroundColor = Color.FromArgb(0, color.R, color.G, color.B);
                namedstyle.Pattern = BackgroundType.Solid;
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        /// <summary>
        /// Centered detail text under "CDT1C". Apart from alignment it matches "CDT1".
        /// </summary>
        protected static void SetCatalogDetailTextCenter(Worksheet worksheet, int rowIndex, int colIndex, string detailtext)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            cell.PutValue(FormatMultilineString(detailtext));

            string stylename = "CDT1C";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.HorizontalAlignment = TextAlignmentType.Center;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.Name = "Arial";
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        /// <summary>
        /// Bold detail text under "CDT2". The numbered names do not describe the look; only each
        /// creation block does.
        /// </summary>
        public static void SetCatalogDetailTextBold(Worksheet worksheet, int rowIndex, int colIndex, string detailtext)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            cell.PutValue(FormatMultilineString(detailtext));

            string stylename = "CDT2";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.IsBold = true;
                namedstyle.Font.Name = "Arial";
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        /// <summary>
        /// Detail text on the same fixed fill the "LightBlue" setters use, under "CDT3". The
        /// centered and bold variants below use "CDT3C" and "CDT4".
        /// </summary>
        protected static void SetCatalogDetailTextLightBlue(Worksheet worksheet, int rowIndex, int colIndex, string detailtext)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            cell.PutValue(FormatMultilineString(detailtext));

            string stylename = "CDT3";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.Name = "Arial";
                namedstyle.ForegroundColor = Color.FromArgb(0, 204, 255, 255);
                namedstyle.Pattern = BackgroundType.Solid;
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        protected static void SetCatalogDetailTextLightBlueCenter(Worksheet worksheet, int rowIndex, int colIndex, string detailtext)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            cell.PutValue(FormatMultilineString(detailtext));

            string stylename = "CDT3C";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.HorizontalAlignment = TextAlignmentType.Center;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.Name = "Arial";
                namedstyle.ForegroundColor = Color.FromArgb(0, 204, 255, 255);
                namedstyle.Pattern = BackgroundType.Solid;
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        protected static void SetCatalogDetailTextLightBlueBold(Worksheet worksheet, int rowIndex, int colIndex, string detailtext)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            cell.PutValue(FormatMultilineString(detailtext));

            string stylename = "CDT4";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.IsBold = true;
                namedstyle.Font.Name = "Arial";
                namedstyle.ForegroundColor = Color.FromArgb(0, 204, 255, 255);
                namedstyle.Pattern = BackgroundType.Solid;
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        /// <summary>
        /// Detail text on a solid fill of RGB 255, 255, 153, under "CDT5". Its bold twin below uses
        /// "CDT6".
        /// </summary>
        protected static void SetCatalogDetailTextLightYellow(Worksheet worksheet, int rowIndex, int colIndex, string detailtext)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            cell.PutValue(FormatMultilineString(detailtext));

            string stylename = "CDT5";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.Name = "Arial";
                namedstyle.ForegroundColor = Color.FromArgb(255, 255, 153);
                namedstyle.Pattern = BackgroundType.Solid;
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }
        protected static void SetCatalogDetailTextLightYellowBold(Worksheet worksheet, int rowIndex, int colIndex, string detailtext)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            cell.PutValue(FormatMultilineString(detailtext));

            string stylename = "CDT6";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.IsBold = true;
                namedstyle.Font.Name = "Arial";
                namedstyle.ForegroundColor = Color.FromArgb(255, 255, 153);
                namedstyle.Pattern = BackgroundType.Solid;
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        /// <summary>
        /// Detail text on the fixed fill named after green, under "CDT7". The centered variant
        /// below uses "CDT7C".
        /// </summary>
        protected static void SetCatalogDetailTextGreen(Worksheet worksheet, int rowIndex, int colIndex, string detailtext)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            cell.PutValue(FormatMultilineString(detailtext));

            string stylename = "CDT7";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.Name = "Arial";
                namedstyle.ForegroundColor = Color.FromArgb(0, 0, 255, 0);
                namedstyle.Pattern = BackgroundType.Solid;
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }
        protected static void SetCatalogDetailTextGreenCenter(Worksheet worksheet, int rowIndex, int colIndex, string detailtext)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            cell.PutValue(FormatMultilineString(detailtext));

            string stylename = "CDT7C";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.HorizontalAlignment = TextAlignmentType.Center;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.Name = "Arial";
                namedstyle.ForegroundColor = Color.FromArgb(0, 0, 255, 0);
                namedstyle.Pattern = BackgroundType.Solid;
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        /// <summary>
        /// DateTime.MinValue counts as "no date": no value is written, so a fresh cell stays empty,
        /// while the style and border are still applied. A cell that already held a value keeps it.
        /// Any other date is stored as a real date and shown as day.month.four-digit year.
        /// </summary>
        public static void SetCatalogDetailDDMMYYYY(Worksheet worksheet, int rowIndex, int colIndex, DateTime detaildate)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            if (detaildate != DateTime.MinValue)
                cell.PutValue(detaildate);

            string stylename = "CDDate1";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                // The dots in this custom format are literal separators, so the display is e.g.
                // "03.07.2024"-style regardless of the workbook's date separator.
                namedstyle.Custom = "dd.MM.yyyy";
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.Name = "Arial";
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }
        /// <summary>
        /// Centered variant of the four-digit-year date, under "CDDate1C", with the same MinValue
        /// rule.
        /// </summary>
        protected static void SetCatalogDetailDDMMYYYYCenter(Worksheet worksheet, int rowIndex, int colIndex, DateTime detaildate)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            if (detaildate != DateTime.MinValue)
                cell.PutValue(detaildate);

            string stylename = "CDDate1C";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.Custom = "dd.MM.yyyy";
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.HorizontalAlignment = TextAlignmentType.Center;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.Name = "Arial";
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        /// <summary>
        /// Two-digit-year date under "CDDate3". Only the display is shortened; the full date is
        /// still stored.
        /// </summary>
        protected static void SetCatalogDetailDDMMYY(Worksheet worksheet, int rowIndex, int colIndex, DateTime detaildate)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            if (detaildate != DateTime.MinValue)
                cell.PutValue(detaildate);

            string stylename = "CDDate3";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.Custom = "dd.MM.yy";
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.Name = "Arial";
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }
        protected static void SetCatalogDetailDDMMYYCenter(Worksheet worksheet, int rowIndex, int colIndex, DateTime detaildate)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            if (detaildate != DateTime.MinValue)
                cell.PutValue(detaildate);

            string stylename = "CDDate3C";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.Custom = "dd.MM.yy";
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.HorizontalAlignment = TextAlignmentType.Center;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.Name = "Arial";
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }


        /// <summary>
        /// The TimeSpan is passed to PutValue as it is, unlike SetCatalogDetailTimeSpanHHMMSS,
        /// which converts it to TotalDays first. TimeSpan.MinValue counts as "no value" and leaves
        /// the cell empty.
        /// </summary>
        protected static void SetCatalogDetailHHMMSS(Worksheet worksheet, int rowIndex, int colIndex, TimeSpan detaildate)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            if (detaildate != TimeSpan.MinValue)
                cell.PutValue(detaildate);

            string stylename = "CDTimeSpecial";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                // Bracketed hours keep counting past 24 instead of wrapping to the next day.
                namedstyle.Custom = "[hh]:mm:ss;@"; // Format für TimeSpan
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.Name = "Arial";
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        /// <summary>
        /// Centered twin of the TimeSpan setter, under "CDTimeSpecialCenter", with the same
        /// MinValue rule.
        /// </summary>
        protected static void SetCatalogDetailHHMMSSCenter(Worksheet worksheet, int rowIndex, int colIndex, TimeSpan detaildate)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            if (detaildate != TimeSpan.MinValue)
                cell.PutValue(detaildate);

            string stylename = "CDTimeSpecialCenter";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.Custom = "[hh]:mm:ss;@"; // Format für TimeSpan
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.HorizontalAlignment = TextAlignmentType.Center;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.Name = "Arial";
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        /// <summary>
        /// Two-digit-year date on the light-blue fill, under "CDDate3LB". The centered version
        /// below uses "CDDate3LBC".
        /// </summary>
        protected static void SetCatalogDetailDDMMYYLightBlue(Worksheet worksheet, int rowIndex, int colIndex, DateTime detaildate)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            if (detaildate != DateTime.MinValue)
                cell.PutValue(detaildate);

            string stylename = "CDDate3LB";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.Custom = "dd.MM.yy";
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.Name = "Arial";
                namedstyle.ForegroundColor = Color.FromArgb(0, 204, 255, 255);
                namedstyle.Pattern = BackgroundType.Solid;
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }
        protected static void SetCatalogDetailDDMMYYLightBlueCenter(Worksheet worksheet, int rowIndex, int colIndex, DateTime detaildate)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            if (detaildate != DateTime.MinValue)
                cell.PutValue(detaildate);

            string stylename = "CDDate3LBC";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.Custom = "dd.MM.yy";
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.HorizontalAlignment = TextAlignmentType.Center;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.Name = "Arial";
                namedstyle.ForegroundColor = Color.FromArgb(0, 204, 255, 255);
                namedstyle.Pattern = BackgroundType.Solid;
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        /// <summary>
        /// Full date and time with a 24-hour clock under "CDDate2". MinValue is again treated as
        /// "no value".
        /// </summary>
        public static void SetCatalogDetailDDMMYYYYHHMMSS(Worksheet worksheet, int rowIndex, int colIndex, DateTime detaildate)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            if (detaildate != DateTime.MinValue)
                cell.PutValue(detaildate);

            string stylename = "CDDate2";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.Custom = "dd.MM.yyyy HH:mm:ss";
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.Name = "Arial";
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        /// <summary>
        /// Shows only the time of day of a DateTime, while the date part is still stored in the
        /// cell. Like SetCatalogDetailTextRight, it fits the row height immediately.
        /// </summary>
        public static void SetCatalogDetailHHMMSS(Worksheet worksheet, int rowIndex, int colIndex, DateTime detaildate)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            if (detaildate != DateTime.MinValue)
                cell.PutValue(detaildate);

            string stylename = "CDTime1";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.Custom = "HH:mm:ss";
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.Name = "Arial";
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.AutoFitRow(rowIndex);
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        /// <summary>
        /// Stores the long as a number with no Custom format, so the spreadsheet's general number
        /// format decides how it is shown.
        /// </summary>
        public static void SetCatalogDetailLong(Worksheet worksheet, int rowIndex, int colIndex, long detaillong)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            cell.PutValue(detaillong);

            string stylename = "CDLong1";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.Name = "Arial";
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        /// <summary>
        /// Int counterpart of the long setter, with a separate style name "CDInt1" but the same
        /// look.
        /// </summary>
        public static void SetCatalogDetailInt(Worksheet worksheet, int rowIndex, int colIndex, int detailint)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            cell.PutValue(detailint);

            string stylename = "CDInt1";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.Name = "Arial";
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        /// <summary>
        /// '#,##0' groups thousands and shows no decimals. For example, 1234567 shows with group
        /// separators between 1, 234 and 567, and 12.7 would show rounded to 13.
        /// </summary>
        protected static void SetCatalogDetailInt2(Worksheet worksheet, int rowIndex, int colIndex, int detailint)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            cell.PutValue(detailint);

            string stylename = "CDInt1T";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.Custom = "#,##0";
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.Name = "Arial";
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        /// <summary>
        /// Bold int without grouping under "CDInt1Bd". The grouped bold version below is
        /// "CDInt2Bd".
        /// </summary>
        public static void SetCatalogDetailIntBold(Worksheet worksheet, int rowIndex, int colIndex, int detailint)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            cell.PutValue(detailint);

            string stylename = "CDInt1Bd";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.IsBold = true;
                namedstyle.Font.Name = "Arial";
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        protected static void SetCatalogDetailInt2Bold(Worksheet worksheet, int rowIndex, int colIndex, int detailint)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            cell.PutValue(detailint);

            string stylename = "CDInt2Bd";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.Custom = "#,##0";
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.IsBold = true;
                namedstyle.Font.Name = "Arial";
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        /// <summary>
        /// Centered int without grouping under "CDInt1C". The grouped centered one below is
        /// "CDInt2C".
        /// </summary>
        protected static void SetCatalogDetailIntCenter(Worksheet worksheet, int rowIndex, int colIndex, int detailint)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            cell.PutValue(detailint);

            string stylename = "CDInt1C";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.HorizontalAlignment = TextAlignmentType.Center;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.Name = "Arial";
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        protected static void SetCatalogDetailInt2Center(Worksheet worksheet, int rowIndex, int colIndex, int detailint)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            cell.PutValue(detailint);

            string stylename = "CDInt2C";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.Custom = "#,##0";
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.HorizontalAlignment = TextAlignmentType.Center;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.Name = "Arial";
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        /// <summary>
        /// Int on the light-blue fill under "CDInt3". The centered variant below is "CDInt3C".
        /// </summary>
        protected static void SetCatalogDetailIntLightBlue(Worksheet worksheet, int rowIndex, int colIndex, int detailint)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            cell.PutValue(detailint);

            string stylename = "CDInt3";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.Name = "Arial";
                namedstyle.ForegroundColor = Color.FromArgb(0, 204, 255, 255);
                namedstyle.Pattern = BackgroundType.Solid;
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        protected static void SetCatalogDetailIntLightBlueCenter(Worksheet worksheet, int rowIndex, int colIndex, int detailint)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            cell.PutValue(detailint);

            string stylename = "CDInt3C";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.HorizontalAlignment = TextAlignmentType.Center;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.Name = "Arial";
                namedstyle.ForegroundColor = Color.FromArgb(0, 204, 255, 255);
                namedstyle.Pattern = BackgroundType.Solid;
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        /// <summary>
        /// The value is written as TotalDays because spreadsheet times are fractions of a day. For
        /// example, 1 h 30 min becomes 0.0625 and shows as 01:30:00, while 27 h becomes 1.125 and
        /// shows as 27:00:00 thanks to the bracketed hours. TimeSpan.MinValue leaves the cell
        /// empty.
        /// </summary>
        protected static void SetCatalogDetailTimeSpanHHMMSS(Worksheet worksheet, int rowIndex, int colIndex, TimeSpan detailtimespan)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            if (detailtimespan != TimeSpan.MinValue)
                cell.PutValue(detailtimespan.TotalDays);

            string stylename = "CDTS1hhmmss";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.Custom = "[hh]:mm:ss";
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.Name = "Arial";
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        /// <summary>
        /// Grouped long under "CDLong1T", built like the grouped int style but stored under its own
        /// name.
        /// </summary>
        protected static void SetCatalogDetailLong2(Worksheet worksheet, int rowIndex, int colIndex, long detaillong)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            cell.PutValue(detaillong);

            string stylename = "CDLong1T";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.Custom = "#,##0";
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.Name = "Arial";
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }
        /// <summary>
        /// Centered long without grouping under "CDLong1C".
        /// </summary>
        protected static void SetCatalogDetailLongCenter(Worksheet worksheet, int rowIndex, int colIndex, long detaillong)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            cell.PutValue(detaillong);

            string stylename = "CDLong1C";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.HorizontalAlignment = TextAlignmentType.Center;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.Name = "Arial";
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        /// <summary>
        /// Long on the light-blue fill under "CDLong3".
        /// </summary>
        protected static void SetCatalogDetailLongLightBlue(Worksheet worksheet, int rowIndex, int colIndex, long detaillong)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            cell.PutValue(detaillong);

            string stylename = "CDLong3";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.Name = "Arial";
                namedstyle.ForegroundColor = Color.FromArgb(0, 204, 255, 255);
                namedstyle.Pattern = BackgroundType.Solid;
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        /// <summary>
        /// This overload takes a long, despite the Int in its name, and uses its own style
        /// "CDLong3C", separate from the int overload's "CDInt3C". C# picks it whenever the
        /// argument is a long.
        /// </summary>
        protected static void SetCatalogDetailIntLightBlueCenter(Worksheet worksheet, int rowIndex, int colIndex, long detaillong)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            cell.PutValue(detaillong);

            string stylename = "CDLong3C";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.HorizontalAlignment = TextAlignmentType.Center;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.Name = "Arial";
                namedstyle.ForegroundColor = Color.FromArgb(0, 204, 255, 255);
                namedstyle.Pattern = BackgroundType.Solid;
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }
        /// <summary>
        /// '#,##0.00 €' shows two decimals, grouped thousands and a trailing euro sign. For
        /// example, 1234.5 displays as 1,234.50 € in the pattern's notation, while the cell keeps
        /// the raw decimal for calculations.
        /// </summary>
        protected static void SetCatalogDetailMoney(Worksheet worksheet, int rowIndex, int colIndex, decimal detaildecimal)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            cell.PutValue(detaildecimal);

            string stylename = "CDMoney1";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.Custom = "#,##0.00 €";
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.Name = "Arial";
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        /// <summary>
        /// Bold money under "CDMoney2". The light-blue versions below are "CDMoney3" and, in bold,
        /// "CDMoney4".
        /// </summary>
        protected static void SetCatalogDetailMoneyBold(Worksheet worksheet, int rowIndex, int colIndex, decimal detaildecimal)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            cell.PutValue(detaildecimal);

            string stylename = "CDMoney2";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.Custom = "#,##0.00 €";
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.IsBold = true;
                namedstyle.Font.Name = "Arial";
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        protected static void SetCatalogDetailMoneyLightBlue(Worksheet worksheet, int rowIndex, int colIndex, decimal detaildecimal)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            cell.PutValue(detaildecimal);

            string stylename = "CDMoney3";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.Custom = "#,##0.00 €";
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.Name = "Arial";
                namedstyle.ForegroundColor = Color.FromArgb(0, 204, 255, 255);
                namedstyle.Pattern = BackgroundType.Solid;
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }
        protected static void SetCatalogDetailMoneyLightBlueBold(Worksheet worksheet, int rowIndex, int colIndex, decimal detaildecimal)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            cell.PutValue(detaildecimal);

            string stylename = "CDMoney4";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.Custom = "#,##0.00 €";
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.IsBold = true;
                namedstyle.Font.Name = "Arial";
                namedstyle.ForegroundColor = Color.FromArgb(0, 204, 255, 255);
                namedstyle.Pattern = BackgroundType.Solid;
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        /// <summary>
        /// Money on a solid fill of RGB 255, 204, 0, passed with a leading alpha argument, under
        /// "CDMoney5".
        /// </summary>
        protected static void SetCatalogDetailMoneyOrange(Worksheet worksheet, int rowIndex, int colIndex, decimal detaildecimal)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            cell.PutValue(detaildecimal);

            string stylename = "CDMoney5";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.Custom = "#,##0.00 €";
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.Name = "Arial";
                namedstyle.ForegroundColor = Color.FromArgb(0, 255, 204, 0);
                namedstyle.Pattern = BackgroundType.Solid;
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        #region Decimal

        /// <summary>
        /// Fixed two decimals without grouping. For example, 2.345 shows as 2.35; only the display
        /// is rounded, and the stored value keeps all digits.
        /// </summary>
        public static void SetCatalogDetailDecimal(Worksheet worksheet, int rowIndex, int colIndex, decimal detaildecimal)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            cell.PutValue(detaildecimal);

            string stylename = "CDDec1";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.Custom = "0.00";
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.Name = "Arial";
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        /// <summary>
        /// The number of decimals is part of both the format and the style name. For example, 3
        /// gives "0.000" under "CDDec1NKS3", and 0 gives "0" under "CDDec1NKS0". A negative count
        /// also gets the format "0", under its own name, such as "CDDec1NKS-1".
        /// </summary>
        protected static void SetCatalogDetailDecimal(Worksheet worksheet, int rowIndex, int colIndex, decimal detaildecimal, int anzahlNachkommaStellen)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            cell.PutValue(detaildecimal);

            string stylename = $"CDDec1NKS{anzahlNachkommaStellen}";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                // new string('0', n) builds exactly n decimal placeholders, so 1 gives "0.0" and 4
                // gives "0.0000".
                namedstyle.Custom = anzahlNachkommaStellen > 0 ? "0." + new string('0', anzahlNachkommaStellen) : "0";
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.Name = "Arial";
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        /// <summary>
        /// Two-decimal number on a caller-chosen fill, named "CDDec0" plus six hex digits, so one
        /// style is created per distinct color.
        /// </summary>
        protected static void SetCatalogDetailDecimalColor(Worksheet worksheet, int rowIndex, int colIndex, decimal detaildecimal, Color color)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            cell.PutValue(detaildecimal);

            string colorname = color.R.ToString("X2") + color.G.ToString("X2") + color.B.ToString("X2");

            string stylename = "CDDec0" + colorname;
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.Custom = "0.00";
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.Name = "Arial";
                namedstyle.ForegroundColor = Color.FromArgb(0, color.R, color.G, color.B);
                namedstyle.Pattern = BackgroundType.Solid;
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        #endregion Decimal

        #region Percent

        /// <summary>
        /// The cell holds a fraction, and "0%" shows it multiplied by 100 with no decimals. For
        /// example, 0.125 shows as 13%, and 1 shows as 100%.
        /// </summary>
        protected static void SetCatalogDetailPercent0(Worksheet worksheet, int rowIndex, int colIndex, decimal detaildecimal)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            cell.PutValue(detaildecimal);

            string stylename = "CDPercent0";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.Custom = "0%";
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.Name = "Arial";
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        /// <summary>
        /// Same fraction rule with two decimals: 0.125 shows as 12.50%, and 0.5 as 50.00%.
        /// </summary>
        protected static void SetCatalogDetailPercent(Worksheet worksheet, int rowIndex, int colIndex, decimal detaildecimal)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            cell.PutValue(detaildecimal);

            string stylename = "CDPercent1";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.Custom = "0.00%";
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.Name = "Arial";
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        /// <summary>
        /// Two-decimal percent on the light-blue fill under "CDPercent1LB".
        /// </summary>
        protected static void SetCatalogDetailPercentLightBlue(Worksheet worksheet, int rowIndex, int colIndex, decimal detaildecimal)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            cell.PutValue(detaildecimal);

            string stylename = "CDPercent1LB";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.Custom = "0.00%";
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.Name = "Arial";
                namedstyle.ForegroundColor = Color.FromArgb(0, 204, 255, 255);
                namedstyle.Pattern = BackgroundType.Solid;
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        /// <summary>
        /// Whole percent on the light-blue fill under "CDPercent0LB". The bold version below is
        /// "CDPercent0LBB".
        /// </summary>
        protected static void SetCatalogDetailPercent0LightBlue(Worksheet worksheet, int rowIndex, int colIndex, decimal detaildecimal)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            cell.PutValue(detaildecimal);

            string stylename = "CDPercent0LB";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.Custom = "0%";
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.Name = "Arial";
                namedstyle.ForegroundColor = Color.FromArgb(0, 204, 255, 255);
                namedstyle.Pattern = BackgroundType.Solid;
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        protected static void SetCatalogDetailPercent0LightBlueBold(Worksheet worksheet, int rowIndex, int colIndex, decimal detaildecimal)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            cell.PutValue(detaildecimal);

            string stylename = "CDPercent0LBB";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.Custom = "0%";
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.IsBold = true;
                namedstyle.Font.Name = "Arial";
                namedstyle.ForegroundColor = Color.FromArgb(0, 204, 255, 255);
                namedstyle.Pattern = BackgroundType.Solid;
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        /// <summary>
        /// Whole percent on a caller-chosen fill, named "CDPercent0" plus six hex digits. The
        /// suffix length keeps these names apart from "CDPercent0LB" and "CDPercent0LBB".
        /// </summary>
        protected static void SetCatalogDetailPercent0Color(Worksheet worksheet, int rowIndex, int colIndex, decimal detaildecimal, Color color)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            cell.PutValue(detaildecimal);

            string colorname = color.R.ToString("X2") + color.G.ToString("X2") + color.B.ToString("X2");

            string stylename = "CDPercent0" + colorname;
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.Custom = "0%";
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Size = 10;
                namedstyle.Font.Name = "Arial";
                namedstyle.ForegroundColor = Color.FromArgb(0, color.R, color.G, color.B);
                namedstyle.Pattern = BackgroundType.Solid;
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, 1).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        #endregion Percent

        #endregion Zell-Werte

        #region group

        /// <summary>
        /// Writes a group heading into the leftmost cell, styles that cell, then merges colLength
        /// cells to the right of and including colIndex into one block, and boxes the block. The
        /// text is larger (Arial 12), bold and gray on the 192/192/192 fill, under "CGT".
        /// </summary>
        protected static void SetGroupHeader(Worksheet worksheet, int rowIndex, int colIndex, int colLength, string grouptext)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            cell.PutValue(FormatMultilineString(grouptext));

            string stylename = "CGT";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.HorizontalAlignment = TextAlignmentType.Left;
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Color = Color.Gray;
                namedstyle.Font.Size = 12;
                namedstyle.Font.IsBold = true;
                namedstyle.Font.Name = "Arial";
                namedstyle.ForegroundColor = Color.FromArgb(192, 192, 192);
                namedstyle.Pattern = BackgroundType.Solid;
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            // The merge spans one row and colLength columns. For example, colIndex 2 with
            // colLength 4 covers columns 2 to 5, and colLength 1 leaves a single cell.
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, colLength).Merge();
            // A fresh range over the same cells draws the outline around the whole merged block
            // instead of just the first cell.
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, colLength).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        /// <summary>
        /// Right-aligned money total in a merged group block, using the money format and the gray
        /// bold group font under "CGM".
        /// </summary>
        protected static void SetGroupBetrag(Worksheet worksheet, int rowIndex, int colIndex, int colLength, decimal groupbetrag)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            cell.PutValue(groupbetrag);

            string stylename = "CGM";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.Custom = "#,##0.00 €";
                namedstyle.HorizontalAlignment = TextAlignmentType.Right;
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Color = Color.Gray;
                namedstyle.Font.Size = 12;
                namedstyle.Font.IsBold = true;
                namedstyle.Font.Name = "Arial";
                namedstyle.ForegroundColor = Color.FromArgb(192, 192, 192);
                namedstyle.Pattern = BackgroundType.Solid;
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, colLength).Merge();
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, colLength).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }
        /// <summary>
        /// Right-aligned grouped integer in a merged group block under "CGI", with the same merge
        /// and outline as the group header.
        /// </summary>
        protected static void SetGroupInt(Worksheet worksheet, int rowIndex, int colIndex, int colLength, int groupint)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            cell.PutValue(groupint);

            string stylename = "CGI";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.Custom = "#,##0";
                namedstyle.HorizontalAlignment = TextAlignmentType.Right;
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Color = Color.Gray;
                namedstyle.Font.Size = 12;
                namedstyle.Font.IsBold = true;
                namedstyle.Font.Name = "Arial";
                namedstyle.ForegroundColor = Color.FromArgb(192, 192, 192);
                namedstyle.Pattern = BackgroundType.Solid;
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, colLength).Merge();
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, colLength).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        /// <summary>
        /// Right-aligned two-decimal percent in a merged group block under "CGP". As with the other
        /// percent setters, the value is a fraction.
        /// </summary>
        protected static void SetGroupPercent(Worksheet worksheet, int rowIndex, int colIndex, int colLength, decimal grouppercent)
        {
            Cell cell = worksheet.Cells[rowIndex, colIndex];
            cell.PutValue(grouppercent);

            string stylename = "CGP";
            if (GetNamedStyle(worksheet, stylename) == null)
            {
                Style namedstyle = CreateStyle(worksheet, stylename);
                namedstyle.Custom = "0.00%";
                namedstyle.HorizontalAlignment = TextAlignmentType.Right;
                namedstyle.VerticalAlignment = TextAlignmentType.Top;
                namedstyle.IsTextWrapped = true;
                namedstyle.Font.Color = Color.Gray;
                namedstyle.Font.Size = 12;
                namedstyle.Font.IsBold = true;
                namedstyle.Font.Name = "Arial";
                namedstyle.ForegroundColor = Color.FromArgb(192, 192, 192);
                namedstyle.Pattern = BackgroundType.Solid;
            }

            cell.SetStyle(GetNamedStyle(worksheet, stylename));
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, colLength).Merge();
            worksheet.Cells.CreateRange(rowIndex, colIndex, 1, colLength).SetOutlineBorders(CellBorderType.Thin, Color.Black);
        }

        #endregion group

        #region FormattingToolbag

        /// <summary>
        /// Prepares text for a cell. Null or empty input gives null. Otherwise CRLF pairs become
        /// LF, trailing CR, LF and tab characters are removed, and text beyond the spreadsheet's
        /// 32767-character cell limit is cut with a marker.
        /// </summary>
        protected static string FormatMultilineString(string input)
        {
            if (string.IsNullOrEmpty(input)) return null;

            // The loop after this line repeats the CRLF replacement until none is left, which also
            // collapses runs of CRs before an LF. For example, "\r\r\n" becomes "\r\n" on the
            // first pass and "\n" on the second. Lone CRs not followed by LF stay.
            string result = input;

            while (result.Contains("\r\n")) result = result.Replace("\r\n", "\n");


            // Only trailing breaks and tabs go; leading ones and trailing spaces remain. For
            // example, "A\nB\r\n\t" becomes "A\nB".
            result = result.TrimEnd('\r', '\n', '\t');

            // A cut result has 32760 characters plus the 6-character " [...]", i.e. 32766 in
            // total, which stays under the limit.
            if (result.Length > 32767) result = result.Substring(0, 32760) + " [...]";


            return result;
        }
        #endregion

        #endregion Workbook
        #region RegEx

        #region Search

        #region Search Helper

        /// <summary>
        /// Characters SetWorksheetName replaces with '_'. As a static readonly initializer, it is
        /// set before any static member of the class runs, so SetWorksheetName can use it from the
        /// first call.
        /// </summary>
        private static readonly char[] InvalidWorksheetNameChars = new char[] { ':', '\\', '/', '?', '*', '[', ']' };

        /// <summary>
        /// Default separators for GoogleParts: caret, space, comma, semicolon, pipe, tab, CR and
        /// LF.
        /// </summary>
        static string[] _Delimiters = new string[] { "^", " ", ",", ";", "|", "\t", "\r", "\n" };
        /// <summary>
        /// Splits a search string with the default separators, so "müller, berlin" gives "müller"
        /// and "berlin".
        /// </summary>
        public static string[] GoogleParts(string google)
        {
            return GoogleParts(google, _Delimiters);
        }
        /// <summary>
        /// Null or empty input gives an empty array. Otherwise the text is trimmed and split with
        /// empty pieces removed. For example, "a,,b ; c" gives "a", "b" and "c", and
        /// whitespace-only input also gives an empty array.
        /// </summary>
        public static string[] GoogleParts(string google, string[] delimiters)
        {
            if (string.IsNullOrEmpty(google)) return new string[] { };
            return google.Trim().Split(delimiters, StringSplitOptions.RemoveEmptyEntries); //StringSplitOptions.RemoveEmptyEntries = Empty Array-Elemente entfernen
        }

        /// <summary>
        /// Builds a case-insensitive, compiled Regex from user text. A non-blank string first goes
        /// through PatternConfigurator, while blank text is used as it stands. A new Regex is built
        /// on every call; nothing is cached here.
        /// </summary>
        public static Regex GoogleRegex(string google)
        {
            if (!string.IsNullOrWhiteSpace(google))
                google = PatternConfigurator(google);

            return new Regex(google, RegexOptions.IgnoreCase | RegexOptions.Compiled);
        }

        /// <summary>
        /// Returns a pattern in three passes: escape and restore the wildcards, expand the digraphs
        /// ae, oe, ue and ss, then expand single vowels and ß. For example, "Mae" becomes
        /// "m(ae|ä){1}" after the second pass. The third pass also rewrites letters inside that
        /// group, giving "m((a|á|à|â|ä){1}(e|é|è|ê){1}|(ä|ae){1}){1}", which still matches "Mae",
        /// "Mäe" or "Mä" in any case.
        /// </summary>
        private static string PatternConfigurator(string pattern)
        {
            if (string.IsNullOrWhiteSpace(pattern)) return pattern;

            // Wildcards: "*" means any run of characters and "+" means at least one character,
            // e.g. "mü*er" can match "Müller" and "Mueller". This runs before the vowel expansion,
            // so the inserted dots are left alone by the switch below.
            // All regex syntax is escaped first, so ".", "?", "[", "|", "(" or "\" match
            // literally. Only the escaped wildcards are then turned back into regex syntax.
            pattern = Regex.Escape(pattern).Replace(@"\*", ".*").Replace(@"\+", ".+");

            // Lower-casing first lets the digraph replacements find "AE" or "Ss" as well. Each
            // digraph becomes a group that also accepts its single-letter umlaut or ß.
            pattern = pattern.ToLower()
                             .Replace("ae", "(ae|ä){1}").Replace("oe", "(oe|ö){1}").Replace("ue", "(ue|ü){1}").Replace("ss", "(ss|ß){1}");

            // Each character is mapped on its own and the pieces are joined without a separator.
            // Characters outside the switch, including escape backslashes and regex syntax from
            // the earlier passes, are copied unchanged.
            pattern = string.Join(null, pattern.ToLower().ToCharArray().Select(c =>
                                                            {
                                                                string s;
                                                                switch (c)
                                                                {
                                                                    case 'a':
                                                                    case 'à':
                                                                    case 'á':
                                                                    case 'â':
                                                                        s = "(a|á|à|â|ä){1}"; break;
                                                                    case 'ä':
                                                                        s = "(ä|ae){1}"; break;
                                                                    case 'e':
                                                                    case 'è':
                                                                    case 'é':
                                                                    case 'ê':
                                                                        s = "(e|é|è|ê){1}"; break;
                                                                    case 'i':
                                                                    case 'ì':
                                                                    case 'í':
                                                                    case 'î':
                                                                        s = "(i|í|ì|î){1}"; break;
                                                                    case 'o':
                                                                    case 'ò':
                                                                    case 'ó':
                                                                    case 'ô':
                                                                        s = "(o|ó|ò|ô|ö){1}"; break;
                                                                    case 'ö':
                                                                        s = "(ö|oe){1}"; break;
                                                                    case 'u':
                                                                    case 'ù':
                                                                    case 'ú':
                                                                    case 'û':
                                                                        s = "(u|ú|ù|û|ü){1}"; break;
                                                                    case 'ü':
                                                                        s = "(ü|ue){1}"; break;
                                                                    case 'ß':
                                                                        s = "(ß|ss){1}"; break;
                                                                    default:
                                                                        s = c.ToString(); break;

                                                                }
                                                                return s;
                                                            }));

            return pattern;
        }


        /// <summary>
        /// A null regex means "no filter" and matches everything. Null or empty input never
        /// matches, even when the regex would accept an empty string.
        /// </summary>
        public static bool IsMatch(Regex regex, string inputstring)
        {
            if (regex == null) return true;
            if (string.IsNullOrEmpty(inputstring)) return false;

            return regex.IsMatch(inputstring);
        }

        /// <summary>
        /// Builds a fresh regex from the search text on each call; for repeated checks against the
        /// same text, the Regex overload avoids rebuilding it.
        /// </summary>
        public static bool IsMatch(string searchstring, string inputstring)
        {
            return IsMatch(GoogleRegex(searchstring), inputstring);
        }

        /// <summary>
        /// Include/exclude filter with two modes. Without splitting, the whole include text is one
        /// regex that must match, and the whole exclude text is one regex that must not. With
        /// splitting, each part of the include text must match and no part of the exclude text may
        /// match. For example, include "berlin mitte" accepts "Mitte, Berlin" only in split mode.
        /// An empty objectvalue is always false.
        /// </summary>
        public static bool IsMatch(string objectvalue, string includeString, string excludeString, bool splitIncludeAndExclude)
        {
            if (string.IsNullOrEmpty(objectvalue)) return false;

            if (!splitIncludeAndExclude)
            {
                // A term counts as defined only when non-empty, so a whitespace-only term still
                // becomes a regex in this mode.
                bool includeStringDefined = !string.IsNullOrEmpty(includeString);
                bool excludeStringDefined = !string.IsNullOrEmpty(excludeString);

                //immer passend wenn weder eines definiert ist, oder zumindest der includeString definiert ist und passt
                if (!includeStringDefined || IsMatch(GoogleRegex(includeString), objectvalue))
                    return !excludeStringDefined || !IsMatch(GoogleRegex(excludeString), objectvalue);
                //alle anderen Konstellationen sind nicht passend

                return false;

            }

            // The starting predicate only requires a non-empty value. Each part below wraps the
            // current predicate in a new one, building a chain of AND conditions.
            Func<string, bool> Match = (s) => { return !string.IsNullOrEmpty(s); };

            if (!string.IsNullOrEmpty(includeString))
            {
                // Parts come from the default separators. For example, "müller berlin" adds two
                // include conditions, and both must match.
                foreach (string includeStringPart in GoogleParts(includeString))
                {
                    Regex regex = GoogleRegex(includeStringPart);
                    // The current predicate is copied into a fresh local old on every iteration,
                    // and regex is also declared inside the loop. Each closure therefore calls the
                    // previous link with its own regex. Capturing Match directly would make the
                    // closure call itself.
                    Func<string, bool> old = Match; Match = (s) => { return old(s) && IsMatch(regex, s); };
                }
            }

            if (!string.IsNullOrEmpty(excludeString))
            {



                foreach (string excludeStringPart in GoogleParts(excludeString))
                {
                    Regex regex = GoogleRegex(excludeStringPart);
                    // Exclude parts wrap the chain with a negated match. For example, with include
                    // "berlin" and exclude "süd", "Berlin Süd" fails and "Berlin Mitte" passes.
                    Func<string, bool> old = Match; Match = (s) => { return old(s) && !IsMatch(regex, s); };
                }
            }


            // Running the chain checks the non-empty test first, then the include parts in order,
            // then the exclude parts, stopping at the first false.
            return Match(objectvalue);
        }


        /// <summary>
        /// Same rule as the unsplit string mode, but with prebuilt regexes, where null stands for
        /// "not defined". With both null, any non-empty value matches.
        /// </summary>
        public static bool IsMatch(string objectvalue, Regex includeRegex, Regex excludeRegex)
        {
            if (string.IsNullOrEmpty(objectvalue)) return false;

            bool includeRegexDefined = (includeRegex != null);
            bool excludeRegexDefined = (excludeRegex != null);

            //immer passend wenn weder eines definiert ist, oder zumindest der includeString definiert ist und passt
            if (!includeRegexDefined || IsMatch(includeRegex, objectvalue)) return !excludeRegexDefined || !IsMatch(excludeRegex, objectvalue);
            //alle anderen Konstellationen sind nicht passend

            return false;

        }

        /// <summary>
        /// Compares a date against one or two filter values. DateTime.MinValue or MaxValue in a
        /// filter value means "no value", which usually lets everything pass. With withTime false,
        /// a filter value stands for its whole calendar day: a value on day D at 14:30 covers D
        /// 00:00 up to, but not including, D+1 00:00. An operator state whose flags match none of
        /// the branches falls through to the exact-match block at the end.
        /// </summary>
        public static bool IsMatch(DateTime objectvalue, OperatorState operatorstate, DateTime checkvalue1, DateTime checkvalue2, bool withTime)
        {
            // Without an operator state, the filter is an exact match, or a same-day match when
            // times are ignored.
            if (operatorstate == null)
            {
                if (checkvalue1 == DateTime.MinValue || checkvalue1 == DateTime.MaxValue)  //-> bzw. kein Wert
                    return true;
                else
                {
                    if (withTime)
                        return objectvalue == checkvalue1;
                    else
                        return (objectvalue >= checkvalue1.Date) && (objectvalue < checkvalue1.Date.AddDays(1)); //?erst bei <enthält> relevant
                }
            }
            else
            {
                // Single-value operators are checked in a fixed order: unequal, greater, smaller,
                // greater-or-equal, smaller-or-equal. The first flag that is set decides.
                if (!operatorstate.AllowSecondValue)
                {

                    if (checkvalue1 == DateTime.MinValue || checkvalue1 == DateTime.MaxValue)  //-> bzw. kein Wert
                        return true;
                    else
                    {
                        // Unequal by day means outside day D entirely. For example, D 23:59 is
                        // equal, and D+1 00:00 is unequal.
                        if (operatorstate.IstUngleich)
                        {
                            if (withTime)
                                return objectvalue != checkvalue1;
                            else
                                return (objectvalue < checkvalue1.Date) || (objectvalue >= checkvalue1.Date.AddDays(1)); //?erst bei <enthält> relevant
                        }
                        else if (operatorstate.IstGroesser)
                        {
                            // Greater by day means from the start of the next day. For a filter on
                            // D, D 18:00 gives false and D+1 00:00 gives true.
                            if (withTime)
                                return objectvalue > checkvalue1;
                            else
                                return objectvalue >= checkvalue1.Date.AddDays(1);
                        }
                        else if (operatorstate.IstKleiner)
                        {
                            // Smaller by day means before D starts, so any time on D itself gives
                            // false.
                            if (withTime)
                                return objectvalue < checkvalue1;
                            else
                                return objectvalue < checkvalue1.Date;
                        }
                        else if (operatorstate.IstGroesserGleich)
                        {
                            // Greater-or-equal by day includes the whole of D from its midnight
                            // onwards.
                            if (withTime)
                                return objectvalue >= checkvalue1;
                            else
                                return objectvalue >= checkvalue1.Date;
                        }
                        else if (operatorstate.IstKleinerGleich)
                        {
                            // Smaller-or-equal by day includes all of D, up to but excluding D+1
                            // 00:00.
                            if (withTime)
                                return objectvalue <= checkvalue1;
                            else
                                return objectvalue < checkvalue1.Date.AddDays(1);
                        }

                    }
                }
                // Also reached when a single-value state set none of the flags above; in that case
                // the block is skipped because AllowSecondValue is false.
                if (operatorstate.AllowSecondValue)
                {
                    // Only when both ends are "no value" does a range pass everything. With one
                    // end missing, the range stays open on that side.
                    if ((checkvalue1 == DateTime.MinValue || checkvalue1 == DateTime.MaxValue))  //-> bzw. kein Wert
                    {
                        if (checkvalue2 == DateTime.MinValue || checkvalue2 == DateTime.MaxValue)  //-> bzw. kein Wert
                            return true;
                    }

                    // Inside range, with both ends inclusive when times count. A missing first
                    // value leaves only an upper bound, and a missing second value only a lower
                    // bound.
                    if (operatorstate.IstBereichInnerhalb)
                    {
                        if (withTime)
                        {
                            if (checkvalue1 == DateTime.MinValue || checkvalue1 == DateTime.MaxValue)  //-> bzw. kein Wert
                            {
                                return objectvalue <= checkvalue2;
                            }
                            else if (checkvalue2 == DateTime.MinValue || checkvalue2 == DateTime.MaxValue)  //-> bzw. kein Wert
                            {
                                return objectvalue >= checkvalue1;
                            }
                            else
                            {
                                return (objectvalue >= checkvalue1) && (objectvalue <= checkvalue2);
                            }
                        }
                        else
                        {
                            // By day, a missing first value accepts anything before the end of
                            // checkvalue2's day.
                            if (checkvalue1 == DateTime.MinValue || checkvalue1 == DateTime.MaxValue)  //-> bzw. kein Wert
                            {
                                return objectvalue < checkvalue2.Date.AddDays(1);
                            }
                            else if (checkvalue2 == DateTime.MinValue || checkvalue2 == DateTime.MaxValue)  //-> bzw. kein Wert
                            {
                                return objectvalue >= checkvalue1.Date;
                            }
                            else
                            {
                                // By day, the range runs from the start of checkvalue1's day to
                                // the end of checkvalue2's day. For example, D to D+2 accepts D
                                // 00:00 through D+2 23:59, and D+3 00:00 is outside.
                                if (objectvalue >= checkvalue1.Date)
                                    return (objectvalue >= checkvalue1.Date) && (objectvalue < checkvalue2.Date.AddDays(1));
                                else
                                    return false;
                            }
                        }
                    }
                    else if (operatorstate.IstBereichAusserhalb)
                    {
                        // Outside range is the strict complement of the inclusive range. A missing
                        // first value means only "after checkvalue2", and a missing second value
                        // means only "before checkvalue1".
                        if (withTime)
                        {
                            if (checkvalue1 == DateTime.MinValue || checkvalue1 == DateTime.MaxValue)  //-> bzw. kein Wert
                            {
                                return objectvalue > checkvalue2;
                            }
                            else if (checkvalue2 == DateTime.MinValue || checkvalue2 == DateTime.MaxValue)  //-> bzw. kein Wert
                            {
                                return objectvalue < checkvalue1;
                            }
                            else
                            {
                                return (objectvalue < checkvalue1) || (objectvalue > checkvalue2);
                            }
                        }
                        else
                        {
                            // By day, a missing first value accepts only dates from the day after
                            // checkvalue2 onwards.
                            if (checkvalue1 == DateTime.MinValue || checkvalue1 == DateTime.MaxValue)  //-> bzw. kein Wert
                            {
                                return objectvalue >= checkvalue2.Date.AddDays(1);
                            }
                            else if (checkvalue2 == DateTime.MinValue || checkvalue2 == DateTime.MaxValue)  //-> bzw. kein Wert
                            {
                                return objectvalue < checkvalue1.Date;
                            }
                            else
                            {
                                // By day, a value is outside when it falls before checkvalue1's
                                // day, or on or after the day following checkvalue2. For example,
                                // with D to D+2, D-1 and D+3 pass, and D+1 does not.
                                if (objectvalue >= checkvalue1.Date)
                                    return !(objectvalue >= checkvalue1.Date) || !(objectvalue < checkvalue2.Date.AddDays(1));
                                else
                                    return true;
                            }
                        }
                    }
                }
                //Exact-Match
                {
                    // Fallback for states that set no operator flag it handles: the same rule as
                    // with no operator state.
                    if ((checkvalue1 == DateTime.MinValue || checkvalue1 == DateTime.MaxValue))  //-> bzw. kein Wert
                        return true;
                    else
                    {
                        if (withTime)
                            return objectvalue == checkvalue1;
                        else
                            return (objectvalue >= checkvalue1.Date) && (objectvalue < checkvalue1.Date.AddDays(1)); //?erst bei <enthält> relevant
                    }
                }
            }
        }
        /// <summary>
        /// Integer version of the operator match, using int.MinValue and int.MaxValue as "no
        /// value". As a result, a real filter on either of these two numbers reads as no filter.
        /// The branch order and the fall-through to an exact match are the same as in the date
        /// version.
        /// </summary>
        public static bool IsMatch(int objectvalue, OperatorState operatorstate, int checkvalue1, int checkvalue2)
        {
            if (operatorstate == null)
            {
                if (checkvalue1 == int.MinValue || checkvalue1 == int.MaxValue)  //-> bzw. kein Wert
                    return true;
                else
                    return objectvalue == checkvalue1;
            }
            else
            {
                // For example, with "greater" and 10, the value 11 passes and 10 does not. With
                // "smaller-or-equal" and 10, the value 10 passes.
                if (!operatorstate.AllowSecondValue)
                {

                    if (checkvalue1 == int.MinValue || checkvalue1 == int.MaxValue)  //-> bzw. kein Wert
                        return true;
                    else
                    {
                        if (operatorstate.IstUngleich)
                            return objectvalue != checkvalue1;
                        else if (operatorstate.IstGroesser)
                            return objectvalue > checkvalue1;
                        else if (operatorstate.IstKleiner)
                            return objectvalue < checkvalue1;
                        else if (operatorstate.IstGroesserGleich)
                            return objectvalue >= checkvalue1;
                        else if (operatorstate.IstKleinerGleich)
                            return objectvalue <= checkvalue1;
                    }
                }
                if (operatorstate.AllowSecondValue)
                {
                    // Both ends set to a sentinel means everything matches. With one end missing,
                    // the range stays open on that side.
                    if ((checkvalue1 == int.MinValue || checkvalue1 == int.MaxValue))  //-> bzw. kein Wert
                    {
                        if (checkvalue2 == int.MinValue || checkvalue2 == int.MaxValue)  //-> bzw. kein Wert
                            return true;
                    }

                    // Inside range with inclusive ends: 5 to 10 accepts 5, 7 and 10, and rejects 4
                    // and 11.
                    if (operatorstate.IstBereichInnerhalb)
                    {
                        if (checkvalue1 == int.MinValue || checkvalue1 == int.MaxValue)  //-> bzw. kein Wert
                        {
                            return objectvalue <= checkvalue2;
                        }
                        else if (checkvalue2 == int.MinValue || checkvalue2 == int.MaxValue)  //-> bzw. kein Wert
                        {
                            return objectvalue >= checkvalue1;
                        }
                        else
                        {
                            return (objectvalue >= checkvalue1) && (objectvalue <= checkvalue2);
                        }
                    }
                    else if (operatorstate.IstBereichAusserhalb)
                    {
                        if (checkvalue1 == int.MinValue || checkvalue1 == int.MaxValue)  //-> bzw. kein Wert
                        {
                            return objectvalue > checkvalue2;
                        }
                        else if (checkvalue2 == int.MinValue || checkvalue2 == int.MaxValue)  //-> bzw. kein Wert
                        {
                            return objectvalue < checkvalue1;
                        }
                        else
                        {
                            return (objectvalue < checkvalue1) || (objectvalue > checkvalue2);
                        }
                    }
                }
                //Exact-Match
                {
                    // Reached by any state whose flags matched no branch above; it compares for
                    // equality unless checkvalue1 is a sentinel.
                    if (checkvalue1 == int.MinValue || checkvalue1 == int.MaxValue)  //-> bzw. kein Wert
                        return true;
                    else
                        return objectvalue == checkvalue1;
                }
            }
        }
        /// <summary>
        /// Decimal version with the same structure, using decimal.MinValue and decimal.MaxValue as
        /// "no value". Comparisons are exact decimal comparisons, so 1.0 and 1.00 count as equal.
        /// </summary>
        public static bool IsMatch(decimal objectvalue, OperatorState operatorstate, decimal checkvalue1, decimal checkvalue2)
        {
            if (operatorstate == null)
            {
                if (checkvalue1 == decimal.MinValue || checkvalue1 == decimal.MaxValue)  //-> bzw. kein Wert
                    return true;
                else
                    return objectvalue == checkvalue1;
            }
            else
            {
                if (!operatorstate.AllowSecondValue)
                {

                    // With "greater-or-equal" and 2.5, the value 2.5 passes and 2.49 does not.
                    if (checkvalue1 == decimal.MinValue || checkvalue1 == decimal.MaxValue)  //-> bzw. kein Wert
                        return true;
                    else
                    {
                        if (operatorstate.IstUngleich)
                            return objectvalue != checkvalue1;
                        else if (operatorstate.IstGroesser)
                            return objectvalue > checkvalue1;
                        else if (operatorstate.IstKleiner)
                            return objectvalue < checkvalue1;
                        else if (operatorstate.IstGroesserGleich)
                            return objectvalue >= checkvalue1;
                        else if (operatorstate.IstKleinerGleich)
                            return objectvalue <= checkvalue1;
                    }
                }
                if (operatorstate.AllowSecondValue)
                {
                    if ((checkvalue1 == decimal.MinValue || checkvalue1 == decimal.MaxValue))  //-> bzw. kein Wert
                    {
                        if (checkvalue2 == decimal.MinValue || checkvalue2 == decimal.MaxValue)  //-> bzw. kein Wert
                            return true;
                    }

                    // Inside range, both ends inclusive: 1.5 to 2.5 accepts 1.5 and 2.5 and
                    // rejects 2.51.
                    if (operatorstate.IstBereichInnerhalb)
                    {
                        if (checkvalue1 == decimal.MinValue || checkvalue1 == decimal.MaxValue)  //-> bzw. kein Wert
                        {
                            return objectvalue <= checkvalue2;
                        }
                        else if (checkvalue2 == decimal.MinValue || checkvalue2 == decimal.MaxValue)  //-> bzw. kein Wert
                        {
                            return objectvalue >= checkvalue1;
                        }
                        else
                        {
                            return (objectvalue >= checkvalue1) && (objectvalue <= checkvalue2);
                        }
                    }
                    else if (operatorstate.IstBereichAusserhalb)
                    {
                        if (checkvalue1 == decimal.MinValue || checkvalue1 == decimal.MaxValue)  //-> bzw. kein Wert
                        {
                            return objectvalue > checkvalue2;
                        }
                        else if (checkvalue2 == decimal.MinValue || checkvalue2 == decimal.MaxValue)  //-> bzw. kein Wert
                        {
                            return objectvalue < checkvalue1;
                        }
                        else
                        {
                            return (objectvalue < checkvalue1) || (objectvalue > checkvalue2);
                        }
                    }
                }
                //Exact-Match
                {
                    // Same exact-match fallback as the integer version.
                    if (checkvalue1 == decimal.MinValue || checkvalue1 == decimal.MaxValue)  //-> bzw. kein Wert
                        return true;
                    else
                        return objectvalue == checkvalue1;
                }
            }
        }
        /// <summary>
        /// Search text for a date as day.month.four-digit year with literal dots. DateTime.MinValue
        /// gives null, so an unset date adds no text.
        /// </summary>
        public static string SearchTextDate(DateTime date)
        {
            if (date != DateTime.MinValue)
                return date.ToString("dd.MM.yyyy");
            else
                return null;
        }
        /// <summary>
        /// Uses "0.00", whose dot is the current culture's decimal separator, so 3.5 gives "3.50"
        /// under an English culture and "3,50" under a German one. The number is rounded to two
        /// decimals.
        /// </summary>
        public static string SearchTextPrice(decimal price)
        {
            return price.ToString("0.00");
        }
        /// <summary>
        /// Plain digits with no grouping: 1234 gives "1234", and -5 gives "-5".
        /// </summary>
        public static string SearchTextNumber(int number)
        {
            return number.ToString("0");
        }
        /// <summary>
        /// Null gives null; anything else gives its own ToString result.
        /// </summary>
        public static string SearchTextObject(object obj)
        {
            if (obj == null)
                return null;
            else
                return obj.ToString();
        }

        /// <summary>
        /// Checks whether the text, upper-cased with the invariant culture, is one of the listed
        /// two-letter codes. Case does not matter, so "de" gives true. Nothing trims the input, so
        /// " de" gives false, and null or empty input gives false before the switch.
        /// </summary>
        public static bool IsISO3166(string str)
        {
            if (string.IsNullOrEmpty(str)) return false;

            // ToUpperInvariant keeps the comparison independent of the current culture's casing
            // rules.
            switch (str.ToUpperInvariant())
            {
                case "AF": case "AL": case "DZ": case "AS": case "AD": case "AO": case "AI": case "AQ": case "AG": case "AR":
                case "AM": case "AW": case "AU": case "AT": case "AZ": case "BS": case "BH": case "BD": case "BB": case "BY":
                case "BE": case "BZ": case "BJ": case "BM": case "BT": case "BO": case "BA": case "BW": case "BV": case "BR":
                case "IO": case "BN": case "BG": case "BF": case "BI": case "KH": case "CM": case "CA": case "CV": case "KY":
                case "CF": case "TD": case "CL": case "CN": case "CX": case "CC": case "CO": case "KM": case "CD": case "CG":
                case "CK": case "CR": case "CI": case "HR": case "CU": case "CY": case "CZ": case "DK": case "DJ": case "DM":
                case "DO": case "TL": case "TP": case "EC": case "EG": case "SV": case "GQ": case "ER": case "EE": case "ET":
                case "FK": case "FO": case "FJ": case "FI": case "FR": case "FX": case "GF": case "PF": case "TF": case "GA":
                case "GM": case "GE": case "DE": case "GH": case "GI": case "GR": case "EL": case "GL": case "GD": case "GP":
                case "GU": case "GT": case "GN": case "GW": case "GY": case "HT": case "HM": case "HN": case "HK": case "HU":
                case "IS": case "IN": case "ID": case "IR": case "IQ": case "IE": case "IL": case "IT": case "JM": case "JP":
                case "JO": case "KZ": case "KE": case "KI": case "KP": case "KR": case "KW": case "KG": case "LA": case "LV":
                case "LB": case "LS": case "LR": case "LY": case "LI": case "LT": case "LU": case "MO": case "MK": case "MG":
                case "MW": case "MY": case "MV": case "ML": case "MT": case "MH": case "MQ": case "MR": case "MU": case "YT":
                case "MX": case "FM": case "MD": case "MC": case "MN": case "MS": case "MA": case "MZ": case "MM": case "NA":
                case "NR": case "NP": case "NL": case "AN": case "NC": case "NZ": case "NI": case "NE": case "NG": case "NU":
                case "NF": case "MP": case "NO": case "OM": case "PK": case "PW": case "PS": case "PA": case "PG": case "PY":
                case "PE": case "PH": case "PN": case "PL": case "PT": case "PR": case "QA": case "RE": case "RO": case "RU":
                case "RW": case "KN": case "LC": case "VC": case "WS": case "SM": case "ST": case "SA": case "SN": case "SC":
                case "SL": case "SG": case "SK": case "SI": case "SB": case "SO": case "ZA": case "GS": case "ES": case "LK":
                case "SH": case "PM": case "SD": case "SR": case "SJ": case "SZ": case "SE": case "CH": case "SY": case "TW":
                case "TJ": case "TZ": case "TH": case "TG": case "TK": case "TO": case "TT": case "TN": case "TR": case "TM":
                case "TC": case "TV": case "UG": case "UA": case "AE": case "GB": case "US": case "UM": case "UY": case "UZ":
                case "VU": case "VA": case "VE": case "VN": case "VG": case "VI": case "WF": case "EH": case "YE": case "YU":
                case "ZM": case "ZR": case "ZW":
                    return true;
                // Every string not in the fixed list, including three-letter codes, returns false.
                default:
                    return false;
            }
        }

        #endregion Search Helper
        #endregion Search
        #endregion RegEx
    }
}
