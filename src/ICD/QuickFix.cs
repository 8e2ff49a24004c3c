/*
 * Builds spreadsheet lists of ICD-O codes from a ClaML classification XML file read from a fixed
 * local path, and writes them as legacy Excel files through Aspose.Cells. WriteTopographieCodes
 * writes one row per category class whose code starts with C. WriteMorphologieCodes collects
 * category classes whose code contains a colon, merges them with English texts from a
 * tab-separated file through InterpretTXT, and writes the merged, sorted result. Both methods call
 * AsposeHelper.InitCells before creating a workbook and put headers in the first row.
 */
namespace BRARETIA.ICD
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;
    using ACL.Sys;
    using BRARETIA.Model;
    using Aspose.Cells;

    public class QuickFix
    {
        public static void WriteTopographieCodes()
        {
            AsposeHelper.InitCells();
            Aspose.Cells.Workbook workbook = BRARETIA.Model.Service.AsposeService.CreateWorkbook("Topographie Codes", out var ws);
            // Cell indexes are zero-based, so rowIdx 1 is the row just below the header row
            // written at A1.
            var rowIdx = 1;
            ws.Cells["A1"].PutValue("Value");
            ws.Cells["B1"].PutValue("Meaning");
            ws.Cells["C1"].PutValue("Schema");
            ws.Cells["D1"].PutValue("Unsichtbar");
            ws.Cells["E1"].PutValue("Konstante");

            var xml = new XmlDocument();
            xml.Load(@"C:\Users\exampleuser\Downloads\icdo3rev2-2019syst-claml-20210129\Klassifikationsdateien\icdo3rev2_2019syst_claml_20210129.xml");

            // The XPath keeps only Class elements of kind category whose code begins with C; each
            // match becomes one output row.
            var categories = xml.SelectNodes(".//Class[@kind='category' and starts-with(@code,'C')]").OfType<XmlNode>().ToList();
            foreach (var node in categories)
            {
                // Only the first preferred Rubric is used, and its InnerText includes the text of
                // all its descendant nodes.
                var preferredRubric = node.SelectNodes(".//Rubric[@kind='preferred']").OfType<XmlNode>().FirstOrDefault();
                var code = node.Attributes["code"].Value;
                var meaning = preferredRubric.InnerText;
                var schema = "ICD-O-T-2019";
                var invisible = false;
                var constant = false;

                ws.Cells[rowIdx, 0].PutValue(code);
                ws.Cells[rowIdx, 1].PutValue(meaning);
                ws.Cells[rowIdx, 2].PutValue(schema);
                // Both flags are fixed to false above, so columns D and E always hold the text
                // false.
                ws.Cells[rowIdx, 3].PutValue(invisible ? "true" : "false");
                ws.Cells[rowIdx, 4].PutValue(constant ? "true" : "false");
                rowIdx++;
            }

            workbook.Save(@"C:\Users\exampleuser\Downloads\icdo3rev2-2019syst-claml-20210129\Klassifikationsdateien\TopographieCodes.xls", SaveFormat.Excel97To2003);
        }

        public static void WriteMorphologieCodes()
        {
            AsposeHelper.InitCells();
            Aspose.Cells.Workbook workbook = BRARETIA.Model.Service.AsposeService.CreateWorkbook("Morphologie Codes", out var ws);
            var rowIdx = 1;
            ws.Cells["A1"].PutValue("Value");
            ws.Cells["B1"].PutValue("Bedeutung");
            ws.Cells["C1"].PutValue("Bedeutung (Englisch)");
            ws.Cells["D1"].PutValue("Schema");
            ws.Cells["E1"].PutValue("Version");
            ws.Cells["F1"].PutValue("Kommentar");
            ws.Cells["G1"].PutValue("Chapter");
            ws.Cells["H1"].PutValue("Block");
            var codes = new List<ICDSyncCode>();

            var xml = new XmlDocument();
            xml.Load(@"C:\Users\exampleuser\Downloads\icdo3rev2-2019syst-claml-20210129\Klassifikationsdateien\icdo3rev2_2019syst_claml_20210129.xml");

            var chapter = xml.SelectNodes(".//Class[@code='M' and @kind='chapter']").OfType<XmlNode>().FirstOrDefault();

            // Morphology categories are recognised by a colon in their code attribute.
            var categories = xml.SelectNodes(".//Class[@kind='category' and contains(@code,':')]").OfType<XmlNode>().ToList();
            foreach (var node in categories)
            {
                // Takes the code attribute of the first SuperClass descendant; it is stored as the
                // Block value below.
                var superClass = node.SelectNodes(".//SuperClass").OfType<XmlNode>().FirstOrDefault().Attributes["code"].InnerText;
                var superClassNode = xml.SelectNodes(".//Class[@code='" + superClass + "' and @kind='block']").OfType<XmlNode>().FirstOrDefault();
                var preferredRubric = node.SelectNodes(".//Rubric[@kind='preferred']").OfType<XmlNode>().FirstOrDefault();
                var code = node.Attributes["code"].Value;
                var meaning = preferredRubric.InnerText;
                // Removes the text of each Reference element from the meaning; for a meaning 'Foo
                // Bar' with a reference 'Bar', the result is 'Foo ' with the trailing space kept.
                foreach (XmlNode n in preferredRubric.SelectNodes(".//Reference"))
                {
                    meaning = meaning.Replace(n.InnerText, null);
                }

                // Colons become slashes so that Value can be compared with the first column of the
                // text file in InterpretTXT; for example 'ab:c' becomes 'ab/c'.
                codes.Add(new ICDSyncCode() { Value = code.Replace(":", "/"), GermanMeanings = new List<string>() { meaning }, Schema = "ICD-O-3", Version = "3.2019.2", Block = superClass, Chapter = "M" });
            }

            var german = InterpretTXT(@"C:\Users\exampleuser\Downloads\ICD-O-3_CSV-metadata\Morphenglish.txt", codes);

            foreach (var outCode in german)
            {
                // Converts back to the colon form used in the XML. Column index 5 (Kommentar)
                // receives no value, so it stays empty.
                ws.Cells[rowIdx, 0].PutValue(outCode.Value.Replace("/", ":"));
                ws.Cells[rowIdx, 1].PutValue(outCode.GermanMeaning);
                ws.Cells[rowIdx, 2].PutValue(outCode.EnglishMeaning);
                ws.Cells[rowIdx, 3].PutValue(outCode.Schema);
                ws.Cells[rowIdx, 4].PutValue(outCode.Version);
                ws.Cells[rowIdx, 6].PutValue(outCode.Chapter);
                ws.Cells[rowIdx, 7].PutValue(outCode.Block);
                rowIdx++;
            }

            workbook.Save(@"C:\Users\exampleuser\Downloads\icdo3rev2-2019syst-claml-20210129\Klassifikationsdateien\MorphologieCodes.xls", SaveFormat.Excel97To2003);
        }

        /// <summary>
        /// Merges English texts into list: entries with a matching code are updated in place, and
        /// codes found only in the text file are added as new entries whose German meaning is the
        /// English text plus a missing-translation marker.
        /// </summary>
        private static List<ICDSyncCode> InterpretTXT(string textFileENG, List<ICDSyncCode> list)
        {
            var raw = IO.ReadTextFile(textFileENG).Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries)
                 .Select(line =>
                 {
                     var split = line.Split(new[] { "\t" }, StringSplitOptions.RemoveEmptyEntries);
                     // A line needs exactly three non-empty tab-separated parts and a
                     // six-character first part; otherwise it is dropped. Empty parts are removed
                     // before counting, so a line with an empty middle column has two parts and is
                     // skipped.
                     if (split.Length != 3) return null;
                     if (split[0].Length != 6) return null;
                     return new Tuple<string, string, string>(split[0], split[1], split[2].Replace("\"", ""));
                 })
                 .Where(item => item != null)
                 .GroupBy(grp => grp.Item1)
                 .Select(grp =>
                 {
                     // Matching uses exact string equality with Value, which holds the slash form
                     // built in WriteMorphologieCodes.
                     var code = list.FirstOrDefault(dc => dc.Value == grp.Key);
                     if (code == null)
                     {
                         code = new ICDSyncCode()
                         {
                             Value = grp.Key,
                             GermanMeanings = grp.Select(part => part.Item2 + " [Übersetzung fehlt]").ToList(),
                             EnglishMeanings = grp.Select(part => part.Item2).ToList(),
                             Schema = "ICD-O-3",
                             Version = "3.2019.2",
                         };
                         return code;
                     }
                     // Replaces any earlier English meanings with all second-column texts of the
                     // group, in file order.
                     code.EnglishMeanings = grp.Select(part => part.Item2).ToList();
                     return code;
                 })
                 .ToList();

            // Matched entries are instances already held in list, so they occur twice after
            // Concat; under reference equality Distinct keeps one of them. The result is sorted by
            // Value with the default string comparer.
            return list.Concat(raw).Distinct().OrderBy(c => c.Value).ToList();
        }

    }
}
