/*
 * Builds an ICD-O-3 code list for an Excel sheet in three steps: category codes from a
 * classification XML with German rubric texts, English texts from a tab-separated text file, and
 * derived /6 and /9 codes for each four-character group that has a /3 code. Read runs these steps
 * in that fixed order. Codes added from the text file therefore take part in the derivation, and
 * derived codes copy the English texts of their /3 code. ICDSyncCode is the shared record that
 * each step creates or changes in place. GenWorkbook passes the merged, value-sorted list to the
 * nested ICDService, which writes one header row and one bordered row per code; Synchronize or
 * WriteWorkbook then save it to a file or a byte array.
 */
using ACL.Data;
using Aspose.Cells;
using BRARETIA.IO;
using BRARETIA.Model.Service;
using ACL.Sys;
using System.Drawing;

namespace BRARETIA.ICD
{
  #region ICDSyncCode

  /// <summary>
  /// Helperclass used for ICDSynchonize matching information of different sources 
  /// </summary>
  public class ICDSyncCode
  {
    /// <summary>
    /// A code value, like '8000/3'
    /// </summary>
    public string Value;

    /// <summary>
    /// The unique value group, the first four chars of the value
    /// </summary>
    public string ValueGroup
    {
      get
      {
        // Only the first four characters form the group: "8000/3" and "8000/6" both give "8000".
        // InterpretTriplikation groups codes by this key.
        if (!String.IsNullOrEmpty(Value))
          return Value.Substring(0, 4);

        return null;
      }
    }

    /// <summary>
    /// Is a list of german meaning for this code 
    /// </summary>
    public List<string> GermanMeanings = new List<string>();

    /// <summary>
    /// Gets the combination of all meanings
    /// </summary>
    public string GermanMeaning
    {
      get
      {
        // Meanings are joined one per line, so a code with a note and an exclusion gives a
        // two-line cell. The result is null, not an empty string, when there are no meanings.
        if (!GermanMeanings.IsNullOrEmpty())
          return String.Join(Environment.NewLine, GermanMeanings);

        return null;
      }
    }

    /// <summary>
    /// The version of the gernman and english source
    /// </summary>
    public string Version = "3.2014.1";

    /// <summary>
    /// Is a list of english meaning for this code
    /// </summary>
    public List<string> EnglishMeanings = new List<string>();

    /// <summary>
    /// Gets the combination of all meanings
    /// </summary>
    public string EnglishMeaning
    {
      get
      {
        if (!EnglishMeanings.IsNullOrEmpty())
          return String.Join(Environment.NewLine, EnglishMeanings);

        return null;
      }
    }

    /// <summary>
    /// Is the schema id for this code
    /// </summary>
    public string Schema;

    /// <summary>
    /// Is the id for the chapter
    /// </summary>
    public string Chapter;

    /// <summary>
    /// Is the id for the block
    /// </summary>
    public string Block;

    /// <summary>
    /// Is the kind
    /// </summary>
    public string Kind;

    public override string ToString()
    {
      return Value;
    }
  }

  #endregion ICDSyncCode

  /// <summary>
  /// Synchronizer that synchronize the ICD catalog with ICD XML and ICD Translation list
  /// </summary>
  public class ICDSynchronizer
  {
    #region Synchronize

    /// <summary>
    /// Synchronize the files 
    /// </summary>
    public void Synchronize(string inputXML, string inputTXT, string outputXLS)
    {
      // Reading happens before anything is written, so an unreadable XML file throws from
      // InterpretXML before any workbook exists.
      List<ICDSyncCode> icdSyncCodeList = Read(inputXML, inputTXT);

      // The same validation goes to workbook generation and to saving, so the exception text holds
      // messages from both.
      Validation validation = new Validation();

      // ICDWorkbook replaces this length with the code count plus one when the list is not empty.
      ProgressInfo workingInfo = new ProgressInfo(100);

      if (!AsposeService.SaveWorkbook(GenWorkbook(icdSyncCodeList, workingInfo, validation), outputXLS, validation))
        throw new IOException("The workbook could not be saved: " + outputXLS + Environment.NewLine + validation.FailText);
    }

    #endregion Synchronize

    #region Read

    /// <summary>
    /// Reads all information for the XML and TXT file
    /// </summary>
    public List<ICDSyncCode> Read(string inputXML, string inputTXT)
    {
      List<ICDSyncCode> list = InterpretXML(inputXML);

      // The text step runs after the XML step so it can find existing codes by value and set their
      // English meanings. Triplication runs last so derived codes copy a /3 code whose German and
      // English texts are already complete.
      list = InterpretTXT(inputTXT, list);

      list = InterpretTriplikation(list);

      return list;
    }

