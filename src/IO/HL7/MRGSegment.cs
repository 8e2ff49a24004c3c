/*
 * Gives typed access to the fields of an MRG merge segment on top of the field store in
 * HL7Segment. Each property maps to one fixed field index from 1 to 7. The getter reads this[n]
 * and returns null when that index holds no field. The setter passes the value through
 * HL7Field.CutString with 250 as its length argument and hands a new HL7Field for index n to
 * AppendField. Index 0 holds the segment name, which the message constructor writes.
 */
namespace BRARETIA.IO.HL7
{
  /// <summary>
  /// MRG-Merge Segment
  /// </summary>
  public class MRGSegment : HL7Segment
  {
    /// <summary>
    /// 前患者ID-院内
    /// </summary>
    public string PriorPatientIdentifierList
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
        string s = HL7Field.CutString(value, 250);
        AppendField(new HL7Field(this, 1, s));
      }
    }

    /// <summary>
    /// 前患者ID
    /// </summary>
    public string PriorAlternatePatientID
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
        string s = HL7Field.CutString(value, 250);
        AppendField(new HL7Field(this, 2, s));
      }
    }

    /// <summary>
    /// 前患者アカウント番号
    /// </summary>
    public string PriorPatientAccountNumber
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
        string s = HL7Field.CutString(value, 250);
        AppendField(new HL7Field(this, 3, s));
      }
    }

    /// <summary>
    /// 前患者ID
    /// </summary>
    public string PriorPatientID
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
        string s = HL7Field.CutString(value, 250);
        AppendField(new HL7Field(this, 4, s));
      }
    }

    /// <summary>
    /// 前健診予約番号
    /// </summary>
    public string PriorVisitNumber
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
        string s = HL7Field.CutString(value, 250);
        AppendField(new HL7Field(this, 5, s));
      }
    }

    /// <summary>
    /// 前健診予約番号(予約表記)
    /// </summary>
    public string PriorAlternateVisitID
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
        string s = HL7Field.CutString(value, 250);
        AppendField(new HL7Field(this, 6, s));
      }
    }

    /// <summary>
    /// 前患者姓名
    /// </summary>
    public string PriorPatientName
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
        string s = HL7Field.CutString(value, 250);
        AppendField(new HL7Field(this, 7, s));
      }
    }

    #region Constructor
    /// <summary>
    /// Starts a new segment for the given message by storing "MRG" at index 0. The other fields
    /// stay absent, so their getters return null until they are set.
    /// </summary>
    public MRGSegment(HL7Message message)
      : base(message)
    {
      AppendField(new HL7Field(this, 0, "MRG"));
    }
    /// <summary>
    /// 共用セグメント作成用
    /// </summary>
    public MRGSegment(HL7Segment segment)
      : base(segment.Message)
    {
      // Takes over the passed segment's _FieldDictionary instead of writing index 0, so the name
      // and the fields come from that segment. A null segment throws NullReferenceException as
      // soon as segment.Message is read for the base call.
      _FieldDictionary = segment._FieldDictionary;
    }
    #endregion
  }
}
