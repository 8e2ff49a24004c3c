/*
 * Wraps an MSA acknowledgment segment in typed properties for indexes 1 to 6 over the HL7Segment
 * field store, with "MSA" at index 0. Getters return null when the index has no field, or 0 for
 * the numeric sequence field. Setters pass the value through HL7Field.CutString with a per-field
 * length argument and store it with AppendField.
 */
namespace BRARETIA.IO.HL7
{
  /// <summary>
  /// MSA-確認応答セグメント
  /// </summary>
  public class MSASegment : HL7Segment
  {
    /// <summary>
    /// ACK応答コード
    /// </summary>
    public string AcknowledgmentCode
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
        string s = HL7Field.CutString(value, 2);
        AppendField(new HL7Field(this, 1, s));
      }
    }

    /// <summary>
    /// MSHのメッセージ管理IDと同一の値が設定される
    /// </summary>
    public string MessageControlID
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
        string s = HL7Field.CutString(value, 20);
        // When CutString yields null, "0" is stored instead, the same value the message
        // constructor writes.
        if (s == null)
          s = "0";
        AppendField(new HL7Field(this, 2, s));
      }
    }

    /// <summary>
    /// 応答メッセージまたは説明テキスト
    /// </summary>
    public string TextMessage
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
        string s = HL7Field.CutString(value, 80);
        AppendField(new HL7Field(this, 3, s));
      }
    }

    /// <summary>
    /// SI型の予想されるシーケンス番号
    /// </summary>
    public uint ExpectedSequenceNumber
    {
      get
      {
        HL7Field f = this[4];
        if (f == null)
          return 0;
        return f.UIntValue;
      }
      set
      {
        // A uint has at most ten digits (4294967295), so the length argument of 15 leaves every
        // value whole. A value of 0 is written as "0", and the getter cannot tell that apart from
        // a missing field.
        string s = HL7Field.CutString(value.ToString(), 15);
        AppendField(new HL7Field(this, 4, s));
      }
    }

    /// <summary>
    /// 使用しない。ターミナルシーケンスの構成上配置が必要。
    /// </summary>
    public string DelayedAcknowledgmentType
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
        string s = HL7Field.CutString(value, 0);
        AppendField(new HL7Field(this, 5, s));
      }
    }

    /// <summary>
    /// 使用しない。ターミナルシーケンスの構成上配置が必要。
    /// </summary>
    public string ErrorCondition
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

    #region Constructor
    public MSASegment(HL7Message message)
      : base(message)
    {
      AppendField(new HL7Field(this, 0, "MSA"));
      // Set through the property so that field 2 exists from the start, holding "0".
      MessageControlID = "0";
    }
    /// <summary>
    /// 共用セグメント作成用
    /// </summary>
    public MSASegment(HL7Segment segment)
      : base(segment.Message)
    {
      // Reuses the passed segment's _FieldDictionary rather than writing "MSA", so the name at
      // index 0 is whatever that segment holds.
      _FieldDictionary = segment._FieldDictionary;
    }
    #endregion
  }
}