    /// <summary>
    /// Load the file from XML and interpret the content
    /// </summary>
    public List<ICDSyncCode> InterpretXML(string inputXML)

    {

      ICDImport icdImport = new ICDImport();

      Validation validation = new Validation();

      ProgressInfo workingInfo = new ProgressInfo(100);

      icdImport.LoadXml(inputXML, workingInfo, validation);
      // An unknown element is only reported, but a file that gave no class at all is not synchronized.
      if (validation.Error && icdImport.ClassList.Count == 0)
        throw new IOException("The XML file could not be read: " + inputXML + Environment.NewLine + validation.FailText);

      // Classes whose codes begin with "T" or "C" are removed before conversion. They are
      // therefore also never found as super classes, and the chapter walk stops at such a parent.
      List<ICDClass> mClassList = icdImport.ClassList.Where(c => !c.Code.StartsWith("T", StringComparison.Ordinal)).Where(c => !c.Code.StartsWith("C", StringComparison.Ordinal)).ToList();

      // Classes that are not categories yield null and are dropped here.
      return mClassList.Select(mClass => InterpretXML(mClass, mClassList)).Where(c => c != null).ToList();
    }

    /// <summary>
    /// Interpret the ICDClass and creates a new ICDSyncCode  
    /// </summary>
    private ICDSyncCode InterpretXML(ICDClass mClass, List<ICDClass> mClassList)
    {
      if (mClass == null)
        return null;

      switch (mClass.Kind)
      {
        case ICDClassKinds.category:
          break;
        default:
          return null;
      }

      // The colon becomes a slash, so "8000:3" turns into "8000/3", the form the text file codes
      // and the /3 checks use.
      string value = mClass.Code.Replace(":", "/");
      string schema = "ICD-O-3";
      string version = "3.2014.1";

      string chapter = null;
      string block = mClass.SuperClassCode;

      ICDClass superClass = mClassList.FirstOrDefault(c => c.Code == block);

      // Starting at the block, the loop moves upward while the current class has a parent, so the
      // chapter ends as the code of the highest ancestor reached. Example: block B with parent A,
      // whose parent Z has none, gives chapter Z. A block that has no parent, or is not in the
      // list, leaves chapter null.
      while (superClass != null && !String.IsNullOrEmpty(superClass.SuperClassCode))
      {
        chapter = superClass.SuperClassCode;
        superClass = mClassList.FirstOrDefault(c => c.Code == chapter);
      }

      List<string> germanMeanings = new List<string>();

      // Every rubric becomes one German meaning line, whatever its kind; only notes and exclusions
      // get a prefix.
      foreach (ICDRubric rubric in mClass.RubricList)
      {
        ICDLabel label = rubric.Label;
        string text = label.Text;
        string usage = rubric.Usage;
        switch (rubric.Kind)
        {
          case ICDRubricKinds.note:
            text = "Hinweis: " + text;
            break;
          case ICDRubricKinds.exclusion:
            text = "Excl.: " + text;
            break;
        }

        // Rubrics with usage "obs" get the suffix " [obs.]".
        if (usage == "obs")
          text = text + " [obs.]";

        germanMeanings.Add(text);
      }


      // English meanings and Kind stay unset here; English texts are added by the text file step.
      return new ICDSyncCode()
      {
        Value = value,
        GermanMeanings = germanMeanings,
        Schema = schema,
        Version = version,
        Chapter = chapter,
        Block = block
      };
    }

