/*
 * Reads an ICD XML document into classes, metadata, an identifier and a title, and writes the
 * category classes to a spreadsheet with one row per rubric. It also loads code tables from XLS or
 * semicolon-separated CSV files into ICDDiagnoseCodeCSV rows and checks them; this path is static
 * and never touches ClassList. LoadXml fills ClassList, and each ICDClass copies its own load
 * failures into this import's LoadValidation. ClassList_DataOk and ClassList_DataError come from
 * an ICDImportFeedback built on first access and cached in _Feedback. Only RefreshFeedback
 * rebuilds that cache, so call it after ClassList changes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using ACL.Data;
using ACL.Sys;
using Aspose.Cells;
using BRARETIA.IO;
using BRARETIA.IO.Log;
using BRARETIA.Model.Service;
using BRARETIA.Sys;

namespace BRARETIA.ICD
{
    /// <summary>
    /// Ein Objekt zum Laden und Schreiben einer ICD-Datei.
    /// </summary>
    public class ICDImport : BaseImport
    {
        /// <summary>
        /// Das Aspose-Workbook-Objekt, das beim Schreiben der ICD-Datei genutzt wird.
        /// </summary>
        public class ICDService : AsposeService
        {
            /// <summary>
            /// Erzeugt eine Arbeitsmappe mit den ICD-Codes
            /// </summary>
            /// <param name="icdImport">Zu schreibende ICD-Daten</param>
            /// <param name="progressInfo">Fortschrittsanzeige Schreiben</param>
            /// <param name="validation">Validierung</param>
            /// <returns>Die Arbeitsmappe mit den ICD-Codes</returns>
            public static Aspose.Cells.Workbook ICDWorkbook(ICDImport icdImport, ProgressInfo progressInfo,
                IValidation validation)
            {
                // The workbook gets one sheet, and the returned worksheet is where the header and
                // every detail row are written.
                Aspose.Cells.Workbook workbook = CreateWorkbook("ICD", out Aspose.Cells.Worksheet worksheet);

                // Row is passed by ref to the header and detail writers, so each one continues
                // where the last stopped. The header leaves it at 1.
                int Row = 0;
                WriteICDHeader(worksheet, ref Row);

                // The header row is written before this check, so an empty or missing import still
                // returns a workbook with the column titles.
                if (icdImport == null || icdImport.ClassList.IsNullOrEmpty())
                    return workbook;

                // One step per class plus one. Every class advances the progress, including
                // non-category classes that write no rows.
                progressInfo?.SetLength(icdImport.ClassList.Count + 1);

                foreach (ICDClass icdClass in icdImport.ClassList)
                {
                    // WriteICDDetail skips classes that are not categories and writes one row per
                    // rubric, advancing Row for each.
                    WriteICDDetail(worksheet, ref Row, icdClass);
                    progressInfo?.Incriment();
                }

                // Zeilen optimieren
                worksheet.AutoFitRows();

                progressInfo?.SetReady();

                return workbook;
            }

            /// <summary>
            /// Schreibt den Titel der ICD-Datei
            /// </summary>
            /// <param name="worksheet">Worksheet</param>
            /// <param name="row">Aktuelle Zeile</param>
            private static void WriteICDHeader(Aspose.Cells.Worksheet worksheet, ref int row)
            {
                // Nine columns are laid out in a fixed order (Value, Meaning, Schema, Version,
                // Kommentar, Chapter, Block, Kind, Usage). WriteICDDetail writes its cells in the
                // same order, so both methods must change together.
                Cells cells = worksheet.Cells;

                // col is written and then incremented after each title, ending at 9. That same
                // count is the width of the bordered range in the detail rows.
                int col = 0;

                //Value
                SetCatalogHeader(worksheet, row, col, $"Value");
                cells.SetColumnWidth(col++, 10.0);

                //Meaning
                SetCatalogHeader(worksheet, row, col, $"Meaning");
                cells.SetColumnWidth(col++, 40.0);

                //Schema
                SetCatalogHeader(worksheet, row, col, $"Schema");
                cells.SetColumnWidth(col++, 10.0);

                //Version
                SetCatalogHeader(worksheet, row, col, $"Version");
                cells.SetColumnWidth(col++, 10.0);

                //Kommentar
                SetCatalogHeader(worksheet, row, col, $"Kommentar");
                cells.SetColumnWidth(col++, 20.0);

                //Chapter
                SetCatalogHeader(worksheet, row, col, $"Chapter");
                cells.SetColumnWidth(col++, 13.0);

                //Block
                SetCatalogHeader(worksheet, row, col, $"Block");
                cells.SetColumnWidth(col++, 13.0);

                //Kind
                SetCatalogHeader(worksheet, row, col, $"Kind");
                cells.SetColumnWidth(col++, 10.0);

                //Usage
                SetCatalogHeader(worksheet, row, col, $"Usage");
                cells.SetColumnWidth(col++, 10.0);

                // Leaves row on the first detail line below the titles.
                row++;
            }

            /// <summary>
            /// Schreibt die Rubriken einer Kategorie als Detailzeilen
            /// </summary>
            /// <param name="worksheet">Worksheet</param>
            /// <param name="row">Aktuelle Zeile</param>
            /// <param name="icdClass">Aktuelle ICD-Klasse</param>
            private static void WriteICDDetail(Aspose.Cells.Worksheet worksheet, ref int row, ICDClass icdClass)
            {
                if (icdClass == null)
                    return;

                // Only classes of kind category produce rows. Every other kind returns here
                // without touching row.
                switch (icdClass.Kind)
                {
                    case ICDClassKinds.category:
                        break;
                    default:
                        return;
                }
                ICDImport icdImport = icdClass.ICDImport;
                // Colons in the code become slashes. For example, "8000:3" is written as "8000/3",
                // the dddd/d form that IsValidIcdCode accepts on the CSV side.
                string code = icdClass.Code.Replace(":", "/");
                // An import without a version attribute leaves the column empty.
                string version = icdImport.Version?.ToString();
                // The schema column uses the title's name. When no title was loaded, or it has no
                // name, it falls back to the fixed text "ICD-O-3".
                string systematics = icdImport.Title?.Name;
                if (string.IsNullOrEmpty(systematics))
                    systematics = "ICD-O-3";

                //Chapter/Block
                string block = icdClass.SuperClassCode;
                // block is the direct superclass code, and chapter is the code at the top of the
                // superclass chain. For C → B → A, where A has no superclass, the loop sets
                // chapter to "A" and stops at A.
                ICDClass superClass;
                // Each lookup is a linear FirstOrDefault over ClassList matching Code only, so the
                // first class with that code wins whatever its kind. A missing superclass ends the
                // walk.
                superClass = icdImport.ClassList.FirstOrDefault(c => c.Code == icdClass.SuperClassCode);
                string chapter = null;
                // If the direct superclass has no SuperClassCode of its own, the loop never runs
                // and chapter stays null. The Chapter cell is then written empty.
                while (superClass != null && !string.IsNullOrEmpty(superClass.SuperClassCode))
                {
                    chapter = superClass.SuperClassCode;
                    superClass = icdImport.ClassList.FirstOrDefault(c => c.Code == chapter);
                }

                // Each rubric becomes its own row, repeating the class-level code, schema,
                // version, chapter and block. A class without rubrics writes nothing.
                foreach (ICDRubric currRubric in icdClass.RubricList)
                {
                    int col = 0;
                    ICDLabel icdLabel = currRubric.Label;
                    string kind = currRubric.Kind.ToString();
                    string usage = currRubric.Usage;
                    // A rubric without a label has no meaning text.
                    string meaning = icdLabel?.Text;
                    // Notes and exclusions get a text prefix. When the label is missing, meaning
                    // is null and concatenation yields only the prefix, e.g. "Hinweis: ".
                    // Preferred rubrics and all other kinds keep the plain label text.
                    switch (currRubric.Kind)
                    {
                        case ICDRubricKinds.note:
                            meaning = "Hinweis: " + meaning;
                            break;
                        case ICDRubricKinds.exclusion:
                            meaning = "Excl.: " + meaning;
                            break;
                        case ICDRubricKinds.preferred:
                            break;
                    }
                    // The comparison is exact and case-sensitive, so only a usage of "obs" gets
                    // the suffix. A null meaning becomes " [obs.]".
                    if (usage == "obs")
                        meaning += " [obs.]";

                    //Value
                    SetCatalogDetailText(worksheet, row, col++, code);
                    //Meaning
                    SetCatalogDetailText(worksheet, row, col++, meaning);

                    //Schema
                    SetCatalogDetailText(worksheet, row, col++, systematics);
                    //Version
                    SetCatalogDetailText(worksheet, row, col++, version);
                    //Kommentar
                    SetCatalogDetailText(worksheet, row, col++, null);
                    //Chapter
                    SetCatalogDetailText(worksheet, row, col++, chapter);
                    //Block
                    SetCatalogDetailText(worksheet, row, col++, block);
                    //Kind
                    SetCatalogDetailText(worksheet, row, col++, kind);
                    //Usage
                    SetCatalogDetailText(worksheet, row, col++, usage);

                    //Rahmen
                    worksheet.Cells.CreateRange(row, 0, 1, col).SetOutlineBorders(CellBorderType.Thin, System.Drawing.Color.Black);
                    // Moves to the next row only after the nine cells and the outline border are
                    // written. This keeps Row pointing at the first free line for the next class.
                    row++;
                }
            }
        }

        /// <summary>
        /// Tabelle der CSV-Daten
        /// </summary>
        public class ICDDiagnoseCodeCSV
        {
            /// <summary>
            /// Positionsbeschreibung im Ladevorgang ("Datei [Position]").
            /// </summary>
            public string LoadPosition { get; set; }
            /// <summary>
            /// Validierung des Ladevorganges
            /// </summary>
            public IValidation CheckValidation { get { return _CheckValidation; } }
            /// <summary>
            /// ICD-Code
            /// </summary>
            public string Value
            {
                get { return _Value; }
                // Every text property of this row type stores its value after passing it through
                // TextMapper.Map, so the getter returns the mapped text rather than the raw cell
                // string.
                set { _Value = TextMapper.Map(value); }
            }
            private string _Value;
            /// <summary>
            /// Bedeutung des Diagnose-Eintrages
            /// </summary>
            public string Meaning
            {
                get { return _Meaning; }
                set { _Meaning = TextMapper.Map(value); }
            }
            private string _Meaning;
            /// <summary>
            /// Englische Bedeutung des Diagnose-Eintrages
            /// </summary>
            public string MeaningEnglish
            {
                get { return _MeaningEnglish; }
                set { _MeaningEnglish = TextMapper.Map(value); }
            }
            private string _MeaningEnglish;
            /// <summary>
            /// Schema des Systems
            /// </summary>
            public string Schema
            {
                get { return _Schema; }
                set { _Schema = TextMapper.Map(value); }
            }
            private string _Schema;
            /// <summary>
            /// Versionbestimmung des Systems (z.B. 2014)
            /// </summary>
            public string Version
            {
                get { return _Version; }
                set
                {
                    _Version = TextMapper.Map(value);
                    // Clearing the cached parse forces CodeVersion to parse the new text on its
                    // next read.
                    _CodeVersion = null;
                }
            }
            private string _Version;
            /// <summary>
            /// Lazily parsed System.Version of the Version text, cached in _CodeVersion until
            /// Version is set again.
            /// </summary>
            public System.Version CodeVersion
            {
                get
                {
                    if (_CodeVersion == null)
                    {
                        try
                        {
                            // System.Version needs at least two parts. "2014.1" parses, while
                            // "2014", an empty string or null throws.
                            _CodeVersion = new Version(Version);
                        }
                        catch (Exception e)
                        {
                            Log.Debug("CodeVersion excepted", e);
                            // On any parse failure the cache holds an empty System.Version (0.0),
                            // so later reads return 0.0 without retrying.
                            _CodeVersion = new System.Version();
                        }
                    }
                    return _CodeVersion;
                }
            }
            private System.Version _CodeVersion;
            /// <summary>
            /// Kommentar
            /// </summary>
            public string Kommentar
            {
                get { return _Kommentar; }
                set { _Kommentar = TextMapper.Map(value); }
            }
            private string _Kommentar;
            /// <summary>
            /// Kapitel 
            /// </summary>
            public string Chapter
            {
                get { return _Chapter; }
                set { _Chapter = TextMapper.Map(value); }
            }
            private string _Chapter;
            /// <summary>
            /// Sub-Block
            /// </summary>
            public string Block
            {
                get { return _Block; }
                set { _Block = TextMapper.Map(value); }
            }
            private string _Block;
            /// <summary>
            /// Art des Datensatzes (disease, tabulation, category, introduction)
            /// </summary>
            public string Kind
            {
                get { return _Kind; }
                set { _Kind = TextMapper.Map(value); }
            }
            private string _Kind;
            /// <summary>
            /// Art der Bestimmung/Verwendung (i.e., code, id-code, note)
            /// </summary>
            public string Usage
            {
                get { return _Usage; }
                set { _Usage = TextMapper.Map(value); }
            }
            private string _Usage;

            /// <summary>
            /// The backing store for CheckValidation. CheckLoadedData records each row's failures
            /// here as well as in the caller's validation.
            /// </summary>
            protected IValidation _CheckValidation = new Validation();
        }
        /// <summary>
        /// Version-Text des Imports.
        /// </summary>
        public string VersionText { get; set; }
        /// <summary>
        /// Version des Imports.
        /// </summary>
        public System.Version Version { get; set; }
        /// <summary>
        /// Liste der ICD-Metadaten.
        /// </summary>
        public List<ICDMeta> MetaList
        {
            get { return _MetaList; }
        }
        private List<ICDMeta> _MetaList = new List<ICDMeta>();
        /// <summary>
        /// ICD-Bezeichner.
        /// </summary>
        public ICDIdentifier Identifier
        {
            get { return _Identifier; }
        }
        private ICDIdentifier _Identifier;
        /// <summary>
        /// ICD-Artbezeichnung.
        /// </summary>
        public ICDTitle Title
        {
            get { return _Title; }
        }
        private ICDTitle _Title;
        /// <summary>
        /// Liste der ICD-Klassen.
        /// </summary>
        public List<ICDClass> ClassList
        {
            get { return _ClassList; }
        }
        private List<ICDClass> _ClassList = new List<ICDClass>();
        /// <summary>
        /// Auswertung der geladenen Klassen.
        /// </summary>
        private ICDImportFeedback _Feedback;
        /// <summary>
        /// Aktualisiert Ergebnispräsentation.
        /// Beim Aufruf werden die Feedback-Instanz und damit ClassList_DataOk und ClassList_DataError neu belegt.
        /// </summary>
        public void RefreshFeedback(ProgressInfo refreshInfo)
        {
            // Replaces the cached feedback unconditionally. This is the only way to re-sort
            // classes after ClassList or their validations change once either list has been read.
            _Feedback = new ICDImportFeedback(this, refreshInfo);
        }
        /// <summary>
        /// Prüft, ob irgendeine Klasse ohne Einschränkung verwendet werden kann.
        /// </summary>
        public bool HatClassList_DataOk
        {
            get
            {
                List<ICDClass> classList_DataOk = ClassList_DataOk;
                // True as soon as at least one class passed both its load and its check
                // validation. Failed classes elsewhere in the list do not change this.
                return classList_DataOk != null
                    && classList_DataOk.Any();
            }
        }
        /// <summary>
        /// Alle Klassen, deren Daten ohne Einschränkung verwendet werden können.
        /// </summary>
        public List<ICDClass> ClassList_DataOk
        {
            get
            {
                // Builds the feedback on first use without progress reporting and keeps it for all
                // later reads of both lists.
                if (_Feedback == null)
                    _Feedback = new ICDImportFeedback(this);
                return _Feedback.ClassList_DataOk;
            }
        }
        /// <summary>
        /// Prüft, ob der Import fehlerfrei durchlaufen wurde 
        /// und in ein Feedback-Formular exportiert werden kann.
        /// </summary>
        public override bool CanImport
        {
            get
            {
                // Importability depends only on having at least one error-free class, not on the
                // absence of errors.
                return HatClassList_DataOk;
            }
        }
        /// <summary>
        /// Fehlerhafte Datensätze
        /// </summary>
        public List<ICDClass> ClassList_DataError
        {
            get
            {
                // Shares the cached feedback with ClassList_DataOk, so both lists always come from
                // the same evaluation.
                if (_Feedback == null)
                    _Feedback = new ICDImportFeedback(this);
                return _Feedback.ClassList_DataError;
            }
        }
        /// <summary>
        /// Konstruktor
        /// </summary>
        public ICDImport()
        {
        }
        /// <summary>
        /// Fügt eine ICD-Klasse zum Import hinzu.
        /// </summary>
        /// <param name="icdClass">Hinzuzufügende Klasse.</param>
        public void AddClass(ICDClass icdClass)
        {
            // A null class is ignored, and the same instance is never added twice. ICDClass does
            // not override Equals, so Contains compares references, and two distinct classes with
            // equal codes are both kept.
            if (null == icdClass)
                return;
            if (_ClassList.Contains(icdClass))
                return;

            _ClassList.Add(icdClass);
        }
        /// <summary>
        /// Erzeugt eine neue ICD-Klasse und fügt diese hinzu.
        /// </summary>
        public ICDClass AddClass()
        {
            // Unlike AddClass(ICDClass), this overload adds the new class without a duplicate
            // check, since the instance is new.
            ICDClass result = new ICDClass(this);
            _ClassList.Add(result);
            return result;
        }
        /// <summary>
        /// Fügt eine ICD-Metadaten zum Import hinzu.
        /// </summary>
        /// <param name="icdMeta">Hinzuzufügende ICD-Metadaten</param>
        public void AddMeta(ICDMeta icdMeta)
        {
            // Skips null and an entry already contained in the list, as AddClass does for classes.
            if (null == icdMeta)
                return;
            if (_MetaList.Contains(icdMeta))
                return;

            _MetaList.Add(icdMeta);
        }
        /// <summary>
        /// Erzeugt eine neue ICD-Metadaten-Instanz und fügt diese hinzu.
        /// </summary>
        public ICDMeta AddMeta()
        {
            ICDMeta result = new ICDMeta(this);
            _MetaList.Add(result);
            return result;
        }
        /// <summary>
        /// Erzeugt ein Worksheet mit den ICD-Daten.
        /// </summary>
        /// <returns></returns>
        public Aspose.Cells.Workbook GenWorkbook(ProgressInfo progressInfo, IValidation validation)
        {
            // Cell initialisation runs before every workbook build, so both WriteWorkbook
            // overloads depend on this method rather than calling ICDService directly.
            AsposeHelper.InitCells();
            return ICDService.ICDWorkbook(this, progressInfo, validation);
        }
        /// <summary>
        /// Erzeugt ein Worksheet mit den ICD-Daten und speichert das Worksheet in ein Memory-Stream.
        /// </summary>
        /// <returns></returns>
        public byte[] WriteWorkbook(ProgressInfo progressInfo, IValidation validation)
        {
            Aspose.Cells.Workbook workbook = GenWorkbook(progressInfo, validation);
            using (MemoryStream stream = new System.IO.MemoryStream())
            {
                // The byte array is taken only when saving reports success. Otherwise the method
                // falls through and returns null.
                if (AsposeService.SaveWorkbook(workbook, stream, validation))
                    return stream.ToArray();
            }
            return null;
        }
        /// <summary>
        /// Erzeugt ein Worksheet mit den ICD-Daten.
        /// </summary>
        public void WriteWorkbook(string file, ProgressInfo progressInfo, IValidation validation)
        {
            Aspose.Cells.Workbook workbook = GenWorkbook(progressInfo, validation);
            // This overload returns nothing, so the save result is not passed back to the caller.
            AsposeService.SaveWorkbook(workbook, file, validation);
        }
        /// <summary>
        /// Lädt den Import von einem Xml-Node.
        /// </summary>
        /// <param name="node">Node mit den ICD-Daten der Xml-Datei.</param>
        /// <param name="readInfo">Fortschrittsanzeige</param>
        /// <param name="validation">Prüfung des Imports</param>
        protected override void LoadXml(XmlNode node, ProgressInfo readInfo, IValidation validation)
        {
            if (null == node)
                return;

            foreach (XmlAttribute attribute in node.Attributes)
            {
                switch (attribute.Name.ToLower())
                {
                    // The attribute name is matched case-insensitively through ToLower. Any other
                    // attribute is reported through FailLoadXmlAttribute and the load continues.
                    case "version":
                        VersionText = DeMask(attribute.InnerText, validation);
                        // Parsing follows System.Version rules. "10.2" works, but "10" or a
                        // non-numeric text throws, and no catch here stops the exception leaving
                        // LoadXml.
                        Version = new Version(VersionText);
                        break;
                    default:
                        FailLoadXmlAttribute(node, attribute, this, validation, LoadValidation);
                        break;
                }
            }

            // One step per child node plus one, advanced before each child is dispatched, so
            // comments and skipped sections count too.
            readInfo?.SetLength(node.ChildNodes.Count + 1);
            foreach (XmlNode child in node.ChildNodes)
            {
                readInfo?.Incriment();

                switch (child.Name.ToLower())
                {
                    case "class":
                        {
                            // The class is created with this import as owner before loading.
                            // ICDClass.LoadXml appends its own failures to this import's
                            // LoadValidation.
                            ICDClass icdClass = new ICDClass(this);
                            icdClass.LoadXml(child, validation);
                            AddClass(icdClass);
                            break;
                        }
                    case "meta":
                        {
                            ICDMeta icdMeta = new ICDMeta(this);
                            icdMeta.LoadXml(child, validation);
                            AddMeta(icdMeta);
                            break;
                        }
                    case "identifier":
                        {
                            ICDIdentifier icdIdentifier = new ICDIdentifier(this);
                            icdIdentifier.LoadXml(child, validation);
                            // Only one identifier is kept. A later identifier element replaces an
                            // earlier one, and the same holds for title below.
                            _Identifier = icdIdentifier;
                            break;
                        }
                    case "title":
                        {
                            ICDTitle icdTitle = new ICDTitle(this);
                            icdTitle.LoadXml(child, validation);
                            _Title = icdTitle;
                            break;
                        }
                    // The kind lists are accepted without being read, so they raise no load error.
                    case "classkinds":
                        break;
                    case "usagekinds":
                        break;
                    case "rubrickinds":
                        break;
                    case "#comment":
                        break; //Kommentare ignorieren
                    default:
                        FailLoadXmlElement(child, this, validation, LoadValidation);
                        break;
                }
            }
        }

        #region Laden der CSV-Dateien

        /// <summary>
        /// Lädt Excel-Datei mit Codes aus einem Pfad und gibt Liste zurück
        /// </summary>
        /// <param name="xlspath"></param>
        /// <returns></returns>
        public static List<ICDDiagnoseCodeCSV> LoadXLS(string xlspath, ProgressInfo readInfo, IValidation validation)
        {
            // An empty path or missing file is reported to validation with the path as source, and
            // the method returns null rather than throwing.
            if (string.IsNullOrEmpty(xlspath) || !File.Exists(xlspath))
            {
                string message = $"Datei '{xlspath}' nicht gefunden.";
                validation?.Fail(xlspath, message, xlspath);
                return null;
            }
            // Makes the path absolute so messages and the stream use the same full file name.
            xlspath = new System.IO.FileInfo(xlspath).FullName;
            Workbook workbook = null;
            try
            {
                using (System.IO.FileStream fileStream = new System.IO.FileStream(xlspath,
                    FileMode.Open, FileAccess.Read))
                {
                    // The stream is closed right after the workbook is constructed. Only the
                    // in-memory workbook is used afterwards.
                    workbook = new Workbook(fileStream);
                }
                // Only the first worksheet is read. Every exception from opening, parsing or
                // LoadWorkbook is turned into a validation failure with a null result.
                return LoadWorkbook(workbook.Worksheets[0], readInfo, validation);
            }
            catch (Exception e)
            {
                string message = $"Fehler beim Laden der Xls-Datei.{Environment.NewLine}{e}";
                validation?.Fail(xlspath, message, xlspath);
            }
            workbook = null;
            return null;
        }
        /// <summary>
        /// Lädt CSV-Datei mit Codes aus einem Pfad und gibt Liste zurück
        /// </summary>
        /// <param name="csvpath"></param>
        /// <returns></returns>
        public static List<ICDDiagnoseCodeCSV> LoadCSV(string csvpath, ProgressInfo readInfo, IValidation validation)
        {
            if (string.IsNullOrEmpty(csvpath) || !File.Exists(csvpath))
            {
                string message = $"Datei '{csvpath}' nicht gefunden.";
                validation?.Fail(csvpath, message, csvpath);
                return null;
            }
            csvpath = new System.IO.FileInfo(csvpath).FullName;
            Workbook workbook = null;
            try
            {
                using (System.IO.FileStream fileStream = new System.IO.FileStream(csvpath,
                    FileMode.Open, FileAccess.Read))
                {
                    TxtLoadOptions options = new TxtLoadOptions(LoadFormat.Csv);
                    // The encoding is detected from the file itself, and columns are split on ';'
                    // rather than ','.
                    options.Encoding = EncodingHelper.DetectEncoding(fileStream);
                    options.Separator = ';';
                    workbook = new Workbook(fileStream, options);
                }
                return LoadWorkbook(workbook.Worksheets[0], readInfo, validation);
            }
            catch (Exception e)
            {
                string message = $"Fehler beim Laden der CSV-Datei.{Environment.NewLine}{e}";
                validation?.Fail(csvpath, message, csvpath);
            }
            workbook = null;
            return null;
        }
        /// <summary>
        /// Lädt Codes aus Workbook über Code-Sheet.
        /// </summary>
        /// <param name="sheetCodes"></param>
        /// <returns></returns>
        private static List<ICDDiagnoseCodeCSV> LoadWorkbook(Worksheet sheetCodes, ProgressInfo readInfo, IValidation validation)
        {
            // A missing sheet throws. Both file loaders call this inside their try blocks, so
            // there it ends as a validation failure.
            if (sheetCodes == null)
                throw new ArgumentNullException("sheetCodes", "Worksheet für DiagnoseCodes ist nicht vorhanden.");

            List<ICDDiagnoseCodeCSV> result = new List<ICDDiagnoseCodeCSV>();

            // maxRow is the smaller of MaxRow and MaxDataRow, a zero-based last-row index. With
            // row 0 as the header row, that index equals the number of data rows: a header plus
            // three rows gives 3.
            int maxRow = sheetCodes.Cells.MaxRow;
            if (maxRow > sheetCodes.Cells.MaxDataRow)
                maxRow = sheetCodes.Cells.MaxDataRow;
            // With no data rows, maxRow becomes 1, so one row is exported and read. Being empty,
            // it is skipped by the all-null test below.
            if (maxRow <= 0)
                maxRow = 1;  //Keine Daten

            // maxCol is the last column index, and maxCol + 1 columns are exported. A
            // single-column sheet (index 0) is raised to 1, so two columns are read.
            int maxCol = sheetCodes.Cells.MaxColumn;
            if (maxCol > sheetCodes.Cells.MaxDataColumn)
                maxCol = sheetCodes.Cells.MaxDataColumn;
            if (maxCol <= 0)
                maxCol = 1;

            // Extends whatever length the progress already has by maxRow instead of replacing it.
            readInfo?.SetLength((readInfo?.Length ?? 0) + maxRow);

            //Spaltenkonfiguration
            int valueNr = int.MinValue;
            // Every column index starts at int.MinValue as a "not present" marker. GetArrayValue
            // returns null for any negative index, so absent columns read as null in every row.
            int meaningNr = int.MinValue;
            int meaningEnglishNr = int.MinValue;
            int schemaNr = int.MinValue;
            int versionNr = int.MinValue;
            int kommentarNr = int.MinValue;
            int chapterNr = int.MinValue;
            int blockNr = int.MinValue;
            int kindNr = int.MinValue;
            int usageNr = int.MinValue;

            //Erste Zeile: Spaltennamen
            Array data1 = sheetCodes.Cells.ExportArray(0, 0, 1, maxCol + 1);
            // Header names are matched case-insensitively with several aliases each. If two
            // headers map to the same field, the later column wins. An unknown header is reported
            // but does not stop loading.
            for (int i = 0; i <= maxCol; i++)
            {
                object cell = data1.GetValue(0, i);
                if (cell != null)
                {
                    string value = GetString(cell);
                    if (!string.IsNullOrEmpty(value))
                    {
                        switch (value.ToLower())
                        {
                            case "value":
                            case "val":
                            case "code":
                                valueNr = i;
                                break;
                            case "bedeutung":
                            case "meaning":
                                meaningNr = i;
                                break;
                            case "english":
                            case "bedeutung (englisch)":
                            case "bedeutung (english)":
                            case "meaning (englisch)":
                            case "meaning (english)":
                            case "meaningenglisch":
                            case "meaningenglish":
                            case "englisch":
                                meaningEnglishNr = i;
                                break;
                            case "schema":
                                schemaNr = i;
                                break;
                            case "version":
                                versionNr = i;
                                break;
                            case "kommentar":
                            case "comment":
                                kommentarNr = i;
                                break;
                            case "chapter":
                            case "icdchapter":
                            case "icd-chapter":
                                chapterNr = i;
                                break;
                            case "block":
                            case "icd-block":
                            case "icdblock":
                                blockNr = i;
                                break;
                            case "kind":
                                kindNr = i;
                                break;
                            case "usage":
                                usageNr = i;
                                break;
                            default:
                                string message = $"Unbekannte Spalte '{value}'";
                                validation?.Fail(sheetCodes, message);
                                break;
                        }
                    }
                }
            }

            //Codes: Datendurchlauf
            Array data = sheetCodes.Cells.ExportArray(1, 0, maxRow, maxCol + 1);
            for (int r = 0; r < maxRow; r++)
            {
                string position = $"CSV, Zeile {r + 2}";
                object value = GetArrayValue(data, r, valueNr);
                if (value is DateTime)
                {
                    // A code that the loader turned into a date is re-read as the cell's displayed
                    // text from sheet row r + 1, so the code keeps its written form.
                    value = sheetCodes.Cells[r + 1, valueNr].StringValue;
                }
                object meaning = GetArrayValue(data, r, meaningNr);
                object meaningEnglish = GetArrayValue(data, r, meaningEnglishNr);
                object schema = GetArrayValue(data, r, schemaNr);
                object version = GetArrayValue(data, r, versionNr);
                object kommentar = GetArrayValue(data, r, kommentarNr);
                object chapter = GetArrayValue(data, r, chapterNr);
                object block = GetArrayValue(data, r, blockNr);
                object kind = GetArrayValue(data, r, kindNr);
                object usage = GetArrayValue(data, r, usageNr);
                // A row is skipped only when all ten fields are null. A row with any single value,
                // even without a code, becomes an entry for CheckLoadedData to flag.
                if (!(value == null
                && meaning == null
                && meaningEnglish == null
                && schema == null
                && version == null
                && kommentar == null
                && chapter == null
                && block == null
                && kind == null
                && usage == null)
                )
                {
                    position = $"CSV, {GetString(value)} , Zeile {r + 2}";
                    ICDDiagnoseCodeCSV diagnoseCode = new ICDDiagnoseCodeCSV()
                    {
                        LoadPosition = position,
                        Value = GetString(value),
                        Meaning = GetString(meaning),
                        MeaningEnglish = GetString(meaningEnglish),
                        Schema = GetString(schema),
                        Version = GetString(version),
                        Kommentar = GetString(kommentar),
                        Chapter = GetString(chapter),
                        Block = GetString(block),
                        Kind = GetString(kind),
                        Usage = GetString(usage),
                    };
                    // Progress advances only for rows that produced an entry.
                    readInfo?.Incriment();
                    result.Add(diagnoseCode);
                }
            }

            return result;
        }
        /// <summary>
        /// Liefert Wert aus einem Datensatz/Spaltenei.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="rowIndex"></param>
        /// <param name="colIndex"></param>
        /// <returns></returns>
        private static object GetArrayValue(Array data, int rowIndex, int colIndex)
        {
            // The negative check covers the int.MinValue marker for columns missing from the
            // header.
            if (data == null || rowIndex < 0 || colIndex < 0)
                return null;

            return data.GetValue(rowIndex, colIndex);
        }
        /// <summary>
        /// Accepts exactly four digits, a '/', and one or two digits. "8000/3" and "8000/31" pass,
        /// while "800/3" (too short) and "8000-3" (no slash at index 4) fail.
        /// </summary>
        private static bool IsValidIcdCode(string value)
        {
            if (string.IsNullOrEmpty(value))
                return false;

            // The length check comes before indexing, so value[4] is always in range when it is
            // read.
            if (value.Length < 6 || value.Length > 7)
                return false;

            //Prüfung auf ddd/d, d(dd)
            if (value[4] != '/')
                return false;

            //alle anderen sollen Ziffern sein
            for (int i = 0; i < 4; i++)
                if (!char.IsDigit(value[i]))
                    return false;

            for (int i = 5; i < value.Length; i++)
                if (!char.IsDigit(value[i]))
                    return false;

            return true;
        }
        /// <summary>
        /// Prüft die geladenen Daten und fügt Fehler in die Validierung hinzu,
        /// falls Fehler in den Daten gefunden werden.
        /// </summary>
        /// <param name="codeList">Zu prüfende Dateninstanz.</param>
        /// <param name="validation"></param>
        public static void CheckLoadedData(List<ICDDiagnoseCodeCSV> codeList, ProgressInfo checkInfo, IValidation validation)
        {
            // A null list is reported with a null source and nothing else is checked.
            if (codeList == null)
            {
                validation?.Fail(null, "CheckLoadedData ohne Code-Liste aufgerufen");
                return;
            }
            // A local progress object is created when none is given, so the progress calls below
            // always have a target.
            if (checkInfo == null)
                checkInfo = new ProgressInfo(0);

            // Reserves 2 × count + 50 steps. This method advances one step up front and one per
            // code.
            checkInfo?.SetLength(2 * codeList.Count + 50);
            checkInfo?.Incriment();

            // Codes are keyed by their exact Value text with the default case-sensitive comparer.
            // The first row with a value is kept, and each later row with the same value gets a
            // duplicate failure.
            Dictionary<string, ICDDiagnoseCodeCSV> codes = new Dictionary<string, ICDDiagnoseCodeCSV>();
            foreach (ICDDiagnoseCodeCSV code in codeList)
            {
                checkInfo?.Incriment();
                // Each failure is written both to the caller's validation and to the row's own
                // CheckValidation, with the property name as the field argument.
                if (string.IsNullOrEmpty(code.Value))
                {
                    string message = $"Value fehlt [Code: {code.LoadPosition}]";
                    validation?.Fail(code, message, "Value");
                    code.CheckValidation?.Fail(code, message, "Value");
                }
                else
                {
                    // A code with an invalid format is still added to the dictionary, so a later
                    // identical code is also reported as a duplicate.
                    if (!IsValidIcdCode(code.Value))
                    {
                        string message = $"Value mit ungültigem Format [Code: {code.LoadPosition}]";
                        validation?.Fail(code, message, "Value");
                        code.CheckValidation?.Fail(code, message, "Value");
                    }
                    if (codes.ContainsKey(code.Value))
                    {
                        string message = $"In der Datei befindet sich bereits ein Code mit dem Value '{code.Value}' vor [Code: {code.LoadPosition}]";
                        validation?.Fail(code, message, "Value");
                        code.CheckValidation?.Fail(code, message, "Value");
                    }
                    else
                    {
                        codes.Add(code.Value, code);
                    }
                }
                // Meaning, Schema and Version are required. MeaningEnglish, Kommentar, Chapter,
                // Block, Kind and Usage are not checked at all.
                if (string.IsNullOrEmpty(code.Meaning))
                {
                    string message = $"Bedeutung fehlt [Code: {code.LoadPosition}]";
                    validation?.Fail(code, message, "Meaning");
                    code.CheckValidation?.Fail(code, message, "Meaning");
                }
                if (string.IsNullOrEmpty(code.Schema))
                {
                    string message = $"Schema fehlt [Code: {code.LoadPosition}]";
                    validation?.Fail(code, message, "Schema");
                    code.CheckValidation?.Fail(code, message, "Schema");
                }
                if (string.IsNullOrEmpty(code.Version))
                {
                    string message = $"Version fehlt [Code: {code.LoadPosition}]";
                    validation?.Fail(code, message, "Version");
                    code.CheckValidation?.Fail(code, message, "Version");
                }
                else
                {
                    try
                    {
                        // The parse only tests the format, and the result is discarded. As in
                        // CodeVersion, "2014" fails here while "2014.0" passes.
                        Version version = new Version(code.Version);
                    }
                    catch (Exception e)
                    {
                        string message = $"Version mit ungültigem Format [Code: {code.LoadPosition}]";
                        validation?.Fail(code, message, "Version");
                        code.CheckValidation?.Fail(code, message, "Version");
                        Log.Debug("CodeVersion excepted", e);
                    }
                }
            }
        }
        #endregion
    }
}
