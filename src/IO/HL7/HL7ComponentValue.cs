/*
 * Holds one component of an HL7 field value, splits its text into subcomponents on the
 * subcomponent separator, and rebuilds the text from those pieces when it is read. The separator
 * is found by walking the parent chain: repetition value, then field value, then field, then
 * message. Wherever a link is missing, the standard default is used. The parent therefore has to
 * be in place before any text is assigned, because assigning text triggers the split.
 */
namespace BRARETIA.IO.HL7
{
  // Using
  using System;
  using System.Collections.Generic;

  public
  class HL7ComponentValue
  {
    internal HL7RepetionValue RepetionValue
    {
      get { return _RepetionValue; }
    }
    private HL7RepetionValue _RepetionValue = null;

    internal HL7FieldValue FieldValue
    {
      get { return RepetionValue?.FieldValue; }
    }

    internal HL7Field Field
    {
      get { return FieldValue?.Field; }
    }

    /// <summary>
    /// &
    /// </summary>
    private Char BinarySubComponentSeparator
    {
      // Any null link in the chain gives '&', so a component built with a null repetition value
      // always splits on '&'.
      get { return Field?.BinarySubComponentSeparator ?? '&'; }
    }


    public String Text
    {
      get
      {
        // The raw input is returned only when the extension reports the list as null or empty; the
        // setter below always leaves at least one entry, so reads normally rebuild the text from
        // the pieces.
        if (_SubComponentList.IsNullOrEmpty())
        {
          return _InputText;
        }
        return SubComponentListToText(_SubComponentList);
      }
      set
      { 
        _InputText = value;
        // Each assignment splits again, so the stored pieces always follow the latest text.
        _SubComponentList = TextToSubComponentList(value);
      }
    }
    private List<HL7SubComponentValue> _SubComponentList = new List<HL7SubComponentValue>();
    private String _InputText = null;

    public HL7ComponentValue(HL7RepetionValue repetionValue)
      :this(repetionValue, null)
    {
    }

    public HL7ComponentValue(HL7RepetionValue repetionValue, String text)
    {
      // The parent is assigned before Text because the setter splits using the separator found
      // through it; with the two lines swapped, the text would split on the default '&'.
      _RepetionValue = repetionValue;
      this.Text = text;
    }

    private List<HL7SubComponentValue> TextToSubComponentList(String value)
    {
      List<HL7SubComponentValue> result = new List<HL7SubComponentValue>();

      if (String.IsNullOrEmpty(value))
      {
        // Null and empty input are told apart: an empty string gives one subcomponent with no
        // parent, while null gives one subcomponent linked to this component and holding null.
        if (value == String.Empty)
        {
          result.Add(new HL7SubComponentValue(null));
        }
        else
        {
          result.Add(new HL7SubComponentValue(this, value));
        }
        return result;
      }

      foreach (String v in value.Split(new Char[] { BinarySubComponentSeparator }, StringSplitOptions.None))
      {
        // Empty pieces are kept so that positions do not shift; "a&&b" gives three entries, and
        // the middle one has no parent.
        if (v == String.Empty)
        {
          result.Add(new HL7SubComponentValue(null));
        }
        else
        {
          result.Add(new HL7SubComponentValue(this, v));
        }
      }
      return result;
    }

    private String SubComponentListToText(List<HL7SubComponentValue> subComponentlist)
    {
      String result = null;
      foreach (HL7SubComponentValue value in subComponentlist)
      {
        result = result + value.Text + BinarySubComponentSeparator;
      }

      // Trailing separators are stripped one character at a time, so when the last pieces add no
      // text, the pieces "a", empty and empty build "a&&&", which becomes "a".
      while (result.EndsWith(BinarySubComponentSeparator.ToString(), StringComparison.Ordinal))
      {
        result = result.Substring(0, result.Length - 1);
      }
      return result;
    }
  }
}