    /// <summary>
    /// Interprets the triplication 
    /// </summary>
    private List<ICDSyncCode> InterpretTriplikation(List<ICDSyncCode> list)
    {
      // Example: a group "8000" holding "8000/0" and "8000/3" gets new codes "8000/6" and
      // "8000/9", built from "8000/3" with suffixed texts. A group that already has "8000/6" only
      // gets "8000/9". Groups without a /3 code add nothing.
      List<ICDSyncCode> gredientList = list.GroupBy(sc => sc.ValueGroup).ToList().Where(grp => grp.Any(sc => sc.Value.EndsWith("/3", StringComparison.Ordinal))).SelectMany(grp =>
      {
        // Only the first /3 code of a group serves as the template for both derived codes.
        ICDSyncCode sc_3 = grp.FirstOrDefault(sc => sc.Value.EndsWith("/3", StringComparison.Ordinal));
        bool isExist_6 = grp.Any(sc => sc.Value.EndsWith("/6", StringComparison.Ordinal));
        bool isExist_9 = grp.Any(sc => sc.Value.EndsWith("/9", StringComparison.Ordinal));

        List<ICDSyncCode> list = new List<ICDSyncCode>();

        if (!isExist_6)
        {
          list.Add(new ICDSyncCode()
          {
            Value = sc_3.Value.Replace("/3", "/6"),
            GermanMeanings = sc_3.GermanMeanings.Select(text => text + ", Metastase Sekundärtumor").ToList(),
            EnglishMeanings = sc_3.EnglishMeanings.Select(text => text + ", metastasis secondary tumor").ToList(),
            Schema = sc_3.Schema,
            Version = sc_3.Version,
            Chapter = sc_3.Chapter,
            Block = sc_3.Block,
          });
        }

        if (!isExist_9)
        {
          list.Add(new ICDSyncCode()
          {
            Value = sc_3.Value.Replace("/3", "/9"),
            GermanMeanings = sc_3.GermanMeanings.Select(text => text + ", unbestimmt ob Primärtumor oder Metastase").ToList(),
            EnglishMeanings = sc_3.EnglishMeanings.Select(text => text + ",uncertain whether primary or metastatic").ToList(),
            Schema = sc_3.Schema,
            Version = sc_3.Version,
            Chapter = sc_3.Chapter,
            Block = sc_3.Block,
          });
        }

        return list;
      }).ToList();

      // Distinct compares references, because ICDSyncCode overrides neither Equals nor
      // GetHashCode. The derived codes are new objects and all of them are kept; the final list is
      // sorted by value.
      return list.Concat(gredientList).Distinct().OrderBy(c => c.Value).ToList();
      }

    /// <summary>
    /// Inteprets the TXT file, where we got the meaning from
    /// </summary>
    private List<ICDSyncCode> InterpretTXT(string textFileENG, List<ICDSyncCode> list)
    {
      List<ICDSyncCode> egredientList = ACL.Sys.IO.ReadTextFile(textFileENG).Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries).
        Select(line =>
      {
        string[] parts = line.Split(new string[] { "\t" }, StringSplitOptions.RemoveEmptyEntries);
        // Tabs are split with empty fields dropped, so adjacent tabs count as one separator. A
        // line is used only if it has exactly three fields and a six-character code such as
        // "8000/3". The second field is ignored, and double quotes are stripped from the third.
        if (parts.Length != 3)
          return null;

        if (parts[0].Length != 6)
          return null;

        return new
        {
          Code = parts[0],
          Text = parts[2].Replace("\"", ""),
        };
      }).
        Where(item => item != null).
        GroupBy(item => item.Code).
        Select(grp =>
      {
        // Lines with the same code were grouped, so several lines for one code become several
        // English meanings in file order. Each group is matched to an existing code by exact
        // value.
        ICDSyncCode syncCode = list.FirstOrDefault(dc => dc.Value == grp.Key);

        // A code found only in the text file is added with its English text also used as German
        // text, marked as an untranslated entry, and has no chapter or block.
        if (syncCode == null)
        {
          syncCode = new ICDSyncCode()
          {
            Value = grp.Key,
            GermanMeanings = grp.Select(part => part.Text + " [Übersetzung fehlt]").ToList(),
            EnglishMeanings = grp.Select(part => part.Text).ToList(),
            Schema = "ICD-O-3",
            Version = "3.2014.1",
          };

          return syncCode;
        }

        // An existing code is changed in place, and the file's texts replace any English meanings
        // it had.
        syncCode.EnglishMeanings = grp.Select(part => part.Text).ToList();

        return syncCode;
      }).ToList();

      // Matched codes are the same objects as in list, so the concatenation holds them twice.
      // Distinct keeps each reference once, so only codes new from the file are really added.
      return list.Concat(egredientList).Distinct().OrderBy(c => c.Value).ToList();
    }

    #endregion Read

    #region Write

    /// <summary>
    /// Generates the Worksheet bei the sync list
    /// </summary>
    public Workbook GenWorkbook(List<ICDSyncCode> list, ProgressInfo progressInfo, IValidation validation)
    {
      // The Aspose Cells setup call runs before every workbook is built.
      AsposeHelper.InitCells();

      return ICDService.ICDWorkbook(list, progressInfo, validation);
    }

    /// <summary>
    /// Writes a Excel document for icdSyncCodes
    /// </summary>
    public byte[] WriteWorkbook(List<ICDSyncCode> list, ProgressInfo progressInfo, IValidation validation)
    {
      Workbook workbook = GenWorkbook(list, progressInfo, validation);

      using (MemoryStream stream = new MemoryStream())
      {
        // A failed save returns null, and the reason is left in validation.
        if (AsposeService.SaveWorkbook(workbook, stream, validation))
          return stream.ToArray();
      }

      return null;
    }

