/*
 * Models the RIS generate-PDF exchange: a request or response carries a RISData block that holds
 * free-form name/value entries plus optional PDF and document file names. RISData is bound to one
 * parent, a request or a response, and takes that parent's Content for its encoding and its rules
 * on unknown XML. Loading walks the data element, sending pdf and doc to properties and every
 * other child into an ordered entry list. Callers read entries through GetValue, which marks them
 * used, and UnUsedText gathers whatever was never read. Generation mirrors loading. RISPatient
 * reads and writes a patient element in the same style.
 */
using ACL.Data;
using ACL.Sys;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using BRARETIA.IO.Log;

namespace BRARETIA.IO.RIS
{

  #region RIS PDU base

  /// <summary>
  /// Either Request or Response is set, never both, depending on the constructor used; the
  /// constructors take the RIS subclasses while the properties are typed as the base classes.
  /// </summary>
  public class RISData
  {
    public const string XMLELEMENTNAME = "data";

    /// <summary>
    /// Content and Parent follow the request when it is set and otherwise the response; with
    /// neither set, Content is null.
    /// </summary>
    public Content Content
    {
      get
      {
        if (Request == null)
        {
          return Response?.Content;
        }
        return Request.Content;
      }
    }
    public object Parent
    {
      get
      {
        if (Request == null)
        {
          return Response;
        }
        return Request;
      }
    }

    public Request Request { get; private set; }
    public Response Response { get; private set; }

    public string PDFFilename { get; set; }
    public string DOCFilename { get; set; }

    /// <summary>
    /// Entries keep insertion order and may share names; duplicates are kept, not merged.
    /// </summary>
    protected readonly List<RISDataEntry> EntryList = new List<RISDataEntry>();

    public RISData(RISRequest request)
    {
      Request = request;
    }
    public RISData(RISResponse response)
    {
      Response = response;
    }

    public string UnUsedText
    {
      get
      {
        // Joins the values of entries that GetValue never returned, one per line. Example: entries
        // a=1, b=2, c=3, after GetValue("b"), give "1", a line break, then "3".
        System.Text.StringBuilder builder = new System.Text.StringBuilder();
        foreach (RISDataEntry entry in EntryList)
        {
          if (!entry.Used)
          {
            if (builder.Length > 0)
            {
              builder.AppendLine();
            }
            builder.Append(entry.Value);
          }
        }
        return builder.ToString();
      }
    }

    /// <summary>
    /// Lookup ignores case and stops at the first entry with that name, marking only that one used;
    /// a later duplicate is never returned and so always stays in UnUsedText. Null comes back both
    /// for a missing name and for a present entry whose value is null.
    /// </summary>
    public string GetValue(string name)
    {
      if (string.IsNullOrEmpty(name) || (EntryList == null))
      {
        return null;
      }

      foreach (RISDataEntry entry in EntryList)
      {
        if (string.Equals(entry.Name, name, StringComparison.OrdinalIgnoreCase))
        {
          entry.Used = true;
          return entry.Value;
        }
      }

      return null;
    }

    public void AddEntry(string name, string innertext)
    {
      if (string.IsNullOrEmpty(name))
      {
        return;
      }

      // Position is 1-based and equals the list length after adding, so the third entry gets 3. An
      // empty name is dropped silently, while a null value is stored as is.
      RISDataEntry entry = new RISDataEntry((uint)(EntryList.Count + 1), name, innertext);
      EntryList.Add(entry);
    }

