/*
 * Builds and reads an MSH message header on top of the HL7Segment field store. The field separator
 * is not stored. It comes from the owning message, or is "|" when there is none, so the stored
 * indexes run one lower than the standard MSH numbering: the encoding characters sit at index 1
 * and the message type at index 8. The message constructor writes the name, the encoding
 * characters and defaults for the date, type, control ID, processing ID and version, so those
 * fields are present before any setter is called. Setters pass values through HL7Field.CutString
 * and AppendField, and getters return null or DateTime.MinValue for an absent index.
 */
using System;

namespace BRARETIA.IO.HL7
{
  /// <summary>
  /// MSH-メッセージヘッダ セグメント
  /// </summary>
  public class MSHSegment : HL7Segment
  {
    /// <summary>
    /// |（固定値）
    /// </summary>
    public string FieldSeparator
    {
      get
      {
        // The null-conditional makes the expression null when the segment has no message, and ??
        // then falls back to "|", so the result is never null.
        return (this.Message?.BinaryFieldSeparator.ToString()) ?? '|'.ToString();
      }
    }

    /// <summary>
    /// ^~\&amp;（固定値）
    /// </summary>
    public string EncodingCharacters
    {
      get
      {
        // Index 1 is written only by the message constructor, so the value comes either from the
        // message or from the built-in default.
        HL7Field f = this[1];
        if (f == null)
          return null;
        return f.Value;
      }
    }

