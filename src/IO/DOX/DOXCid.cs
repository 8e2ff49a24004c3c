/*
 * Holds one cid (id, name, type, version, publish flag and its DOXCidCode entries) and moves it to
 * and from XML. Output goes through GenXml(XmlPosDocument). That method writes a full element when
 * the cid stands alone, but only id and version when its Parent belongs to a request. The string,
 * path and stream overloads wrap that element in a document with an XML declaration in
 * Content.XmlEncoding. Loading from a file, text or stream parses into an XmlPosDocument and
 * passes the root element to LoadXml(XmlNode), which sends each attribute and child node through
 * case-insensitive switches that accept long and short aliases. A test fixture loads a sample cid
 * and checks every field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using ACL.Data;
using ACL.Sys;
using NUnit.Framework;

namespace BRARETIA.IO.DOX
{
  public class DOXCid
  {
    /// <summary>
    /// Absolute path of the last file loaded through LoadXml(string, ...). It is set only after
    /// parsing succeeds and stays null after text or stream loads.
    /// </summary>
    public string LoadFileName { get; private set; }

    /// <summary>
    /// When this is set and its Request is not null, GenXml switches to the reduced output.
    /// </summary>
    public DOXPrimitive Parent { get; set; }

    public string Id { get; set; }

    public string Name { get; set; }

    public DOXCidTypes Type { get; set; }

    /// <summary>
    /// DateTime.MinValue marks the version as unset, and GenXml then writes no version attribute.
    /// </summary>
    public DateTime Version { get; set; } = DateTime.MinValue;

    /// <summary>
    /// Defaults to true and is written only in full output.
    /// </summary>
    public bool Publish { get; set; } = true;

    /// <summary>
    /// Never null: it is initialised here and only replaced by a fresh list when a code list
    /// element is loaded.
    /// </summary>
    public List<DOXCidCode> CodeList { get; private set; } = new List<DOXCidCode>();

    public bool HasCodes => CodeList?.Any() ?? false;

    public DOXCidCode FirstCode => CodeList?.FirstOrDefault();

    public DOXCidCode LastCode => CodeList?.LastOrDefault();

    /// <summary>
    /// Internal, so instances are created only inside this assembly, for example by the test below.
    /// </summary>
    internal DOXCid()
    {
    }

    /// <summary>
    /// Case-insensitive lookup returning the first code whose Value matches; for example, "f-10440"
    /// finds the code "F-10440". Null or empty input returns null without searching, and so does a
    /// miss.
    /// </summary>
    public DOXCidCode GetCodeByValue(string value)
    {
      if (string.IsNullOrEmpty(value))
      {
        return null;
      }
      return CodeList.FirstOrDefault(code => string.Equals(code.Value, value, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// Works like GetCodeByValue but compares Meaning, so "ERECT" finds "erect".
    /// </summary>
    public DOXCidCode GetCodeByMeaning(string meaning)
    {
      if (string.IsNullOrEmpty(meaning))
      {
        return null;
      }
      return CodeList.FirstOrDefault(code => string.Equals(code.Meaning, meaning, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// A null code is ignored. Otherwise the code is re-parented to this cid before appending.
    /// Duplicates are not checked, so one value can appear twice.
    /// </summary>
    public void AppendCode(DOXCidCode code)
    {
      if (code == null)
        return;
      code.Cid = this;
      CodeList.Add(code);
    }

    /// <summary>
    /// Returns the whole document, declaration included, as one string without indentation.
    /// </summary>
    public string GenXml()
    {
      XmlPosDocument xmlDoc = new XmlPosDocument();
      XmlDeclaration decl = xmlDoc.CreateXmlDeclaration("1.0", Content.XmlEncoding.WebName, null);
      xmlDoc.AppendChild(decl);
      var root = GenXml(xmlDoc);
      xmlDoc.AppendChild(root);
      return xmlDoc.OuterXml;
    }

    /// <summary>
    /// A null or empty path does nothing. An existing file is deleted first because
    /// FileMode.OpenOrCreate does not truncate, so a shorter new document would otherwise leave the
    /// old file's tail behind.
    /// </summary>
    public void GenXml(string xmlpath)
    {
      if (string.IsNullOrEmpty(xmlpath))
      {
        return;
      }
      if (File.Exists(xmlpath))
      {
        File.Delete(xmlpath);
      }
      using (Stream stream = File.Open(xmlpath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
      {
        GenXml(stream);
      }
    }

    /// <summary>
    /// Writes XML indented by two spaces. Disposing the StreamWriter also closes the passed stream,
    /// so the caller cannot keep using it afterwards.
    /// </summary>
    public void GenXml(Stream xmlstream)
    {
      if (xmlstream == null)
      {
        return;
      }
      using (StreamWriter sw = new StreamWriter(xmlstream, Content.XmlEncoding))
      using (XmlTextWriter xw = new XmlTextWriter(sw))
      {
        xw.Formatting = System.Xml.Formatting.Indented;
        xw.Indentation = 2;
        XmlPosDocument xmlDoc = new XmlPosDocument();
        XmlDeclaration decl = xmlDoc.CreateXmlDeclaration("1.0", Content.XmlEncoding.WebName, null);
        xmlDoc.AppendChild(decl);
        var root = GenXml(xmlDoc);
        xmlDoc.AppendChild(root);
        xmlDoc.Save(xw);
      }
    }
  
    /// <summary>
    /// Example: a cid with Id "CID19" whose Parent has a Request yields a cid element with only id
    /// and version, with no name, type, publish or codes. Without such a parent, all of these are
    /// written.
    /// </summary>
    public XmlNode GenXml(XmlPosDocument xmlDoc)
    {
      XmlPosElement xmlCid = (XmlPosElement)xmlDoc.CreateElement("cid");
      bool fulloutput = true;
      if ((Parent != null) && (Parent.Request != null))
      {
        fulloutput = false;
      }
      GenXmlAttributes(xmlCid, fulloutput);
      GenXmlElements(xmlCid, fulloutput);
      return xmlCid;
    }

    protected virtual void GenXmlAttributes(XmlPosElement xmlCid, bool fulloutput)
    {
      if (xmlCid == null)
        return;
      if (!string.IsNullOrEmpty(Id))
      {
        xmlCid.SetAttribute("id", Id);
      }
      if (fulloutput && !string.IsNullOrEmpty(Name))
      {
        xmlCid.SetAttribute("name", Name);
      }
      if (fulloutput && Type != null)
      {
        xmlCid.SetAttribute("type", Type.Code);  
      }
      // Written as day.month.year; for example, 4 September 2002 becomes "04.09.2002", the form
      // the test reads back.
      if (Version != DateTime.MinValue)
      {
        xmlCid.SetAttribute("version", Version.ToString("dd.MM.yyyy"));
      }
      if (fulloutput)
      {
        // bool.ToString yields "True" or "False", so it is lowered to "true" or "false".
        xmlCid.SetAttribute("publish", Publish.ToString().ToLower());
      }
    }

    protected virtual void GenXmlElements(XmlPosElement xmlCid, bool fulloutput)
    {
      if (xmlCid == null)
        return;
      // The codes are created through the owning document so they can be appended to this element.
      XmlPosDocument xmlDoc = (XmlPosDocument)xmlCid.OwnerDocument;
      if (xmlDoc == null)
        return;

      if (fulloutput)
      {
        foreach (DOXCidCode code in CodeList)
        {
          var xmlCode = code.GenXml(xmlDoc);
          xmlCid.AppendChild(xmlCode);
        }
      }
    }

    /// <summary>
    /// A relative path is made absolute before loading. With a null validation, an empty name or a
    /// missing file simply returns without any record.
    /// </summary>
    public void LoadXml(string loadfilename, IValidation validation)
    {
      if (string.IsNullOrEmpty(loadfilename))
      {
        validation?.Fail(this, "can not read from empty filename", "");
        return;
      }
      if (!File.Exists(loadfilename))
      {
        validation?.Fail(this, "can not read from not existing file", "");
        return;
      }
      loadfilename = new FileInfo(loadfilename).FullName;
      XmlPosDocument xmlDoc = new XmlPosDocument();
      try
      {
        xmlDoc.LoadFromFile(loadfilename);
        LoadFileName = loadfilename;
      }
      catch (Exception ex)
      {
        validation?.Fail(this, $"{"exception content.loadxml( file ): "}{ex}", "");
        Log.Log.Critical("exception content.loadxml( file ): ", ex);
      }
      LoadXml(xmlDoc, validation);
    }

    public void LoadXmlText(string xmltext, IValidation validation)
    {
      if (string.IsNullOrEmpty(xmltext))
      {
        validation?.Fail(this, "can not read from empty string", "");
        return;
      }
      XmlPosDocument xmlDoc = new XmlPosDocument();
      try
      {
        xmlDoc.LoadXml(xmltext);
      }
      catch (Exception ex)
      {
        validation?.Fail(this, $"{"exception content.loadxml( text ): "}{ex}", "");
        Log.Log.Critical("exception content.loadxml( text ): ", ex);
      }
      LoadXml(xmlDoc, validation);
    }

    public void LoadXmlStream(Stream xmlstream, IValidation validation)
    {
      if (xmlstream == null)
      {
        validation?.Fail(this, "can not read from non existing stream", "");
        return;
      }
      XmlPosDocument xmlDoc = new XmlPosDocument();
      try
      {
        // Text is decoded with Content.XmlEncoding, ignoring any byte order mark because detection
        // is off. Disposing the reader also closes the caller's stream.
        using (StreamReader rd = new StreamReader(xmlstream, Content.XmlEncoding, false))
        using (XmlTextReader xt = new XmlTextReader(rd))
        {
          // A null XmlResolver keeps the reader from fetching external DTDs or entities.
          xt.XmlResolver = null;
          xmlDoc.Load(xt);
        }
      }
      catch (Exception ex)
      {
        validation?.Fail(this, $"{"exception content.loadxml( stream ): "}{ex}", "");
        Log.Log.Critical("exception content.loadxml( stream ): ", ex);
        // A parse failure ends the load here and leaves the cid unchanged.
        return;
      }
      LoadXml(xmlDoc, validation);
    }

    private void LoadXml(XmlPosDocument xmlDoc, IValidation validation)
    {
      // Covers both a null document and one without a root element.
      if (xmlDoc?.DocumentElement == null)
      {
        validation?.Fail(this, "no root node in xml", "");
        return;
      }
      LoadXml(xmlDoc.DocumentElement, validation);
    }

    /// <summary>
    /// Attributes are handled before child nodes, and both accept the same field aliases, so
    /// &lt;cid id="X"&gt; and &lt;cid&gt;&lt;id&gt;X&lt;/id&gt;&lt;/cid&gt; load alike. A null node
    /// does nothing.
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
          // Unknown attributes are always logged as warnings, but they fail validation only when
          // Content.UnknownAttributeIsLoadError is set.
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

    /// <summary>
    /// Returns true only for a recognised name. An exception from a conversion is logged and yields
    /// false, which the caller then reports as an unknown attribute.
    /// </summary>
    private bool LoadXmlAttributes(string name, string val, IValidation validation)
    {
      try
      {
        switch (name?.ToLower())
        {
          case "id":
          case "i":
            Id = val;
            return true;

          case "name":
          case "n":
            Name = val;
            return true;

          case "type":
          case "match":  // bad style
          case "m":
          case "t":
            // If DOXCidTypes.Get returns null, Type becomes null and false is returned, so the
            // value is reported like an unknown attribute. The test shows that "E" maps to
            // Extensible.
            Type = DOXCidTypes.Get(val);
            return Type != null;

          case "version":
          case "v":
            Version = Content.LoadDateTime(val);
            return true;

          case "publish":
          case "p":
            Publish = Content.LoadBool(val);
            return true;
        }
      }
      catch (Exception ex)
      {
        Log.Log.Critical("LoadXmlAttributes", ex);
      }
      return false;
    }

    /// <summary>
    /// Mirrors the attribute switch for child nodes, without a try/catch, and adds the code
    /// containers and XML comments.
    /// </summary>
    private bool LoadXmlElements(string name, XmlNode element, IValidation validation)
    {
      if (element == null)
        return false;
      switch (name?.ToLower())
      {
        case "id":
        case "i":
          Id = element.InnerText;
          return true;

        case "name":
        case "n":
          Name = element.InnerText;
          return true;

        case "type":
        case "match":  // bad style
        case "m":
        case "t":
          Type = DOXCidTypes.Get(element.InnerText);
          return Type != null;

        case "version":
        case "v":
          Version = Content.LoadDateTime(element.InnerText);
          return true;

        case "publish":
        case "p":
          Publish = Content.LoadBool(element.InnerText);
          return true;


        // Starts a new list, which drops codes loaded so far: a code child placed before this
        // element is lost, and a second list element replaces the first. Its children go back
        // through this same switch, so code entries are appended and other known names such as id
        // also set fields on the cid.
        case "codes":
        case "clist":
        case "cidcodelist":
        case "cidcodes":
        case "codelist":
          CodeList = new List<DOXCidCode>();
          foreach (XmlNode elem in element.ChildNodes)
          {
            bool found = LoadXmlElements(elem.Name, elem, validation);
            if (!found)
            {
              var msg = $"{".loadxml() unknown subelement"} '{elem.Name}' in '{element.Name}'";
              Log.Log.Warning(msg);
              if (Content.UnknownElementIsLoadError)
              {
                validation?.Fail(this, $"{GetType().FullName}{msg}", "");
              }
            }
          }
          return true;

        // A code directly under the cid is loaded with this cid as its parent and appended to the
        // current list.
        case "code":
        case "cidcode":
        case "c":
          var code = new DOXCidCode(this);
          code.LoadXml(element, validation);
          AppendCode(code);
          return true;

        // XML comments are accepted silently so they are never reported as unknown.
        case "#comment":
          return true;
      }
      return false;
    }

    /// <summary>
    /// Builds only an opening tag with the four header fields; Type goes through its own ToString,
    /// and the codes are left out.
    /// </summary>
    public override string ToString()
    {
      return $"<cid id=\"{Id}\" name=\"{Name}\" type=\"{Type}\" version=\"{Version.ToString("dd.MM.yyyy")}\">";
    }
  }

  /// <summary>
  /// Loads a cid with three codes from text and checks the header fields, the "E" type mapping, and
  /// that each code's text becomes its Meaning with Cid pointing back.
  /// </summary>
  [TestFixture]
  public class DOXCidTest
  {
    [Test]
    public void LoadCid()
    {
      var xmltext = "<?xml version=\"1.0\" encoding=\"iso-8859-1\"?>" +
                    "<cid id=\"CID19\" name=\"Patient Orientation\" type=\"E\" version=\"04.09.2002\" publish=\"true\">" +
                    "<code value=\"F-10440\" schema=\"SNM3\">erect</code>" +
                    "<code value=\"F-10450\" schema=\"SNM3\">recumbent</code>" +
                    "<code value=\"F-10460\" schema=\"SNM3\">semi-erect</code>" +
                    "</cid>";
      var cid = new DOXCid();
      var validation = new Validation();
      cid.LoadXmlText(xmltext, validation);
      Assert.IsTrue(validation.Ok);
      Assert.IsFalse(validation.Error);
      Assert.AreEqual(0, validation.FailList.Count);
      Assert.AreEqual("CID19", cid.Id);
      Assert.AreEqual("Patient Orientation", cid.Name);
      Assert.AreEqual(DOXCidTypes.Extensible, cid.Type);
      Assert.AreEqual(new DateTime(2002, 9, 4), cid.Version);
      Assert.AreEqual(true, cid.Publish);
      Assert.AreEqual(3, cid.CodeList.Count);

      var code = cid.CodeList[0];
      Assert.AreEqual(cid, code.Cid);
      Assert.AreEqual("F-10440", code.Value);
      Assert.AreEqual("SNM3", code.Schema);
      Assert.AreEqual("erect", code.Meaning);
      Assert.AreEqual(null, code.Comment);

      code = cid.CodeList[1];
      Assert.AreEqual(cid, code.Cid);
      Assert.AreEqual("F-10450", code.Value);
      Assert.AreEqual("SNM3", code.Schema);
      Assert.AreEqual("recumbent", code.Meaning);
      Assert.AreEqual(null, code.Comment);

      code = cid.CodeList[2];
      Assert.AreEqual(cid, code.Cid);
      Assert.AreEqual("F-10460", code.Value);
      Assert.AreEqual("SNM3", code.Schema);
      Assert.AreEqual("semi-erect", code.Meaning);
      Assert.AreEqual(null, code.Comment);
    }
  }
}
