/*
 * Represents one numbered HL7 field holding a raw string value, with typed read accessors, and
 * serializes it to XML and loads it back. Separators are taken from the owning segment's message,
 * with the standard HL7 characters as defaults when there is none. The splitting into components,
 * repetitions and subcomponents is delegated to static helpers on HL7Message. Fields are ordered
 * by number, and null fields sort last.
 */
using System;

namespace BRARETIA.IO.HL7
{
	// Using
	using System.Collections.Generic;
	using System.Xml;
  using ACL.Data;
  using ACL.Sys;

  public
  class HL7Field : IComparable
	{
    public HL7Message Message
    {
      get { return this.Segment?.Message; }
    }

    internal Char BinaryFieldSeparator
    {
      // With no segment or message, the standard '|' is used; the separators below fall back the
      // same way.
      get { return this.Message?.BinaryFieldSeparator ?? '|'; }
    }

    internal Char BinaryComponentSeparator
    {
      get { return this.Message?.BinaryComponentSeparator ?? '^'; }
    }

    /// <summary>
    /// ~
    /// </summary>
    public Char BinaryRepetionSeparator
    {
      get { return this.Message?.BinaryRepetionSeparator ?? '~'; }
    }

    /// <summary>
    /// \
    /// </summary>
    internal Char BinaryEscapeChar
    {
      get { return this.Message?.BinaryEscapeChar ?? '\\'; }
    }

    /// <summary>
    /// &
    /// </summary>
    internal Char BinarySubComponentSeparator
    {
      get { return this.Message?.BinarySubComponentSeparator ?? '&'; }
    }

    public HL7Segment Segment { get; internal set; }

    /// <summary>
    /// Int32.MinValue, set by the one-argument constructor, marks a field without a number, and the
    /// XML writer leaves the number attribute out for it.
    /// </summary>
    public int No { get; set; }

    public string Value { get; set; }

    public Boolean BoolValue
    {
      get { return Content.LoadBool(this.Value); }
    }

    public DateTime DateTimeValue
    {
      get
      {
        DateTime result = DateTime.MinValue;
        // The full timestamp format is tried first; a failed parse leaves MinValue, which selects
        // the date-only format.
        DateTime.TryParseExact(this.Value, "yyyyMMddHHmmss", null, System.Globalization.DateTimeStyles.None, out result);
        if (result == DateTime.MinValue)
        {
          // For example, "20080512" fails the 14-digit format and then parses as 2008-05-12
          // 00:00:00; if both parses fail, the result is DateTime.MinValue.
          DateTime.TryParseExact(this.Value, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out result);
        }
        return result;
      }
    }

    public Decimal DecimalValue
    {
      get { return Content.LoadDecimal(this.Value); }
    }

    public Single FloatValue
    {
      get { return Content.LoadFloat(this.Value); }
    }

    public Int16 ShortValue
    {
      get { return Content.LoadShort(this.Value); }
    }

    public UInt16 UShortValue
    {
      get { return Content.LoadUShort(this.Value); }
    }

    public Int32 IntValue
    {
      get { return Content.LoadInt32(this.Value); }
    }

    public UInt32 UIntValue
    {
      get { return Content.LoadUInt(this.Value); }
    }

    public Int64 LongValue
    {
      get { return Content.LoadLong(this.Value); }
    }

    public List<String> Components
    {
      // The value is split again on every access, and passing this selects the field overload, so
      // the separators come from the field's message.
      get { return GetComponents(this, this.Value); }
    }

    public List<String> Repetions
    {
      get { return GetRepetions(this, this.Value); }
    }

    public List<String> SubComponents
    {
      get { return GetSubComponents(this, this.Value); }
    }

		public HL7Field(HL7Segment segment)
			: this(segment, Int32.MinValue, null)
		{
		}

		public HL7Field(HL7Segment segment, Int32 no, String value)
		{
			this.Segment = segment;
			this.No = no;
			this.Value = value;
		}

		/// <summary>
		/// These overloads only forward to the HL7Message helpers of the same name; they differ
		/// only in the context the separators are taken from.
		/// </summary>
		public static List<String> GetComponents(HL7Message message, String value)
		{
      return HL7Message.GetComponents(message, value);
    }

		public static List<String> GetComponents(HL7Segment segment, String value)
		{
      return HL7Message.GetComponents(segment, value);
    }

		public static List<String> GetComponents(HL7Field field, String value)
		{
      return HL7Message.GetComponents(field, value);
    }

		public static List<String> GetSubComponents(HL7Message message, String value)
		{
      return HL7Message.GetSubComponents(message, value);
		}
    
		public static List<String> GetSubComponents(HL7Segment segment, String value)
		{
      return HL7Message.GetSubComponents(segment, value);
    }

		public static List<String> GetSubComponents(HL7Field field, String value)
		{
      return HL7Message.GetSubComponents(field, value);
    }

		public static List<String> GetRepetions(HL7Message message, String value)
		{
      return HL7Message.GetRepetions(message, value);
    }

		public static List<String> GetRepetions(HL7Segment segment, String value)
		{
      return HL7Message.GetRepetions(segment, value);
    }

    public static List<String> GetRepetions(HL7Field field, String value)
    {
      return HL7Message.GetRepetions(field, value);
    }

    public static String SetRepetions(HL7Message message, List<String> repetions)
    {
      return HL7Message.SetRepetions(message, repetions);
    }

    public static String SetRepetions(HL7Segment segment, List<String> repetions)
    {
      return HL7Message.SetRepetions(segment, repetions);
    }

    public static String SetRepetions(HL7Field field, List<String> repetions)
    {
      return HL7Message.SetRepetions(field, repetions);
    }

