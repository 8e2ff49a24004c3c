/*
 * Maps an NK1 segment onto 39 typed properties over the HL7Segment field store, one for each field
 * index from 1 to 39, with "NK1" at index 0. String properties read this[n] and return null for an
 * absent field. Their setters pass the value through HL7Field.CutString with a per-field length
 * argument, from 1 up to 250, and store a new HL7Field through AppendField. SetID is numeric and
 * capped, and the three date properties convert between DateTime and text, treating
 * DateTime.MinValue as empty.
 */
using System;

namespace BRARETIA.IO.HL7
{
  /// <summary>
  /// NK1-Next Of Kin / Associated Parties セグメント
  /// </summary>
  public class NK1Segment : HL7Segment
  {
    /// <summary>
    /// セットID（毎回ナンバリングINCREMENT(Ｎ１件目1,Ｎ２件目2))
    /// </summary>
    public ushort SetID
    {
      get
      {
        HL7Field f = this[1];
        if (f == null)
          return 0;
        // An absent field reads as 0, and so does a stored "0", so 0 alone does not show whether
        // the field exists.
        return f.UShortValue;
      }
      set
      {
        ushort n = value;
        // Caps the number at 9999, the largest four-digit value, so a ushort of up to 65535 never
        // writes more than four digits. For example, 12000 is stored as "9999", while 3 is stored
        // as "3" with no padding.
        if (n > 9999)
          n = 9999;
        AppendField(new HL7Field(this, 1, n.ToString()));
      }
    }

