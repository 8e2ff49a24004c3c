/*
 * Gives typed access to the two fields of an NPU bed status segment. Index 1 goes through
 * HL7Field.CutString with a length argument of 80 and index 2 with 1, and the message constructor
 * writes "NPU" at index 0.
 */
namespace BRARETIA.IO.HL7
{
  /// <summary>
  /// NPU-Bed Status Update セグメント
  /// </summary>
  public class NPUSegment : HL7Segment
  {
    /// <summary>
    /// ベッド番号
    /// </summary>
    public string BedLocation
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
        string s = HL7Field.CutString(value, 80);
        AppendField(new HL7Field(this, 1, s));
      }
    }
    /// <summary>
    /// ベッド状態
    /// </summary>
    public string BedStatus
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
        string s = HL7Field.CutString(value, 1);
        AppendField(new HL7Field(this, 2, s));
      }
    }

    #region Constructor
    public NPUSegment(HL7Message message)
      : base(message)
    {
      AppendField(new HL7Field(this, 0, "NPU"));
    }
    /// <summary>
    /// 共用セグメント作成用
    /// </summary>
    public NPUSegment(HL7Segment segment)
      : base(segment.Message)
    {
      // Takes the passed segment's _FieldDictionary, so that segment's existing fields can be read
      // through BedLocation and BedStatus.
      _FieldDictionary = segment._FieldDictionary;
    }
    #endregion
  }
}
