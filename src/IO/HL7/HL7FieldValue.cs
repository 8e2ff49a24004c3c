/*
 * Holds a whole field value and splits its text into repetitions on the repetition separator; each
 * repetition splits again into components, and each component into subcomponents. Reading Text
 * rebuilds the string from the repetition list. As the root of that tree, this class keeps the
 * link to the HL7Field that the separators are looked up from.
 */
namespace BRARETIA.IO.HL7
{
  // Using
  using System;
  using System.Collections.Generic;

  public
  class HL7FieldValue
  {
    internal HL7Field Field
    {
      get { return _Field ; }
    }
    private HL7Field _Field = null;

    /// <summary>
    /// ~
    /// </summary>
    private Char BinaryRepetionSeparator
    {
      // With no field, or a field without a message, the default '~' is used.
      get
      { 
        return Field?.BinaryRepetionSeparator ?? '~'; 
      }
    }

    public String Text
    {
      get
      {
        if (_RepetionList.IsNullOrEmpty())
        {
          return _InputText;
        }
        return RepetionListToText(_RepetionList);
      }
      set
      { 
        _InputText = value;
        _RepetionList = TextToRepetionList(value);
      }
    }
    private List<HL7RepetionValue> _RepetionList = new List<HL7RepetionValue>();
    private String _InputText = null;

    public HL7FieldValue(HL7Field field)
      :this(field, null)
    {
    }

    public HL7FieldValue(HL7Field field, String text)
    {
      _Field = field;
      // _Field is set before Text because the setter splits using the field's separator.
      this.Text = text;
    }

    private List<HL7RepetionValue> TextToRepetionList(String value)
    {
      List<HL7RepetionValue> result = new List<HL7RepetionValue>();

      if (String.IsNullOrEmpty(value))
      {
        // An empty string gives one repetition with no parent, which therefore uses the default
        // separators; null gives one repetition linked to this field value and holding null.
        if (value == String.Empty)
        {
          result.Add(new HL7RepetionValue(null));
        }
        else
        {
          result.Add(new HL7RepetionValue(this, value));
        }
        return result;
      }

      // Empty pieces become parentless entries, so "A~~B" keeps three positions, and each
      // non-empty piece is split further into components.
      foreach (String v in value.Split(new Char[] { BinaryRepetionSeparator }, StringSplitOptions.None))
      {
        if (v == String.Empty)
        {
          result.Add(new HL7RepetionValue(null));
        }
        else
        {
          result.Add(new HL7RepetionValue(this, v));
        }
      }
      return result;
    }

    private String RepetionListToText(List<HL7RepetionValue> repetionlist)
    {
      String result = null;
      foreach (HL7RepetionValue value in repetionlist)
      {
        result = result + value.Text + BinaryRepetionSeparator;
      }

      // Trailing separators are trimmed one at a time, so trailing repetitions that contribute no
      // text disappear from the rebuilt string.
      while (result.EndsWith(BinaryRepetionSeparator.ToString(), StringComparison.Ordinal))
      {
        result = result.Substring(0, result.Length - 1);
      }
      return result;
    }
  }
}