    public string GenXml()
    {
      XmlPosDocument xmlDoc = new XmlPosDocument();

      // The declaration names Content's encoding, but the result is an in-memory string, so the
      // encoding is only declared here, not applied to any bytes.
      XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", Content.XmlEncoding.WebName, null);
      xmlDoc.AppendChild(xmldecl);

      XmlNode xmlData = GenXml(xmlDoc, true);
      xmlDoc.AppendChild(xmlData);

      // OuterXml gives the unindented form; the stream overload is the one that indents.
      string xmltext = xmlDoc.OuterXml;
      return xmltext;
    }
    public void GenXml(string xmlpath)
    {
      if (string.IsNullOrEmpty(xmlpath))
      {
        return;
      }

      // The file is deleted first because FileMode.OpenOrCreate does not truncate; without this, a
      // shorter document would leave bytes of the old file at its end.
      if (File.Exists(xmlpath))
      {
        File.Delete(xmlpath);
      }

      using (Stream xmlstream = File.Open(xmlpath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
      {
        GenXml(xmlstream);
      }
    }
    public void GenXml(Stream xmlstream)
    {
      if (xmlstream == null)
      {
        return;
      }

      // Disposing the StreamWriter also closes xmlstream, so the caller's stream cannot be used
      // after this returns.
      using (StreamWriter writer = new StreamWriter(xmlstream, Content.XmlEncoding))
      {
        using (XmlTextWriter xmlwriter = new XmlTextWriter(writer))
        {
          // Two-space indentation; the XmlTextWriter writes through the StreamWriter, which turns
          // the text into bytes with Content's encoding.
          xmlwriter.Formatting = Formatting.Indented;
          xmlwriter.Indentation = 2;

          XmlPosDocument xmlDoc = new XmlPosDocument();

          XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", Content.XmlEncoding.WebName, null);
          xmlDoc.AppendChild(xmldecl);

          XmlNode xmlData = GenXml(xmlDoc, true);
          xmlDoc.AppendChild(xmlData);

          xmlDoc.Save(xmlwriter);
        }
      }
    }

    /// <summary>
    /// Builds a detached data element. The string and stream overloads append it to a fresh
    /// document, and the request and response types append it to their own element.
    /// </summary>
    public XmlNode GenXml(XmlPosDocument xmlDoc, bool verbose)
    {
      if (xmlDoc == null)
      {
        return null;
      }

      string elementname = XMLELEMENTNAME;
      XmlPosElement xmlData = (XmlPosElement)xmlDoc.CreateElement(elementname);
      GenXmlAttributes(xmlData, verbose);
      GenXmlElements(xmlData, verbose);

      return xmlData;
    }
    private void GenXmlAttributes(XmlPosElement xmlData, bool verbose)
    {
      if (xmlData == null)
      {
        return;
      }
      // File names are written as attributes only when non-empty; on load they are also accepted
      // as child elements.
      if (!string.IsNullOrEmpty(DOCFilename))
      {
        xmlData.SetAttribute("doc", DOCFilename);
      }
      if (!string.IsNullOrEmpty(PDFFilename))
      {
        xmlData.SetAttribute("pdf", PDFFilename);
      }
    }
    private void GenXmlElements(XmlPosElement xmlData, bool verbose)
    {
      if (xmlData == null)
      {
        return;
      }

      XmlPosDocument xmlDoc = (XmlPosDocument)xmlData.OwnerDocument;
      if (xmlDoc == null)
      {
        return;
      }

      foreach (RISDataEntry entry in EntryList)
      {
        // A name starting with '#' can come from a loaded non-element node that reached the
        // default branch of LoadXmlElements, such as a CDATA section or significant whitespace.
        // Such a name is not a valid element name, so the entry is left out.
        if (string.IsNullOrEmpty(entry.Name)
          || (entry.Name[0] == '#')
          )
        {
          continue;
        }

        XmlPosElement xmlEntry = (XmlPosElement)xmlDoc.CreateElement(entry.Name);
        // A null or empty value yields an empty element rather than dropping it, so the entry name
        // survives a round trip.
        if (!string.IsNullOrEmpty(entry.Value))
        {
          xmlEntry.InnerText = entry.Value;
        }
        xmlData.AppendChild(xmlEntry);
      }


    }

    /// <summary>
    /// Each entry point reports bad input to validation with this RISData as its source, then
    /// stops. None of them clears existing entries, so loading twice appends to the list.
    /// </summary>
    public void LoadXml(string loadfilename, IValidation validation)
    {
      if (string.IsNullOrEmpty(loadfilename))
      {
        if (validation != null)
        {
          validation.Fail(this, "can not read from empty filename", "");
        }
        return;
      }
      if (!File.Exists(loadfilename))
      {
        if (validation != null)
        {
          validation.Fail(this, "can not read from not existing file", "");
        }
        return;
      }
      loadfilename = (new FileInfo(loadfilename)).FullName;

      XmlPosDocument xmlDoc = new XmlPosDocument();
      try
      {
        xmlDoc.LoadFromFile(loadfilename);
      }
      catch (Exception ex)
      {
        if (validation != null)
        {
          // A parse error goes to both validation and the critical log, and nothing is loaded.
          validation.Fail(this, "exception content.loadxml( file ): " + ex, "");
        }
        Log.Log.Critical("exception content.loadxml( file ): ", ex);
        return;
      }

      LoadXml((XmlPosDocument)xmlDoc, validation);
    }
    public void LoadXmlText(string xmltext, IValidation validation)
    {
      if (string.IsNullOrEmpty(xmltext))
      {
        if (validation != null)
        {
          validation.Fail(this, "can not read from empty string", "");
        }
        return;
      }

      XmlDocument xmlDoc = new XmlPosDocument();
      try
      {
        xmlDoc.LoadXml(xmltext);
      }
      catch (Exception ex)
      {
        if (validation != null)
        {
          validation.Fail(this, "exception content.loadxml( text ): " + ex, "");
        }
        Log.Log.Critical("exception content.loadxml( text ): " + ex.Message, ex);
        return;
      }

      LoadXml((XmlPosDocument)xmlDoc, validation);
    }
    public void LoadXmlStream(Stream xmlstream, IValidation validation)
    {
      if (xmlstream == null)
      {
        if (validation != null)
        {
          validation.Fail(this, "can not read from non existing stream", "");
        }
        return;
      }

      XmlDocument xmlDoc = new XmlPosDocument();
      try
      {
        // The stream is decoded with Content's encoding and byte-order-mark detection is off, so a
        // BOM does not change the encoding used; disposing the reader also closes the caller's
        // stream.
        using (StreamReader reader = new StreamReader(xmlstream, Content.XmlEncoding, false))
        {
          using (XmlTextReader xmlreader = new XmlTextReader(reader))
          {
            xmlDoc.Load(xmlreader);
          }
        }
      }
      catch (Exception ex)
      {
        if (validation != null)
        {
          validation.Fail(this, "exception content.loadxml( stream ): " + ex, "");
        }
        Log.Log.Critical("exception content.loadxml( stream ): " + ex.Message, ex);
        return;
      }

      LoadXml((XmlPosDocument)xmlDoc, validation);
    }
    private void LoadXml(XmlPosDocument xmlDoc, IValidation validation)
    {
      if (xmlDoc?.DocumentElement == null)
      {
        if (validation != null)
        {
          validation.Fail(this, "no root node in xml", "");
        }
        return;
      }
      // The root must be named data, compared without case; a whole request or response document
      // is rejected here, and its data child is loaded by the owner through LoadXml(XmlNode)
      // instead.
      if (!string.Equals(xmlDoc.DocumentElement.Name, XMLELEMENTNAME, StringComparison.OrdinalIgnoreCase))
      {
        if (validation != null)
        {
          validation.Fail(this, "wrong root node in xml", "");
        }
        return;
      }

      LoadXml((XmlNode)xmlDoc.DocumentElement, validation);
    }
    public void LoadXml(XmlNode node, IValidation validation)
    {
      if (node == null)
      {
        return;
      }

      // Unknown attributes and elements are always logged; they become validation failures only
      // when the owning Content sets the matching flag.
      foreach (XmlAttribute attribute in node.Attributes)
      {
        if (!LoadXmlAttributes(attribute.Name, attribute.Value, validation))
        {
          string message = ".loadxml() unknown attribute '" + attribute.Name + "'";
          Log.Log.Warning(message);
          if (Content.UnknownAttributeIsLoadError)
          {
            if (validation != null)
            {
              validation.Fail(this, GetType().FullName + message, "");
            }
          }
        }
      }

      foreach (XmlNode childnode in node.ChildNodes)
      {
        // LoadXmlElements returns true for every non-null child, so the unknown-element branch
        // does not fire for data elements.
        if (!LoadXmlElements(childnode.Name, childnode, validation))
        {
          string message = ".loadxml() unknown element '" + childnode.Name + "'";
          Log.Log.Warning(message);
          if (Content.UnknownElementIsLoadError)
          {
            if (validation != null)
            {
              validation.Fail(this, GetType().FullName + message, "");
            }
          }
        }
      }
    }
    private bool LoadXmlAttributes(string name, string val, IValidation validation)
    {
      try
      {
        // The short and long attribute names are both accepted, compared after ToLower.
        switch (name?.ToLower())
        {
          case "pdf":
          case "pdffilename":
            PDFFilename = val;
            return true;
          case "doc":
          case "docfilename":
            DOCFilename = val;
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
      {
        return false;
      }

      switch (name?.ToLower())
      {
        case "pdf":
        case "pdffilename":
          PDFFilename = element.InnerText;
          return true;
        case "doc":
        case "docfilename":
          DOCFilename = element.InnerText;
          return true;
        // Comments and plain or whitespace text between entries are ignored.
        case "#whitespace":
        case "#comment":
        case "#text":
          return true;
        default:
          // Every other child, whatever its name, becomes an entry holding its inner text; any
          // nested markup inside it is flattened into that text.
          AddEntry(name, element.InnerText);
          return true;
      }
    }

  }

  /// <summary>
  /// One name/value pair from a data element. Position records 1-based insertion order, and
  /// RISData.GetValue sets Used so that unread values can be collected.
  /// </summary>
  public class RISDataEntry
  {

    public readonly uint Position;
    public readonly string Name;
    public readonly string Value;

    public bool Used { get; set; }

    public RISDataEntry(uint position, string name, string value)
    {
      Position = position;
      Name = name;
      Value = value;
    }
  }

  public class RISGeneratePDFRequest : RISRequest
  {

    /// <summary>
    /// Only sets the class name; the data block comes from the RISRequest constructor.
    /// </summary>
    public RISGeneratePDFRequest(Content content)
      : base(content)
    {
      ClassName = ClassNames.RISGeneratePDF;
    }
  }


  public class RISGeneratePDFResponse : RISResponse
  {

    public RISData Data { get; set; }

    public RISGeneratePDFResponse(Content content)
      : base(content)
    {
      ClassName = ClassNames.RISGeneratePDF;
      // A fresh, empty data block bound to this response, so it uses the response's Content.
      Data = new RISData(this);
    }

    protected override void GenXmlElements(XmlPosElement xmlResponse, bool verbose)
    {
      if (xmlResponse == null)
      {
        return;
      }

      XmlPosDocument xmlDoc = (XmlPosDocument)xmlResponse.OwnerDocument;
      if (xmlDoc == null)
      {
        return;
      }

      // The base elements are written first and the data element is appended after them, so data
      // is the last child.
      base.GenXmlElements(xmlResponse, verbose);

      if (Data != null)
      {
        XmlNode xmlData = Data.GenXml(xmlDoc, verbose);
        if (xmlData != null)
        {
          xmlResponse.AppendChild(xmlData);
        }
      }
    }

    protected override bool LoadXmlAttributes(string name, string val, IValidation validation)
    {
      try
      {
        // No attributes of its own; whatever the base rejects returns false, and an exception from
        // the base is logged and also yields false.
        switch (name?.ToLower())
        {
          default:
            return base.LoadXmlAttributes(name, val, validation);
        }
      }
      catch (Exception ex)
      {
        Log.Log.Critical("LoadXmlAttributes", ex);
      }
      return false;
    }
    protected override bool LoadXmlElements(string name, XmlNode element, IValidation validation)
    {
      if (element == null)
      {
        return false;
      }

      switch (name?.ToLower())
      {
        // Either name loads a new data block that replaces the current one, so only the last data
        // element in a response survives.
        case "d":
        case "data":
          // The cast selects the response constructor, binding the block to this response.
          Data = new RISData((RISResponse)this);
          Data.LoadXml(element, validation);
          return true;
        default:
          return base.LoadXmlElements(name, element, validation);
      }
    }

  }


  /// <summary>
  /// Patient identity read from and written to a patient element; it has no Content of its own and
  /// reaches it through the RISData it was created with.
  /// </summary>
  public class RISPatient
  {
    public Content Content
    {
      get
      {
        return Data?.Content;
      }
    }
    public RISData Data { get; private set; }

    public string ClinicID { get; set; }
    /// <summary>
    /// Vorname and Nachname can only be set through LoadXml, from either an attribute or a child
    /// element.
    /// </summary>
    public string Vorname { get; private set; }
    public string Nachname { get; private set; }

    /// <summary>
    /// Holds the patient element's loose text, concatenated across all of its text children.
    /// </summary>
    public string Text { get; private set; }

    public RISPatient(RISData data)
    {
      Data = data;
    }

    public XmlNode GenXml(XmlPosDocument xmlDoc, bool verbose)
    {
      if (xmlDoc == null)
      {
        return null;
      }

      string name = "patient";
      XmlPosElement xmlPatient = (XmlPosElement)xmlDoc.CreateElement(name);

      GenXmlAttributes(xmlPatient, verbose);

      GenXmlElements(xmlPatient, verbose);

      return xmlPatient;
    }
    private void GenXmlAttributes(XmlPosElement xmlPatient, bool verbose)
    {
    }
    private void GenXmlElements(XmlPosElement xmlPatient, bool verbose)
    {
      if (xmlPatient == null)
      {
        return;
      }

      XmlPosDocument xmlDoc = (XmlPosDocument)xmlPatient.OwnerDocument;
      if (xmlDoc == null)
      {
        return;
      }

      // The loose text is written before the named children, so it leads the element on output.
      Content.GenText(xmlDoc, xmlPatient, Text);

      Content.GenElement(xmlDoc, xmlPatient, "clinicid", ClinicID);
      Content.GenElement(xmlDoc, xmlPatient, "vorname", Vorname);
      Content.GenElement(xmlDoc, xmlPatient, "nachname", Nachname);
    }

    public void LoadXml(XmlNode node, IValidation validation)
    {
      if (node == null)
      {
        return;
      }

      foreach (XmlAttribute attribute in node.Attributes)
      {
        if (!LoadXmlAttributes(attribute.Name, attribute.Value, validation))
        {
          string message = ".loadxml() unknown attribute '" + attribute.Name + "'";
          Log.Log.Warning(message);
          if (Content.UnknownAttributeIsLoadError)
          {
            if (validation != null)
            {
              validation.Fail(this, GetType().FullName + message, "");
            }
          }
        }
      }

      foreach (XmlNode childnode in node.ChildNodes)
      {
        if (!LoadXmlElements(childnode.Name, childnode, validation))
        {
          string message = ".loadxml() unknown element '" + childnode.Name + "'";
          Log.Log.Warning(message);
          if (Content.UnknownElementIsLoadError)
          {
            if (validation != null)
            {
              validation.Fail(this, GetType().FullName + message, "");
            }
          }
        }
      }
    }
    private bool LoadXmlAttributes(string name, string val, IValidation validation)
    {
      try
      {
        // Each field may come as an attribute; attributes are read before child elements, so a
        // child element with the same name wins.
        switch (name?.ToLower())
        {
          case "clinicid":
            ClinicID = val;
            return true;
          case "nachname":
            Nachname = val;
            return true;
          case "vorname":
            Vorname = val;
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
      {
        return false;
      }

      switch (name?.ToLower())
      {
        case "clinicid":
          ClinicID = element.InnerText;
          return true;
        case "nachname":
          Nachname = element.InnerText;
          return true;
        case "vorname":
          Vorname = element.InnerText;
          return true;
        case "#text":
          // Text accumulates with +=, so loading into the same instance twice appends to the
          // earlier text.
          Text += element.InnerText;
          return true;
        case "#comment":
          return true;
      }
      // Whitespace nodes match no case and fall through to false, which logs a warning.
      return false;
    }
  }


  /// <summary>
  /// Base RIS request type: it always carries a data block, created empty here and replaced when a
  /// data element is loaded.
  /// </summary>
  public class RISRequest : Request
  {
    public RISData Data { get; set; }

    public RISRequest(Content content) : base(content)
    {
      Data = new RISData(this);
    }

    protected override void GenXmlElements(XmlPosElement xmlRequest, bool verbose)
    {
      if (xmlRequest == null)
      {
        return;
      }

      XmlPosDocument xmlDoc = (XmlPosDocument)xmlRequest.OwnerDocument;
      if (xmlDoc == null)
      {
        return;
      }

      // Base request elements come first, then the data element as the last child.
      base.GenXmlElements(xmlRequest, verbose);

      if (Data != null)
      {
        XmlNode xmlData = Data.GenXml(xmlDoc, verbose);
        if (xmlData != null)
        {
          xmlRequest.AppendChild(xmlData);
        }
      }
    }

    protected override bool LoadXmlAttributes(string name, string val, IValidation validation)
    {
      try
      {
        switch (name?.ToLower())
        {
          default:
            return base.LoadXmlAttributes(name, val, validation);
        }
      }
      catch (Exception ex)
      {
        Log.Log.Critical("LoadXmlAttributes", ex);
      }
      return false;
    }
    protected override bool LoadXmlElements(string name, XmlNode element, IValidation validation)
    {
      if (element == null)
      {
        return false;
      }

      switch (name?.ToLower())
      {
        case "d":
        case "data":
          // A new block replaces the current one, discarding entries read from any earlier data
          // element.
          Data = new RISData(this);
          Data.LoadXml(element, validation);
          return true;
        default:
          return base.LoadXmlElements(name, element, validation);
      }
    }

  }


  /// <summary>
  /// Adds no data block of its own; RISGeneratePDFResponse adds one.
  /// </summary>
  public class RISResponse : Response
  {
    public RISResponse(Content content) : base(content)
    {
    }

    protected override bool LoadXmlAttributes(string name, string val, IValidation validation)
    {
      try
      {
        // Every attribute is passed to the base; an exception from the base is logged as critical
        // and reported as unrecognised.
        switch (name?.ToLower())
        {
          default:
            return base.LoadXmlAttributes(name, val, validation);
        }
      }
      catch (Exception ex)
      {
        Log.Log.Critical("LoadXmlAttributes", ex);
      }
      return false;
    }
    protected override bool LoadXmlElements(string name, XmlNode element, IValidation validation)
    {
      if (element == null)
      {
        return false;
      }

      switch (name?.ToLower())
      {
        default:
          return base.LoadXmlElements(name, element, validation);
      }
    }

  }

  #endregion
}
