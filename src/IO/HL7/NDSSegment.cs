/*
 * Exposes the four fields of an NDS notification segment as typed properties over the HL7Segment
 * field store, with "NDS" written at index 0 by the message constructor. String fields go through
 * HL7Field.CutString before AppendField stores them. The date-time field is formatted as text and
 * read back through DateTimeValue.
 */
using System;

namespace BRARETIA.IO.HL7
{
  /// <summary>
  /// NDS-Notification Detail セグメント
  /// </summary>
  public class NDSSegment : HL7Segment
  {
    /// <summary>
    /// 通知参照番号(連続で一意になっていく番号)
    /// </summary>
    public string NotificationReferenceNumber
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
        string s = HL7Field.CutString(value, 20);
        AppendField(new HL7Field(this, 1, s));
      }
    }

    /// <summary>
    /// 通知日時
    /// </summary>
    public DateTime NotificationDateTime
    {
      get
      {
        HL7Field f = this[2];
        // An absent field reads as DateTime.MinValue, the same value the setter treats as empty.
        if (f == null)
          return DateTime.MinValue;
        return f.DateTimeValue;
      }
      set
      {
        DateTime n = value;
        // Unlike the MSH header, this setter does not replace DateTime.MinValue with the current
        // time: it stores a null field instead. Any other value becomes a 14-digit yyyyMMddHHmmss
        // string.
        if (n != DateTime.MinValue)
          AppendField(new HL7Field(this, 2, n.ToString("yyyyMMddHHmmss")));
        else
          AppendField(new HL7Field(this, 2, (string)null));
      }
    }

    /// <summary>
    /// 通知 - 警報重要度
    /// </summary>
    public string NotificationAlertSeverity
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
    /// 通知コード
    /// </summary>
    public string NotificationCode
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
    #region Constructor
    public NDSSegment(HL7Message message)
      : base(message)
    {
      AppendField(new HL7Field(this, 0, "NDS"));
    }
    /// <summary>
    /// 共用セグメント作成用
    /// </summary>
    public NDSSegment(HL7Segment segment)
      : base(segment.Message)
    {
      _FieldDictionary = segment._FieldDictionary;
    }
    #endregion
  }
}