    /// <summary>
    /// 送り手アプリケーション
    /// </summary>
    public string SendingApplication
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
        // The sending and receiving application and facility fields all use 227 as the CutString
        // length argument.
        string s = HL7Field.CutString(value, 227);
        AppendField(new HL7Field(this, 2, s));
      }
    }

    /// <summary>
    /// 送り手ファシリティ
    /// </summary>
    public string SendingFacility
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
        string s = HL7Field.CutString(value, 227);
        AppendField(new HL7Field(this, 3, s));
      }
    }

    /// <summary>
    /// 受け手アプリケーション
    /// </summary>
    public string ReceivingApplication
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
        string s = HL7Field.CutString(value, 227);
        AppendField(new HL7Field(this, 4, s));
      }
    }

    /// <summary>
    /// 受け手ファシリティ
    /// </summary>
    public string ReceivingFacility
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
        string s = HL7Field.CutString(value, 227);
        AppendField(new HL7Field(this, 5, s));
      }
    }

    /// <summary>
    /// メッセージ作成日時
    /// </summary>
    public DateTime MessageDateTime
    {
      get
      {
        HL7Field f = this[6];
        if (f == null)
          return DateTime.MinValue;
        return f.DateTimeValue;
      }
      set
      {
        DateTime n = value;
        // DateTime.MinValue, the default for an unset DateTime, is replaced by the local current
        // time, so this setter never leaves field 6 empty. The 14-digit yyyyMMddHHmmss format
        // keeps whole seconds and drops any fraction.
        if (n == DateTime.MinValue)
          n = DateTime.Now;
        AppendField(new HL7Field(this, 6, n.ToString("yyyyMMddHHmmss")));
      }
    }

    /// <summary>
    /// セキュリティ（規格では未定義）
    /// </summary>
    public string Security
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
        string s = HL7Field.CutString(value, 40);
        AppendField(new HL7Field(this, 7, s));
      }
    }

    /// <summary>
    /// HL7Message.MessageType参照（メッセージタイプ^トリガーイベント）
    /// </summary>
    public string MessageType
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
        string s = HL7Field.CutString(value, 15);
        // A null result from CutString becomes "?", the same placeholder the constructor writes
        // until a real type is set.
        if (s == null)
          s = "?";
        AppendField(new HL7Field(this, 8, s));
      }
    }

    /// <summary>
    /// メッセージ管理ID
    /// </summary>
    public string MessageControlID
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
        string s = HL7Field.CutString(value, 20);
        // Falls back to "0" on null, which is the control ID the constructor starts with.
        if (s == null)
          s = "0";
        AppendField(new HL7Field(this, 9, s));
      }
    }

    /// <summary>
    /// 処理ID（P固定）
    /// </summary>
    public string ProcessingID
    {
      get
      {
        HL7Field f = this[10];
        if (f == null)
          return null;
        return f.Value;
      }
      set
      {
        string s = HL7Field.CutString(value, 3);
        // Falls back to "P" on null, which is also the value the constructor writes.
        if (s == null)
          s = "P";
        AppendField(new HL7Field(this, 10, s));
      }
    }

    /// <summary>
    /// バージョンID（2.5固定）
    /// </summary>
    public string VersionID
    {
      get
      {
        HL7Field f = this[11];
        if (f == null)
          return null;
        return f.Value;
      }
      set
      {
        string s = HL7Field.CutString(value, 60);
        // Falls back to "2.5" on null, again matching the constructor.
        if (s == null)
          s = "2.5";
        AppendField(new HL7Field(this, 11, s));
      }
    }

    /// <summary>
    /// シーケンス番号（使用しない）
    /// </summary>
    public string SequenceNumber
    {
      get
      {
        HL7Field f = this[12];
        if (f == null)
          return null;
        return f.Value;
      }
      set
      {
        string s = HL7Field.CutString(value, 15);
        AppendField(new HL7Field(this, 12, s));
      }
    }

    /// <summary>
    /// 次ポインタ（使用しない）
    /// </summary>
    public string ContinuationPointer
    {
      get
      {
        HL7Field f = this[13];
        if (f == null)
          return null;
        return f.Value;
      }
      set
      {
        string s = HL7Field.CutString(value, 180);
        AppendField(new HL7Field(this, 13, s));
      }
    }

    /// <summary>
    /// 受入確認種別
    /// </summary>
    public string AcceptAcknowledgmentType
    {
      get
      {
        HL7Field f = this[14];
        if (f == null)
          return null;
        return f.Value;
      }
      set
      {
        // Both acknowledgment type fields, 14 and 15, take a length argument of 2.
        string s = HL7Field.CutString(value, 2);
        AppendField(new HL7Field(this, 14, s));
      }
    }

    /// <summary>
    /// 確認応答確認種別
    /// </summary>
    public string ApplicationAcknowledgmentType
    {
      get
      {
        HL7Field f = this[15];
        if (f == null)
          return null;
        return f.Value;
      }
      set
      {
        string s = HL7Field.CutString(value, 2);
        AppendField(new HL7Field(this, 15, s));
      }
    }

    /// <summary>
    /// 国コード
    /// </summary>
    public string CountryCode
    {
      get
      {
        HL7Field f = this[16];
        if (f == null)
          return null;
        return f.Value;
      }
      set
      {
        string s = HL7Field.CutString(value, 3);
        AppendField(new HL7Field(this, 16, s));
      }
    }

    /// <summary>
    /// 文字セット
    /// </summary>
    public string CharacterSet
    {
      get
      {
        HL7Field f = this[17];
        if (f == null)
          return null;
        return f.Value;
      }
      set
      {
        string s = HL7Field.CutString(value, 16);
        AppendField(new HL7Field(this, 17, s));
      }
    }

    /// <summary>
    /// メッセージの主な言語
    /// </summary>
    public string PrincipalLanguageOfMessage
    {
      get
      {
        HL7Field f = this[18];
        if (f == null)
          return null;
        return f.Value;
      }
      set
      {
        string s = HL7Field.CutString(value, 250);
        AppendField(new HL7Field(this, 18, s));
      }
    }

    /// <summary>
    /// 他文字セットの扱い
    /// </summary>
    public string AlternateCharacterSetHandlingScheme
    {
      get
      {
        HL7Field f = this[19];
        if (f == null)
          return null;
        return f.Value;
      }
      set
      {
        string s = HL7Field.CutString(value, 20);
        AppendField(new HL7Field(this, 19, s));
      }
    }

    /// <summary>
    /// メッセージ プロファイル識別子
    /// </summary>
    public string MessageProfileIdentifier
    {
      get
      {
        HL7Field f = this[20];
        if (f == null)
          return null;
        return f.Value;
      }
      set
      {
        string s = HL7Field.CutString(value, 427);
        AppendField(new HL7Field(this, 20, s));
      }
    }

    #region Constructor
    public MSHSegment(HL7Message message)
      : base(message)
    {
      AppendField(new HL7Field(this, 0, "MSH"));
      // These built-in encoding characters are used when no message is given. The C# escape \\
      // yields one backslash, so the value is four characters long.
      string value = "^~\\&";

      // When a message is present, its EncodingCharacters replace the default.
      if (message != null)
        value = message.EncodingCharacters;

      AppendField(new HL7Field(this, 1, value));

      // The defaults are written through the setters, so each one goes through the same CutString
      // call and null fallback. MessageDateTime records the creation time in local time.
      MessageDateTime = DateTime.Now;
      MessageType = "?";
      MessageControlID = "0";
      ProcessingID = "P";
      VersionID = "2.5";
    }
    /// <summary>
    /// 共用セグメント作成用
    /// </summary>
    public MSHSegment(HL7Segment segment)
      : base(segment.Message)
    {
      // Reuses the passed segment's _FieldDictionary and writes no defaults, so the date, type and
      // control ID are whatever that segment already holds.
      _FieldDictionary = segment._FieldDictionary;
    }
    #endregion
  }
}
