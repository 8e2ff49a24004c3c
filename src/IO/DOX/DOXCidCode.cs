/*
 * One entry in a DOXCid list, made of a Value, a Schema, an optional Comment and a Meaning kept as
 * element text. GenXml writes value, schema and comment as attributes and meaning as inner text.
 * LoadXml reads that shape back through case-insensitive alias switches and also accepts each
 * field as an attribute or a child element.
 */
using System;
using System.Text;
using System.Xml;
using ACL.Data;
using ACL.Sys;

namespace BRARETIA.IO.DOX
{
  public class DOXCidCode
  {
    public DOXCid Cid { get; set; }

    public string Value { get; set; }

    public string Schema { get; set; }

    public string Meaning { get; set; }

    public string Comment { get; set; }

    /// <summary>
    /// Internal; DOXCid creates codes while loading and sets Cid again in AppendCode.
    /// </summary>
    internal DOXCidCode(DOXCid cid)
    {
      Cid = cid;
    }

    /// <summary>
    /// Null or empty fields are left out. For example, Value "F-10450", Schema "SNM3" and Meaning
    /// "recumbent" give &lt;code value="F-10450" schema="SNM3"&gt;recumbent&lt;/code&gt;.
    /// </summary>
    public XmlNode GenXml(XmlPosDocument xmlDoc)
    {
      XmlPosElement xmlCode = (XmlPosElement)xmlDoc.CreateElement("code");
      if (!string.IsNullOrEmpty(Value))
      {
        xmlCode.SetAttribute("value", Value);
      }
      if (!string.IsNullOrEmpty(Schema))
      {
        xmlCode.SetAttribute("schema", Schema);
      }
      if (!string.IsNullOrEmpty(Comment))
      {
        xmlCode.SetAttribute("comment", Comment);
      }
      if (!string.IsNullOrEmpty(Meaning))
      {
        xmlCode.InnerText = Meaning;
      }
      return xmlCode;
    }

    /// <summary>
    /// Uses the same dispatch as DOXCid.LoadXml: attributes first, then child nodes, with unknown
    /// names logged and reported according to the Content flags.
    /// </summary>
    public void LoadXml(XmlNode node, IValidation validation)
    {
      if (node == null)
        return;
      foreach (XmlAttribute attr in node.Attributes)
      {
        bool found = LoadXmlAttributes(attr.Name, attr.Value, validation);
        if (!found)
        {
          var msg = ".loadxml() unknown attribute '" + attr.Name + "'";
          Log.Log.Warning(msg);
          if (Content.UnknownAttributeIsLoadError)
          {
            validation?.Fail(this, $"{GetType().FullName}{msg}", "");
          }
        }
      }
      foreach (XmlNode element in node.ChildNodes)
      {
        bool found = LoadXmlElements(element.Name, element, validation);
        if (!found)
        {
          var msg = ".loadxml() unknown element '" + element.Name + "'";
          Log.Log.Warning(msg);
          if (Content.UnknownElementIsLoadError)
          {
            validation?.Fail(this, $"{GetType().FullName}{msg}", "");
          }
        }
      }
    }

    private bool LoadXmlAttributes(string name, string val, IValidation validation)
    {
      try
      {
        switch (name?.ToLower())
        {
          case "value":
          case "v":
            Value = val;
            return true;

          case "schema":
          // "scheme" is accepted only as an attribute; the element switch does not list it.
          case "scheme":
          case "s":
            Schema = val;
            return true;

          case "comment":
          case "c":
            Comment = val;
            return true;

          case "meaning":
          case "m":
            Meaning = val;
            return true;
        }
      }
      catch (Exception ex)
      {
        Log.Log.Critical("LoadXmlAttributes", ex);
      }
      return false;
    }

    private bool LoadXmlElements(string name, XmlNode element, IValidation validation)
    {
      if (element == null)
        return false;
      switch (name?.ToLower())
      {
        case "value":
        case "v":
          Value = element.InnerText;
          return true;

        case "schema":
        case "s":
          Schema = element.InnerText;
          return true;


        case "comment":
        case "c":
          Comment = element.InnerText;
          return true;


        // Text and CDATA child nodes set Meaning, which is how the element content becomes the
        // meaning. If there are several such nodes, the last one wins.
        case "meaning":
        case "#text":
        case "m":
        case "#cdata-section":
          Meaning = element.InnerText;
          return true;

        case "#comment":
          return true;
      }
      return false;
    }

    /// <summary>
    /// Comment is left out of this string, and an empty Meaning gives a self-closing tag.
    /// </summary>
    public override string ToString()
    {
      var sb = new StringBuilder();
      sb.Append($"<code value=\"{Value}\" schema=\"{Schema}\"");
      if (string.IsNullOrEmpty(Meaning))
      {
        sb.Append("/>");
      }
      else
      {
        sb.Append(">");
        sb.Append(Meaning);
        sb.Append("</code>");
      }
      return sb.ToString();
    }
  }
}