    /// <summary>
    /// 氏名
    /// </summary>
    public string Name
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
        // The name and most free-text fields in this segment use 250 as the CutString length
        // argument.
        string s = HL7Field.CutString(value, 250);
        AppendField(new HL7Field(this, 2, s));
      }
    }

    /// <summary>
    /// 関係、がん保険情報以外は被保険者から見た関係が出る
    /// がん保険情報の場合、申込人が本人じゃなくて契約者だった場合の契約者と本人の関係。
    /// </summary>
    public string Relationship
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
    /// 郵便番号（7連結）|住所１|住所２|住所３|住所４|||||自配コード
    /// </summary>
    public string Address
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
        // The setter stores the whole value as one field and builds no components, so the layout
        // described above must already be present in the string.
        string s = HL7Field.CutString(value, 250);
        AppendField(new HL7Field(this, 4, s));
      }
    }

    /// <summary>
    /// 電話
    /// </summary>
    public string PhoneNumber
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
    /// FAX
    /// </summary>
    public string BusinessPhoneNumber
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
        // The phone number at index 5 and this field at index 6 are separate fields that share the
        // same length argument of 250.
        AppendField(new HL7Field(this, 6, s));
      }
    }

    /// <summary>
    /// 職業名称
    /// </summary>
    public string ContactRole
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

    /// <summary>
    /// 契約開始日
    /// </summary>
    public DateTime StartDate
    {
      get
      {
        HL7Field f = this[8];
        // An absent field reads as DateTime.MinValue, which the setter below also treats as empty.
        if (f == null)
          return DateTime.MinValue;
        return f.DateTimeValue;
      }
      set
      {
        DateTime n = value;
        // Contract dates keep only the calendar day: yyyyMMdd gives 8 digits and drops the time of
        // day. DateTime.MinValue stores a null field instead.
        if (n != DateTime.MinValue)
          AppendField(new HL7Field(this, 8, n.ToString("yyyyMMdd")));
        else
          AppendField(new HL7Field(this, 8, (string)null));
      }
    }

    /// <summary>
    /// 契約終了日
    /// </summary>
    public DateTime EndDate
    {
      get
      {
        HL7Field f = this[9];
        if (f == null)
          return DateTime.MinValue;
        return f.DateTimeValue;
      }
      set
      {
        DateTime n = value;
        // Follows the same rule as StartDate, for index 9: an 8-digit day, or a null field for
        // DateTime.MinValue.
        if (n != DateTime.MinValue)
          AppendField(new HL7Field(this, 9, n.ToString("yyyyMMdd")));
        else
          AppendField(new HL7Field(this, 9, (string)null));
      }
    }

    /// <summary>
    /// 申込人の職業コード
    /// </summary>
    public string NextOfKinAssociatedPartiesJobTitle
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
        // Field 10 takes a length argument of 60, while the related fields 11 and 12 take 20.
        string s = HL7Field.CutString(value, 60);
        AppendField(new HL7Field(this, 10, s));
      }
    }

    /// <summary>
    /// 申込人の職業コードがその他の職業だった場合の職業分類
    /// </summary>
    public string NextOfKinAssociatedPartiesJobCodeClass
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
        string s = HL7Field.CutString(value, 20);
        AppendField(new HL7Field(this, 11, s));
      }
    }

    /// <summary>
    /// 職員番号
    /// </summary>
    public string NextOfKinAssociatedPartiesEmployeeNumber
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
        string s = HL7Field.CutString(value, 20);
        AppendField(new HL7Field(this, 12, s));
      }
    }

    /// <summary>
    /// 所属
    /// </summary>
    public string OrganizationNameNK1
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
        string s = HL7Field.CutString(value, 250);
        AppendField(new HL7Field(this, 13, s));
      }
    }

    /// <summary>
    /// 配偶者（漁協union変更あり）以前のファイルメーカRELATION
    /// </summary>
    public string MaritalStatus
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
        string s = HL7Field.CutString(value, 250);
        AppendField(new HL7Field(this, 14, s));
      }
    }

    /// <summary>
    /// 性別
    /// </summary>
    public string AdministrativeSex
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
        // Uses 1 as the length argument, the smallest in this segment. Only ProtectionIndicator at
        // index 23 shares it.
        string s = HL7Field.CutString(value, 1);
        AppendField(new HL7Field(this, 15, s));
      }
    }

    /// <summary>
    /// 生年月日
    /// </summary>
    public DateTime DateTimeOfBirth
    {
      get
      {
        HL7Field f = this[16];
        if (f == null)
          return DateTime.MinValue;
        return f.DateTimeValue;
      }
      set
      {
        DateTime n = value;
        // Unlike the contract dates, the birth date-time keeps hours, minutes and seconds as
        // yyyyMMddHHmmss. DateTime.MinValue again writes a null field.
        if (n != DateTime.MinValue)
          AppendField(new HL7Field(this, 16, n.ToString("yyyyMMddHHmmss")));
        else
          AppendField(new HL7Field(this, 16, (string)null));
      }
    }

    /// <summary>
    /// 家族の扶養
    /// </summary>
    public string LivingDependency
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
        // Fields 17, 18, 21, 24, 34, 36 and 39 all use 2 as the length argument.
        string s = HL7Field.CutString(value, 2);
        AppendField(new HL7Field(this, 17, s));
      }
    }

    /// <summary>
    /// 自立度
    /// </summary>
    public string AmbulatoryStatus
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
        string s = HL7Field.CutString(value, 2);
        AppendField(new HL7Field(this, 18, s));
      }
    }

    /// <summary>
    /// 国籍
    /// </summary>
    public string Citizenship
    {
      get
      {
        HL7Field f = this[19];
        // Index 19 holds this value. Nationality at index 27 is a separate field with the same
        // length argument.
        if (f == null)
          return null;
        return f.Value;
      }
      set
      {
        string s = HL7Field.CutString(value, 250);
        AppendField(new HL7Field(this, 19, s));
      }
    }

    /// <summary>
    /// 主言語
    /// </summary>
    public string PrimaryLanguage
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
        string s = HL7Field.CutString(value, 250);
        AppendField(new HL7Field(this, 20, s));
      }
    }

    /// <summary>
    /// 生活環境
    /// </summary>
    public string LivingArrangement
    {
      get
      {
        HL7Field f = this[21];
        if (f == null)
          return null;
        return f.Value;
      }
      set
      {
        string s = HL7Field.CutString(value, 2);
        AppendField(new HL7Field(this, 21, s));
      }
    }

    /// <summary>
    /// 個人情報公開指示
    /// </summary>
    public string PublicityCode
    {
      get
      {
        HL7Field f = this[22];
        if (f == null)
          return null;
        return f.Value;
      }
      set
      {
        string s = HL7Field.CutString(value, 250);
        AppendField(new HL7Field(this, 22, s));
      }
    }

    /// <summary>
    /// 親などが住所を隠すため
    /// </summary>
    public string ProtectionIndicator
    {
      get
      {
        HL7Field f = this[23];
        if (f == null)
          return null;
        return f.Value;
      }
      set
      {
        string s = HL7Field.CutString(value, 1);
        AppendField(new HL7Field(this, 23, s));
      }
    }

    /// <summary>
    /// 学生であるか
    /// </summary>
    public string StudentIndicator
    {
      get
      {
        HL7Field f = this[24];
        if (f == null)
          return null;
        return f.Value;
      }
      set
      {
        string s = HL7Field.CutString(value, 2);
        AppendField(new HL7Field(this, 24, s));
      }
    }

    /// <summary>
    /// 信教
    /// </summary>
    public string Religion
    {
      get
      {
        HL7Field f = this[25];
        if (f == null)
          return null;
        return f.Value;
      }
      set
      {
        string s = HL7Field.CutString(value, 250);
        AppendField(new HL7Field(this, 25, s));
      }
    }

    /// <summary>
    /// 母親の旧姓
    /// </summary>
    public string MothersMaidenName
    {
      get
      {
        HL7Field f = this[26];
        if (f == null)
          return null;
        return f.Value;
      }
      set
      {
        string s = HL7Field.CutString(value, 250);
        AppendField(new HL7Field(this, 26, s));
      }
    }

    /// <summary>
    /// 国籍
    /// </summary>
    public string Nationality
    {
      get
      {
        HL7Field f = this[27];
        if (f == null)
          return null;
        return f.Value;
      }
      set
      {
        string s = HL7Field.CutString(value, 250);
        AppendField(new HL7Field(this, 27, s));
      }
    }

    /// <summary>
    /// 民族
    /// </summary>
    public string EthnicGroup
    {
      get
      {
        HL7Field f = this[28];
        if (f == null)
          return null;
        return f.Value;
      }
      set
      {
        string s = HL7Field.CutString(value, 250);
        AppendField(new HL7Field(this, 28, s));
      }
    }

    /// <summary>
    /// 緊急時必要連絡事由
    /// </summary>
    public string ContactReason
    {
      get
      {
        HL7Field f = this[29];
        if (f == null)
          return null;
        return f.Value;
      }
      set
      {
        string s = HL7Field.CutString(value, 250);
        AppendField(new HL7Field(this, 29, s));
      }
    }

    /// <summary>
    /// 緊急時必要連絡者姓名
    /// </summary>
    public string ContactPersonsName
    {
      get
      {
        HL7Field f = this[30];
        if (f == null)
          return null;
        return f.Value;
      }
      set
      {
        string s = HL7Field.CutString(value, 250);
        // Fields 29 to 32 are set independently of each other; nothing in the setters ties them
        // together beyond their indexes.
        AppendField(new HL7Field(this, 30, s));
      }
    }

    /// <summary>
    /// 緊急時必要連絡者TEL
    /// </summary>
    public string ContactPersonsTelephoneNumber
    {
      get
      {
        HL7Field f = this[31];
        if (f == null)
          return null;
        return f.Value;
      }
      set
      {
        string s = HL7Field.CutString(value, 250);
        AppendField(new HL7Field(this, 31, s));
      }
    }

    /// <summary>
    /// 緊急時必要連絡者住所
    /// </summary>
    public string ContactPersonsAddress
    {
      get
      {
        HL7Field f = this[32];
        if (f == null)
          return null;
        return f.Value;
      }
      set
      {
        string s = HL7Field.CutString(value, 250);
        AppendField(new HL7Field(this, 32, s));
      }
    }

    /// <summary>
    /// NOK識別子 被保険者 ^^^EP
    /// </summary>
    public string NextofKinAssociatedPartysIdentifiers
    {
      get
      {
        HL7Field f = this[33];
        if (f == null)
          return null;
        return f.Value;
      }
      set
      {
        // The setter builds no components, so any ^ separators must already be in the value passed
        // to it.
        string s = HL7Field.CutString(value, 250);
        AppendField(new HL7Field(this, 33, s));
      }
    }

    /// <summary>
    /// 外国人登録状態
    /// </summary>
    public string JobStatus
    {
      get
      {
        HL7Field f = this[34];
        if (f == null)
          return null;
        return f.Value;
      }
      set
      {
        string s = HL7Field.CutString(value, 2);
        AppendField(new HL7Field(this, 34, s));
      }
    }

    /// <summary>
    /// 人種
    /// </summary>
    public string Race
    {
      get
      {
        HL7Field f = this[35];
        if (f == null)
          return null;
        return f.Value;
      }
      set
      {
        string s = HL7Field.CutString(value, 250);
        AppendField(new HL7Field(this, 35, s));
      }
    }

    /// <summary>
    /// 身体障碍者福祉手帳
    /// </summary>
    public string Handicap
    {
      get
      {
        HL7Field f = this[36];
        if (f == null)
          return null;
        return f.Value;
      }
      set
      {
        string s = HL7Field.CutString(value, 2);
        AppendField(new HL7Field(this, 36, s));
      }
    }

    /// <summary>
    /// 同意書に記入した自分以外の人の保険証記号番号
    /// </summary>
    public string ContactPersonSocialSecurityNumber
    {
      get
      {
        HL7Field f = this[37];
        if (f == null)
          return null;
        return f.Value;
      }
      set
      {
        // Uses a length argument of 16, shorter than the 250 used by contact fields 30 to 32.
        string s = HL7Field.CutString(value, 16);
        AppendField(new HL7Field(this, 37, s));
      }
    }

    /// <summary>
    /// 出生地域コード
    /// </summary>
    public string NextOfKinBirthPlace
    {
      get
      {
        HL7Field f = this[38];
        if (f == null)
          return null;
        return f.Value;
      }
      set
      {
        string s = HL7Field.CutString(value, 250);
        AppendField(new HL7Field(this, 38, s));
      }
    }

    /// <summary>
    /// VIP指定
    /// </summary>
    public string VIPIndicator
    {
      get
      {
        HL7Field f = this[39];
        if (f == null)
          return null;
        return f.Value;
      }
      set
      {
        string s = HL7Field.CutString(value, 2);
        // Index 39 is the last field this class maps; higher indexes have no property here.
        AppendField(new HL7Field(this, 39, s));
      }
    }
    #region Constructor

    /// <summary>
    /// Writes only the name at index 0. Unlike MSH, no field gets a default, so every getter
    /// returns null, 0 or DateTime.MinValue until its field is set.
    /// </summary>
    public NK1Segment(HL7Message message)
      : base(message)
    {
      AppendField(new HL7Field(this, 0, "NK1"));
    }
    /// <summary>
    /// 共用セグメント作成用
    /// </summary>
    public NK1Segment(HL7Segment segment)
      : base(segment.Message)
    {
      // Reuses the passed segment's _FieldDictionary rather than writing "NK1", so the fields that
      // segment already holds can be read through these properties.
      _FieldDictionary = segment._FieldDictionary;
    }
    #endregion
  }
}
