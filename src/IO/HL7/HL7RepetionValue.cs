/*
 * Holds one repetition of a field value and splits its text into components on the component
 * separator; each component then splits into subcomponents. Reading Text joins the component texts
 * back together with the separator. The separator is looked up through the parent field value and
 * its field, so the parent link has to be set before the text.
 */
namespace BRARETIA.IO.HL7
{
  // Using
  using System;
  using System.Collections.Generic;

  public
  class HL7RepetionValue
  {
    internal HL7FieldValue FieldValue
    {
      get { return _FieldValue; }
    }
    private HL7FieldValue _FieldValue = null;

    internal HL7Field Field
    {
      get { return FieldValue?.Field ;}
    }

    /// <summary>
    /// ^
    /// </summary>
    private Char BinaryComponentSeparator
    {
      // A repetition built with a null parent always uses the default '^'.
      get { return Field?.BinaryComponentSeparator ?? '^'; }
    }

    public String Text
    {
      get
      {
        if (_ComponentList.IsNullOrEmpty())
        {
          return _InputText;
        }
        return ComponentListToText(_ComponentList);
      }
      set
      { 
        _InputText = value;
        _ComponentList = TextToComponentList(value);
      }
    }
    private List<HL7ComponentValue> _ComponentList = new List<HL7ComponentValue>();
    private String _InputText = null;

    public HL7RepetionValue(HL7FieldValue fieldvalue)
      :this(fieldvalue, null)
    {
    }

    public HL7RepetionValue(HL7FieldValue fieldvalue, String text)
    {
      _FieldValue = fieldvalue;
      // The parent is assigned first because the Text setter calls TextToComponentList, which
      // needs the separator found through it.
      this.Text = text;
    }

    private List<HL7ComponentValue> TextToComponentList(String value)
    {
      List<HL7ComponentValue> result = new List<HL7ComponentValue>();

      if (String.IsNullOrEmpty(value))
      {
        if (value == String.Empty)
        {
          // An empty string gives a component with no parent, which splits on the default '&';
          // null gives a component linked to this repetition.
          result.Add(new HL7ComponentValue(null));
        }
        else
        {
          result.Add(new HL7ComponentValue(this, value));
        }
        return result;
      }

      // For example, "DFT^P03" gives two components, and "A^^B" gives three, with the middle one
      // having no parent.
      foreach (String v in value.Split(new Char[] { BinaryComponentSeparator }, StringSplitOptions.None))
      {
        if (v == String.Empty)
        {
          result.Add(new HL7ComponentValue(null));
        }
        else
        {
          result.Add(new HL7ComponentValue(this, v));
        }
      }
      return result;
    }

    private String ComponentListToText(List<HL7ComponentValue> componentlist)
    {
      String result = null;
      foreach (HL7ComponentValue value in componentlist)
      {
        result = result + value.Text + BinaryComponentSeparator;
      }

      // As for repetitions, trailing separators are removed one at a time, so "A^^" rebuilt from
      // pieces that have no text comes back as "A".
      while (result.EndsWith(BinaryComponentSeparator.ToString(), StringComparison.Ordinal))
      {
        result = result.Substring(0, result.Length - 1);
      }
      return result;
    }
  }
}
