/*
 * Carries a single system date-time in field 1 of an NCK segment, with the name "NCK" at index 0.
 */
using System;

namespace BRARETIA.IO.HL7
{
  /// <summary>
  /// NCK-システム時刻 セグメント
  /// </summary>
  public class NCKSegment : HL7Segment
  {
    /// <summary>
    /// システム日時
    /// </summary>
    public DateTime SystemDateTime
    {
      get
      {
        HL7Field f = this[1];
        if (f == null)
          return DateTime.MinValue;
        return f.DateTimeValue;
      }
      set
      {
        DateTime n = value;
        // DateTime.MinValue clears the field instead, by writing a null typed as string so that
        // the string-taking HL7Field constructor is chosen. Any other value is stored to the
        // second as yyyyMMddHHmmss.
        if (n != DateTime.MinValue)
          AppendField(new HL7Field(this, 1, n.ToString("yyyyMMddHHmmss")));
        else
          AppendField(new HL7Field(this, 1, (string)null));
      }
    }

    #region Constructor
    public NCKSegment(HL7Message message)
      : base(message)
    {
      AppendField(new HL7Field(this, 0, "NCK"));
    }
    /// <summary>
    /// 共用セグメント作成用
    /// </summary>
    public NCKSegment(HL7Segment segment)
      : base(segment.Message)
    {
      _FieldDictionary = segment._FieldDictionary;
    }
    #endregion
  }
}