    /// <summary>
    /// Null or empty input is returned unchanged; for example, CutString("ABCDEF", 4) gives "ABCD",
    /// and shorter strings are returned as they are.
    /// </summary>
    public static String CutString(String input, Int32 maxlength)
    {
      if (String.IsNullOrEmpty(input))
      {
        return input;
      }

      String result = input;
      if (result.Length > maxlength)
      {
        result = input.Substring(0, maxlength);
      }

      return result;
    }

    public HL7Field Clone()
    {
      // The clone gets the same Segment reference, number and value, but it is a new field object.
      return new HL7Field(this.Segment, this.No, this.Value);
    }

    public XmlNode GenXml(XmlPosDocument xmlDoc, Boolean verbose)
    {
      // Empty fields produce no element, so callers must handle a null result.
      if (String.IsNullOrEmpty(this.Value))
      {
        return null;
      }

      String fieldname = "f";
      if (verbose)
      {
        fieldname = "field";
      }
      XmlPosElement xmlField = (XmlPosElement) xmlDoc.CreateElement(fieldname);

      // Attributes are set before the text child, so the number attribute is in place before any
      // content is appended.
      this.GenXmlAttributes(xmlField, verbose);
      this.GenXmlElements(xmlField, verbose);

      return xmlField;
    }
    
    private void GenXmlAttributes(XmlPosElement xmlField, Boolean verbose)
    {
      if (xmlField == null)
      { return; }

      if (verbose)
      {
        // The verbose form writes "fieldno" and the short form writes "n"; only non-negative
        // numbers are written.
        if (this.No >= 0)
        {
          xmlField.SetAttribute("fieldno", this.No.ToString());
        }
      }
      else
      {
        if (this.No >= 0)
        {
          xmlField.SetAttribute("n", this.No.ToString());
        }
      }
    }
    
    private void GenXmlElements(XmlPosElement xmlField, Boolean verbose)
    {
      if (xmlField == null)
      { return; }

      XmlPosDocument xmlDoc = (XmlPosDocument) xmlField.OwnerDocument;
      if (xmlDoc == null)
      { return; }

      if (!String.IsNullOrEmpty(this.Value))
      {
        XmlText textNode = xmlDoc.CreateTextNode(this.Value);
        if (textNode != null)
        {
          xmlField.AppendChild(textNode);
        }
      }
    }

    public void LoadXml(XmlNode node, IValidation validation)
    {
      if (node == null)
      { return; }

      foreach (XmlAttribute attribute in node.Attributes)
      {
        if (!LoadXmlAttributes(attribute.Name, attribute.Value, validation))
        {
          string warning = ".loadxml() unknown attribute '" + attribute.Name + "'";
          BRARETIA.IO.Log.Log.Warning(warning);
          // Unknown attributes are always logged as a warning, but they become a validation
          // failure only when the Content flag is set and a validation object was passed in.
          if (Content.UnknownAttributeIsLoadError && (validation != null))
          {
            validation.Fail(this, GetType().FullName + warning, "");
          }
        }
      }
      
      foreach (XmlNode element in node.ChildNodes)
      {
        if (!LoadXmlElements(element.Name, element, validation))
        {
          string warning = ".loadxml() unknown element '" + element.Name + "'";
          BRARETIA.IO.Log.Log.Warning(warning);
          if (Content.UnknownElementIsLoadError && (validation != null))
          {
            validation.Fail(this, GetType().FullName + warning, "");
          }
        }
      }
    }

		private Boolean LoadXmlAttributes(String name, String val, IValidation validation)
    {
      try
      {
        switch (name?.ToLower())
        {
          // Four attribute names set the field number; a value that cannot be parsed gives 0.
          case "n": No = Content.LoadInt32(val, 0); return true;
          case "fn": No = Content.LoadInt32(val, 0); return true;
          case "fno": No = Content.LoadInt32(val, 0); return true;
          case "fieldno": No = Content.LoadInt32(val, 0); return true;
          // Descriptive attributes are accepted so that they are not reported as unknown, but
          // their values are ignored.
          case "descr": return true;
          case "length": return true;
          case "type": return true;
          case "optional": return true;
          case "tableid": return true;
          case "rep": return true;
        }
      }
      catch (Exception ex)
      {
        // After an exception, the method falls through to return false, so the caller also reports
        // the attribute as unknown.
        BRARETIA.IO.Log.Log.Critical("LoadXmlAttributes", ex);
      }
      return false;
    }
    
    private Boolean LoadXmlElements(string name, XmlNode element, IValidation validation)
    {
      if (element == null)
      { return false; }

      switch (name?.ToLower())
      {
        case "entry": return true;
        // Only leading carriage returns, line feeds and tabs are removed from the text; spaces and
        // any trailing whitespace are kept.
        case "#text": Value = element.InnerText?.TrimStart(new char[] { '\r', '\n', '\t' }); return true;
        case "#comment": return true;
        default: return false;
      }
    }

    public override String ToString()
    {
      return "Field [" + No.ToString() + "]";
    }

    public Int32 CompareTo(Object obj)
    {
      // An object that is not an HL7Field becomes null here, and Compare then returns -1, so this
      // field sorts before it.
      return this.CompareTo(obj as HL7Field);
    }

    public Int32 CompareTo(HL7Field field)
    {
      return Compare(this, field);
    }

    public static Int32 Compare(HL7Field fieldA, HL7Field fieldB)
    {
      if ((fieldA == null) && (fieldB == null))
      {
        return 0;
      }

      // A null field sorts after any non-null field; two nulls compare as equal.
      if (fieldA == null)
      {
        return 1;
      }

      if (fieldB == null)
      {
        return -1;
      }

      // Fields are ordered by number; for example, No 1 comes before No 3, and fields without a
      // number (Int32.MinValue) come first.
      return fieldA.No.CompareTo(fieldB.No);
    }
  }
}
