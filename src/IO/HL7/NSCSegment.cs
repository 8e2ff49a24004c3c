/*
 * Wraps an NSC change segment in nine string properties over the HL7Segment field store. Index 1
 * holds the change type. Indexes 2 to 5 hold the current CPU, file server, application and
 * facility, and indexes 6 to 9 hold the new ones in the same order, so each new field sits four
 * indexes after its current counterpart. Getters return null for an absent index, and setters pass
 * the value through HL7Field.CutString and then AppendField.
 */
namespace BRARETIA.IO.HL7
{
  /// <summary>
  /// NSC-CPU変更通知セグメント
  /// </summary>
  public class NSCSegment : HL7Segment
  {
    /// <summary>
    /// アプリケーション変更種別 PRIMARY/BACKUP
    /// </summary>
    public string ApplicationChangeType
    {
      get
      {
        HL7Field f = this[1];
        if (f == null)
          return null;
        return f.Value;
      }
      set
      {
        // The change type takes a length argument of 4, while every identifier field below uses
        // 30.
        string s = HL7Field.CutString(value, 4);
        AppendField(new HL7Field(this, 1, s));
      }
    }
    /// <summary>
    /// 現 CPU 識別子
    /// </summary>
    public string CurrentCPU
    {
      get
      {
        HL7Field f = this[2];
        if (f == null)
          return null;
        return f.Value;
      }
      set
      {
        string s = HL7Field.CutString(value, 30);
        AppendField(new HL7Field(this, 2, s));
      }
    }
    /// <summary>
    /// 現 ファイルサーバ識別子
    /// </summary>
    public string CurrentFileserver
    {
      get
      {
        HL7Field f = this[3];
        if (f == null)
          return null;
        return f.Value;
      }
      set
      {
        string s = HL7Field.CutString(value, 30);
        AppendField(new HL7Field(this, 3, s));
      }
    }
    /// <summary>
    /// 現 アプリケ－ション識別子
    /// </summary>
    public string CurrentApplication
    {
      get
      {
        HL7Field f = this[4];
        if (f == null)
          return null;
        return f.Value;
      }
      set
      {
        string s = HL7Field.CutString(value, 30);
        AppendField(new HL7Field(this, 4, s));
      }
    }
    /// <summary>
    /// 現 施設識別子
    /// </summary>
    public string CurrentFacility
    {
      get
      {
        HL7Field f = this[5];
        if (f == null)
          return null;
        return f.Value;
      }
      set
      {
        string s = HL7Field.CutString(value, 30);
        AppendField(new HL7Field(this, 5, s));
      }
    }
    /// <summary>
    /// 新CPU識別子
    /// </summary>
    public string NewCPU
    {
      get
      {
        HL7Field f = this[6];
        if (f == null)
          return null;
        return f.Value;
      }
      set
      {
        string s = HL7Field.CutString(value, 30);
        // NewCPU at index 6 pairs with CurrentCPU at index 2. Keep the four-index offset between
        // the current and new groups when changing either one.
        AppendField(new HL7Field(this, 6, s));
      }
    }
    /// <summary>
    /// 新ファイルサーバ識別子
    /// </summary>
    public string NewFileserver
    {
      get
      {
        HL7Field f = this[7];
        if (f == null)
          return null;
        return f.Value;
      }
      set
      {
        string s = HL7Field.CutString(value, 30);
        AppendField(new HL7Field(this, 7, s));
      }
    }
    /// <summary>
    /// 新 アプリケーション識別子
    /// </summary>
    public string NewApplication
    {
      get
      {
        HL7Field f = this[8];
        if (f == null)
          return null;
        return f.Value;
      }
      set
      {
        string s = HL7Field.CutString(value, 30);
        AppendField(new HL7Field(this, 8, s));
      }
    }
    /// <summary>
    /// 新施設識別子
    /// </summary>
    public string NewFacility
    {
      get
      {
        HL7Field f = this[9];
        if (f == null)
          return null;
        return f.Value;
      }
      set
      {
        string s = HL7Field.CutString(value, 30);
        AppendField(new HL7Field(this, 9, s));
      }
    }

    #region Constructor

    /// <summary>
    /// Writes only the name "NSC" at index 0; none of the nine fields gets a default.
    /// </summary>
    public NSCSegment(HL7Message message)
      : base(message)
    {
      AppendField(new HL7Field(this, 0, "NSC"));
    }

    /// <summary>
    /// 共用セグメント作成用
    /// </summary>
    public NSCSegment(HL7Segment segment)
      : base(segment.Message)
    {
      // Takes over the passed segment's _FieldDictionary instead of writing the name, so the
      // fields that segment already holds can be read through these properties.
      _FieldDictionary = segment._FieldDictionary;
    }
    #endregion
  }
}