    /// <summary>
    /// Writes a Excel document for icdSyncCodes
    /// </summary>
    public void WriteWorkbook(string? file, List<ICDSyncCode> list, ProgressInfo progressInfo, IValidation validation)
    {
      Workbook workbook = GenWorkbook(list, progressInfo, validation);

      // Unlike Synchronize, this overload throws nothing when saving fails; the outcome is only in
      // validation.
      AsposeService.SaveWorkbook(workbook, file, validation);
    }
    #endregion Write

    /// <summary>
    /// Uses the header and cell helpers inherited from AsposeService to lay out the ICD sheet.
    /// </summary>
    public class ICDService : AsposeService
    {
      /// <summary>
      /// Generates the worksheet for the icd list
      /// </summary>
      public static Workbook ICDWorkbook(List<ICDSyncCode> list, ProgressInfo progressInfo, IValidation validation)
      {
        Workbook workbook = CreateWorkbook("ICD", out Worksheet worksheet);
        int row = 0;

        // The header is written before the empty check, so a null or empty list still yields a
        // sheet with its header row.
        WriteICDHeader(worksheet, ref row);

        if (list.IsNullOrEmpty())
          return workbook;

        // There is one progress step per code plus one. A null entry still counts a step even
        // though it writes no row.
        progressInfo?.SetLength(list.Count + 1);

        foreach (ICDSyncCode icdSyncCode in list)
        {
          WriteICDDetail(worksheet, ref row, icdSyncCode);
          progressInfo?.Incriment(1);
        }

        // Rows are fitted after all cells are filled, so multi-line meanings show in full.
        worksheet.AutoFitRows();

        progressInfo?.SetReady();

        return workbook;
      }

      /// <summary>
      /// Writes ten captions in the given row, sets their widths and advances row so details start
      /// below. The column order must match WriteICDDetail.
      /// </summary>
      private static void WriteICDHeader(Worksheet worksheet, ref int row)
      {
        Cells cells = worksheet.Cells;

        int colIndex = 0;

        SetCatalogHeader(worksheet, row, colIndex, "Value");
        cells.SetColumnWidth(colIndex++, 10);
         
        SetCatalogHeader(worksheet, row, colIndex, "Bedeutung");
        cells.SetColumnWidth(colIndex++, 40);

        SetCatalogHeader(worksheet, row, colIndex, "Bedeutung (Englisch)");
        cells.SetColumnWidth(colIndex++, 40);

        SetCatalogHeader(worksheet, row, colIndex, "Schema");
        cells.SetColumnWidth(colIndex++, 10);

        SetCatalogHeader(worksheet, row, colIndex, "Version");
        cells.SetColumnWidth(colIndex++, 10);

        SetCatalogHeader(worksheet, row, colIndex, "Kommentar");
        cells.SetColumnWidth(colIndex++, 20);

        SetCatalogHeader(worksheet, row, colIndex, "Chapter");
        cells.SetColumnWidth(colIndex++, 13);

        SetCatalogHeader(worksheet, row, colIndex, "Block");
        cells.SetColumnWidth(colIndex++, 13);

        SetCatalogHeader(worksheet, row, colIndex, "Kind");
        cells.SetColumnWidth(colIndex++, 10);

        SetCatalogHeader(worksheet, row, colIndex, "Usage");
        cells.SetColumnWidth(colIndex++, 10);

        row++;
      }

      /// <summary>
      /// Writes one row in the header's ten-column order, leaving the comment and usage columns
      /// empty. A null code writes nothing and leaves row unchanged.
      /// </summary>
      private static void WriteICDDetail(Worksheet worksheet, ref int row, ICDSyncCode icdSyncCode)
      {
        if (icdSyncCode == null)
          return;

        int colIndex = 0;

        SetCatalogDetailText(worksheet, row, colIndex++, icdSyncCode.Value);

        SetCatalogDetailText(worksheet, row, colIndex++, icdSyncCode.GermanMeaning);

        SetCatalogDetailText(worksheet, row, colIndex++, icdSyncCode.EnglishMeaning);

        SetCatalogDetailText(worksheet, row, colIndex++, icdSyncCode.Schema); 

        SetCatalogDetailText(worksheet, row, colIndex++, icdSyncCode.Version);

        SetCatalogDetailText(worksheet, row, colIndex++, null);

        SetCatalogDetailText(worksheet, row, colIndex++, icdSyncCode.Chapter);

        SetCatalogDetailText(worksheet, row, colIndex++, icdSyncCode.Block);

        SetCatalogDetailText(worksheet, row, colIndex++, icdSyncCode.Kind);

        SetCatalogDetailText(worksheet, row, colIndex++, null);

        // colIndex is 10 after the last cell, so the thin border surrounds exactly the written
        // columns of this row.
        worksheet.Cells.CreateRange(row, 0, 1, colIndex).SetOutlineBorders(CellBorderType.Thin, Color.Black);

        row++;
      }
    }
  }
}
