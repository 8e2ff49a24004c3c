/*
 * Tests the ICD import chain. ClaML is parsed into classes, rubrics and metadata, and unknown
 * elements and attributes are reported with their position and marked on their class, which drives
 * CanImport. The classes are exported to a workbook and read back. Semicolon code lists are loaded
 * and checked, a synchronizer merges ClaML with a tab-separated English list, and an importer
 * turns an XML master file into CSV and workbook. Each test works in its own temporary folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ACL.Data;
using Aspose.Cells;
using BRARETIA.IO;
using NUnit.Framework;

namespace BRARETIA.ICD.Tests
{
    /// <summary>
    /// ICD: ClaML import and its judgement, the workbook export read back, code lists and their check,
    /// the ICD-O-3 synchronizer and the export of the KBV master file.
    /// </summary>
    [TestFixture]
    public class ICDImportTest
    {
        /// <summary>
        /// Four classes: chapter M, block 800, and categories 8000:3 and 8001:3. The first category
        /// has four rubrics, the last one giving coding-hint as a Kind child, and 8001:3 holds the
        /// unknown Farbe element. Counting line breaks, Farbe begins the eleventh line, hence Ln
        /// 11, Pos 2, the column of its name after '&lt;'.
        /// </summary>
        private const string ClaML =
            "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<!DOCTYPE ClaML SYSTEM \"ClaML.dtd\">\n" +
            "<ClaML version=\"2.0.0\">\n" +
            "<Meta name=\"lang\" value=\"de\"/><Identifier authority=\"DIMDI\" uid=\"icdo3\"/>\n" +
            "<Title name=\"ICD-O-3\" version=\"2019\" date=\"2019-10-01\">ICD-O-3</Title>\n" +
            "<ClassKinds><ClassKind name=\"category\"/></ClassKinds>\n" +
            "<Class code=\"M\" kind=\"chapter\"><Rubric kind=\"preferred\"><Label xml:lang=\"de\">Morphologie</Label></Rubric></Class>\n" +
            "<Class code=\"800\" kind=\"block\"><SuperClass code=\"M\"/></Class>\n" +
            "<Class code=\"8000:3\" kind=\"category\"><SuperClass code=\"800\"/>" +
            "<Rubric kind=\"preferred\"><Label xml:lang=\"de\">Neoplasie, bösartig</Label></Rubric>" +
            "<Rubric kind=\"exclusion\" usage=\"obs\"><Label xml:lang=\"de\">gutartig</Label></Rubric>" +
            "<Rubric kind=\"coding-hint\"><Label xml:lang=\"de\">Hinweis A</Label></Rubric>" +
            "<Rubric><Kind>coding-hint</Kind><Label xml:lang=\"de\">Hinweis B</Label></Rubric></Class>\n" +
            "<Class code=\"8001:3\" kind=\"category\"><SuperClass code=\"800\"/><Rubric kind=\"preferred\"><Label>Tumorzellen</Label></Rubric>\n" +
            "<Farbe/></Class>\n" +
            "</ClaML>";

        private string _Dir;

        /// <summary>
        /// A GUID in N format makes the folder unique per test, and TearDown deletes it recursively
        /// with everything the test wrote.
        /// </summary>
        [SetUp]
        public void SetUp() => Directory.CreateDirectory(_Dir = Path.Combine(Path.GetTempPath(), "icd-" + Guid.NewGuid().ToString("N")));

        [TearDown]
        public void TearDown() => Directory.Delete(_Dir, true);

        /// <summary>
        /// Writes UTF-8 without a byte order mark unless an encoding is passed. The code-list test
        /// passes Encoding.UTF8, which puts a BOM before the header.
        /// </summary>
        private string Write(string name, string text, Encoding encoding = null)
        {
            string path = Path.Combine(_Dir, name);
            File.WriteAllText(path, text, encoding ?? new UTF8Encoding(false));
            return path;
        }

        /// <summary>
        /// Parses from an in-memory stream instead of a file. The validation may be null, as
        /// several tests pass it.
        /// </summary>
        private static ICDImport Load(string claml, IValidation validation)
        {
            var import = new ICDImport();
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(claml)))
                import.LoadXml(stream, new ProgressInfo(0), validation);
            return import;
        }

        [Test]
        public void LoadXml_ReadsClassesRubricsAndReportsUnknownNodes()
        {
            var validation = new Validation();
            var import = new ICDImport();
            import.LoadXml(Write("icdo3.xml", ClaML), new ProgressInfo(0), validation);

            Assert.AreEqual(new[] { "M", "800", "8000:3", "8001:3" }, import.ClassList.Select(c => c.Code).ToArray());
            ICDClass category = import.ClassList[2];
            Assert.AreEqual(ICDClassKinds.category, category.Kind);
            Assert.AreEqual("800", category.SuperClassCode);
            // Both coding-hint spellings, the kind attribute and the Kind child element, map to
            // codinghint.
            Assert.AreEqual(new[] { ICDRubricKinds.preferred, ICDRubricKinds.exclusion, ICDRubricKinds.codinghint, ICDRubricKinds.codinghint }, category.RubricList.Select(r => r.Kind).ToArray());
            Assert.AreEqual("Neoplasie, bösartig", category.RubricList[0].Label.Text);
            Assert.AreEqual("obs", category.RubricList[1].Usage);
            Assert.AreEqual("lang=de", import.MetaList.Single().ToString());
            Assert.AreEqual("icdo3", import.Identifier.UID);
            // The title renders as name:version(date), with 2019-10-01 shown as 01.10.2019.
            // Version comes from the ClaML version attribute, not from the title's 2019.
            Assert.AreEqual("ICD-O-3:2019(01.10.2019)", import.Title.ToString());
            Assert.AreEqual(new Version(2, 0, 0), import.Version);
            Assert.AreEqual(1, validation.FailList.Count);
            StringAssert.Contains("<Farbe> nicht zugelassenes Element", validation.FailList[0].Message);
            StringAssert.Contains("Ln 11, Pos 2", validation.FailList[0].Message);

            var missing = new Validation();
            new ICDImport().LoadXml(Path.Combine(_Dir, "fehlt.xml"), null, missing);
            StringAssert.Contains("nicht gefunden", missing.FailText);
        }

        [Test]
        public void Feedback_MarksOnlyTheFaultyClass()
        {
            ICDImport import = Load(ClaML, new Validation());

            // Only 8001:3, which holds Farbe, is marked faulty. The other three classes count as
            // OK, and the import stays possible.
            Assert.AreEqual(new[] { "8001:3" }, import.ClassList_DataError.Select(c => c.Code).ToArray());
            Assert.AreEqual(3, import.ClassList_DataOk.Count);
            Assert.IsTrue(import.CanImport);

            ICDImport bad = Load("<ClaML><Class code=\"1\" kind=\"category\"><X/></Class></ClaML>", null);
            Assert.IsFalse(bad.CanImport);
            // CanImport is not recomputed when a class is added. It stays false until
            // RefreshFeedback evaluates the classes again.
            bad.AddClass().Code = "2";
            Assert.IsFalse(bad.CanImport);
            bad.RefreshFeedback(null);
            Assert.IsTrue(bad.CanImport);
        }

        [Test]
        public void LoadValidation_OfTheImportGetsTheClassErrors()
        {
            ICDImport import = Load("<ClaML><Class code=\"1\" kind=\"category\"><X/></Class><Class code=\"2\" kind=\"category\" farbe=\"rot\"/>" +
                "<Class code=\"3\" kind=\"category\"><Rubric kind=\"preferred\"><Label>drei</Label></Rubric></Class></ClaML>", null);

            // An unknown child element and an unknown attribute both mark their class, while class
            // 3, with a plain preferred rubric, stays clean.
            Assert.AreEqual(new[] { "1", "2" }, import.ClassList_DataError.Select(c => c.Code).ToArray());
            Assert.AreEqual(2, import.LoadValidation.FailList.Count);
            StringAssert.Contains("<X> nicht zugelassenes Element", import.LoadValidation.FailList[0].Message);
            StringAssert.Contains("farbe, rot", import.LoadValidation.FailList[1].Message);
        }

        [Test]
        public void WriteWorkbook_LoadsBackOneRowPerRubric()
        {
            ICDImport import = Load(ClaML, null);
            string file = Path.Combine(_Dir, "icd.xls");
            var validation = new Validation();
            import.WriteWorkbook(file, new ProgressInfo(0), validation);
            byte[] bytes = import.WriteWorkbook(null, validation);

            List<ICDImport.ICDDiagnoseCodeCSV> rows = ICDImport.LoadXLS(file, null, validation);
            Assert.IsTrue(validation.Ok, validation.FailText);
            // Five rows match the rubrics of the two category classes, four plus one, while the
            // chapter's rubric gives none. In rows[1], code 8000:3 is written 8000/3, the meaning
            // gets the Excl.: prefix and the usage suffix, and Chapter and Block follow the
            // SuperClass chain.
            Assert.AreEqual(5, rows.Count);
            Assert.AreEqual(new[] { "8000/3", "Excl.: gutartig [obs.]", "ICD-O-3", "2.0.0", "M", "800", "exclusion", "obs" },
                new[] { rows[1].Value, rows[1].Meaning, rows[1].Schema, rows[1].Version, rows[1].Chapter, rows[1].Block, rows[1].Kind, rows[1].Usage });
            Assert.AreEqual("Tumorzellen", rows[4].Meaning);
            // Cells is zero-based and row 0 holds the header, so row 5 is rows[4] and column 1
            // holds the meaning.
            Assert.AreEqual("Tumorzellen", new Workbook(new MemoryStream(bytes)).Worksheets[0].Cells[5, 1].StringValue);

            // Without a version attribute and with a rubric that has no label the export still runs.
            ICDImport bare = Load("<ClaML><Class code=\"9\" kind=\"category\"><Rubric kind=\"note\"/></Class></ClaML>", null);
            Assert.IsNotNull(bare.WriteWorkbook(null, null));
        }

        [Test]
        public void CodeLists_AreLoadedAndChecked()
        {
            // A semicolon list with an unknown Farbe column and a second 8000/3 row. It also has a
            // quoted meaning containing ';' with code 8140/33 and version x, and a row with an
            // empty schema. Despite the BOM, Code is recognised, since the only load fail is the
            // Farbe column.
            string csv = Write("codes.csv", "Code;Bedeutung;Schema;Version;Farbe\r\n8000/3;Neoplasie, bösartig;ICD-O-3;3.2;\r\n8000/3;doppelt;ICD-O-3;3.2;\r\n8140/33;\"Adeno; karzinom\";ICD-O-3;x;\r\nC00.0;Lippe;;3;\r\n", Encoding.UTF8);
            var load = new Validation();
            List<ICDImport.ICDDiagnoseCodeCSV> codes = ICDImport.LoadCSV(csv, new ProgressInfo(0), load);
            Assert.AreEqual(new[] { "Neoplasie, bösartig", "doppelt", "Adeno; karzinom", "Lippe" }, codes.Select(c => c.Meaning).ToArray());
            Assert.AreEqual("Unbekannte Spalte 'Farbe'", load.FailText);

            var check = new Validation();
            ICDImport.CheckLoadedData(codes, null, check);
            // Five check messages, listed by their first word. The duplicate is charged to the
            // later row: codes[1] carries one fail of its own, while codes[0] stays Ok.
            Assert.AreEqual(new[] { "In", "Version", "Value", "Schema", "Version" }, check.FailList.Select(f => f.Message.Split(' ')[0]).ToArray());
            StringAssert.StartsWith("In der Datei befindet sich bereits", check.FailList[0].Message);
            Assert.AreEqual(1, codes[1].CheckValidation.FailList.Count);
            Assert.IsTrue(codes[0].CheckValidation.Ok);

            var missing = new Validation();
            Assert.IsNull(ICDImport.LoadXLS(Path.Combine(_Dir, "fehlt.xls"), null, missing));
            // LoadXLS returns null both for a missing file and for a CSV passed as a workbook, and
            // both fails collect in the same validation.
            Assert.IsNull(ICDImport.LoadXLS(csv, null, missing));
            Assert.AreEqual(2, missing.FailList.Count);
        }

        [Test]
        public void Synchronizer_MergesClaMLAndEnglishList()
        {
            string xml = Write("icdo3.xml", ClaML);
            // A tab-separated English list with a header. 8002/3 exists only here, and its term is
            // quoted.
            string txt = Write("en.txt", "Code\tLevel\tTerm\r\n8000/3\tPref\tNeoplasm, malignant\r\n8002/3\tPref\t\"Small cell\"\r\n");
            string xls = Path.Combine(_Dir, "sync.xls");

            new ICDSynchronizer().Synchronize(xml, txt, xls);

            List<ICDImport.ICDDiagnoseCodeCSV> rows = ICDImport.LoadXLS(xls, null, null);
            // Each base code yields /3, /6 and /9 rows in code order, including 8002, which comes
            // from the English list alone. The 8000/6 meaning extends the German text, and 8002/3
            // uses the unquoted English term plus a missing-translation marker.
            Assert.AreEqual(new[] { "8000/3", "8000/6", "8000/9", "8001/3", "8001/6", "8001/9", "8002/3", "8002/6", "8002/9" }, rows.Select(r => r.Value).ToArray());
            Assert.AreEqual("Neoplasm, malignant", rows[0].MeaningEnglish);
            StringAssert.StartsWith("Neoplasie, bösartig, Metastase Sekundärtumor", rows[1].Meaning);
            Assert.AreEqual("M", rows[0].Chapter);
            Assert.AreEqual("Small cell [Übersetzung fehlt]", rows[6].Meaning);
            // a workbook that cannot be saved (no such folder) is not taken for a synchronization
            Assert.Throws<IOException>(() => new ICDSynchronizer().Synchronize(xml, txt, Path.Combine(_Dir, "fehlt", "sync.xls")));
            // nor is a ClaML file that cannot be read
            Assert.Throws<IOException>(() => new ICDSynchronizer().Synchronize(Path.Combine(_Dir, "fehlt.xml"), txt, xls));
        }

        [Test]
        public void SDICDImporter_ExportsChaptersTwoAndThree()
        {
            string xml = Write("ehd.xml",
                "<ehd:ehd xmlns:ehd=\"urn:ehd/001\" xmlns=\"urn:ehd/icd/001\"><ehd:body>" +
                "<kapitel><nummer V=\"1\"/><diagnose><icd_code V=\"A00.0\"/></diagnose></kapitel>" +
                "<kapitel><nummer V=\"2\"/><diagnose><icd_code V=\"C00.0\"/><bezeichnung V=\"Äußere Oberlippe\"/><abrechenbar V=\"j\"/></diagnose></kapitel>" +
                "<kapitel><nummer V=\"3\"/><diagnose><icd_code V=\"D50.0\"/><bezeichnung V=\"Anämie; akut\"/><krankheit_in_mitteleuropa_sehr_selten V=\"j\"/></diagnose></kapitel>" +
                "</ehd:body></ehd:ehd>");
            string xls = Path.Combine(_Dir, "sd.xls"), csv = Path.Combine(_Dir, "sd.csv");

            SDICDImporter.ReadXML(xml, xls, csv);

            string[] lines = File.ReadAllLines(csv);
            // Of the three chapters, only 2 and 3 are exported, so the CSV holds a header and two
            // diagnosis lines.
            Assert.AreEqual(3, lines.Length);
            // Every field is quoted and separated by ';', and the j flag of the first exported
            // diagnosis is written as Ja.
            Assert.AreEqual("\"C00.0\";\"Äußere Oberlippe\";\"Ja\";\"\";\"Nein\";\"Nein\";\"Nein\";\"Nein\";\"\"", lines[1]);
            // The workbook keeps the semicolon in the name. Row 2 is the second diagnosis below
            // the header row.
            Assert.AreEqual("Anämie; akut", new Workbook(xls).Worksheets[0].Cells[2, 1].StringValue);
        }
    }
}
