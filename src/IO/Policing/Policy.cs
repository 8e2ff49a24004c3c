/*
 * Answers whether a calling AE title or IP address passes, using three PolicyBox lists that can be
 * loaded from XML and written back out. MatchAE and MatchIP check the white box first and the
 * black box second, so a value found in both lists passes. IsLocalIP and IsLocalAE check only the
 * local box. LoadXmlFile resolves the path, parses the file and hands the root element to LoadXml,
 * which replaces each box its child elements name and leaves the others as they were. GenXml
 * writes the local, white and black boxes as children of a new policy element.
 */
using System;
using System.Xml;
using ACL.Data;
using ACL.Sys;
using BRARETIA.IO.Log;

namespace BRARETIA.IO.Policing
{
  public class Policy
  {
    /// <summary>
    /// Each box starts empty, so the match methods work before any XML is loaded; LoadXmlElements
    /// swaps in a new instance rather than filling this one.
    /// </summary>
    public PolicyBox WhiteBox { get; private set; } = new PolicyBox();
    public PolicyBox BlackBox { get; private set; } = new PolicyBox();
    public PolicyBox LocalBox { get; private set; } = new PolicyBox();

    public Policy()
    {
    }

    // Black list (Pos=Black): if there are certain IDs, then return Match=false and rest is not evaluated
    //                         if there are NO IDs, then rest is evaluated
    // White list (Pos=None):  if there are certain IDs, then return Match=true and rest is not evaluated
    //                         if there are NO IDs, then rest is evaluated

    public bool MatchAE(string inputAE)
    {
      // A box that is null, inactive or has no AE titles is skipped entirely, so an empty white
      // box denies nothing. Example: with "A" in both the white and the black box, MatchAE("A")
      // returns true at the white check and the black box is never consulted.
      if (WhiteBox != null && WhiteBox.Active)
      {
        if (WhiteBox.HasAEs)
        {
          if (WhiteBox.MatchAE(inputAE)) { return true; }
        }
      }
      if (BlackBox != null && BlackBox.Active)
      {
        if (BlackBox.HasAEs)
        {
          if (BlackBox.MatchAE(inputAE)) { return false; }
        }
      }

      // The default is to pass: a value matched by neither list, or with both lists inactive,
      // yields true.
      return true;
    }
    public bool MatchIP(string inputIP)
    {
      // Same order as MatchAE, applied only to IP entries; the AE entries of a box play no part
      // here.
      if (WhiteBox != null && WhiteBox.Active)
      {
        if (WhiteBox.HasIPs)
        {
          if (WhiteBox.MatchIP(inputIP)) { return true; }
        }
      }
      if (BlackBox != null && BlackBox.Active)
      {
        if (BlackBox.HasIPs)
        {
          if (BlackBox.MatchIP(inputIP)) { return false; }
        }
      }

      return true;
    }

    public bool IsLocalIP(string inputIP)
    {
      // Unlike the match methods, the default here is false: an address counts as local only when
      // an active local box with IP entries matches it.
      if (LocalBox != null && LocalBox.Active)
      {
        if (LocalBox.HasIPs)
        {
          if (LocalBox.MatchIP(inputIP)) { return true; }
        }
      }
      return false;
    }
    public bool IsLocalAE(string inputAE)
    {
      // Mirror of IsLocalIP for AE titles, also false by default.
      if (LocalBox != null && LocalBox.Active)
      {
        if (LocalBox.HasAEs)
        {
          if (LocalBox.MatchAE(inputAE)) { return true; }
        }
      }
      return false;
    }

    public System.Xml.XmlNode GenXml(XmlPosDocument xmlDoc)
    {
      // The element is created in xmlDoc but not attached; the caller decides where to append it.
      XmlPosElement xmlPolicy = (XmlPosElement)xmlDoc.CreateElement("policy");

      GenXmlAttributes(xmlPolicy);

      GenXmlElements(xmlPolicy);

      return xmlPolicy;
    }
    private void GenXmlAttributes(XmlPosElement xmlPolicy)
    {
    }
    private void GenXmlElements(XmlPosElement xmlPolicy)
    {
      if (xmlPolicy == null)
      {
        return;
      }

      XmlPosDocument xmlDoc = (XmlPosDocument)xmlPolicy.OwnerDocument;
      if (xmlDoc == null)
      {
        return;
      }

      // Fixed order local, white, black; a box whose GenXml returns null is left out rather than
      // written empty.
      if (LocalBox != null)
      {
        XmlNode xmlEntries = LocalBox.GenXml(xmlDoc, "localbox");
        if (xmlEntries != null)
        {
          xmlPolicy.AppendChild(xmlEntries);
        }
      }
      if (WhiteBox != null)
      {
        XmlNode xmlEntries = WhiteBox.GenXml(xmlDoc, "whitebox");
        if (xmlEntries != null)
        {
          xmlPolicy.AppendChild(xmlEntries);
        }
      }
      if (BlackBox != null)
      {
        XmlNode xmlEntries = BlackBox.GenXml(xmlDoc, "blackbox");
        if (xmlEntries != null)
        {
          xmlPolicy.AppendChild(xmlEntries);
        }
      }
    }

    public void LoadXmlFile(string xmlfilename, IValidation validation)
    {
      // An empty name returns silently without touching validation, whereas a missing file is
      // reported through validation when one is given.
      if (string.IsNullOrEmpty(xmlfilename))
      {
        return;
      }
      if (!System.IO.File.Exists(xmlfilename))
      {
        if (validation != null)
        {
          validation.Fail(xmlfilename, "File '" + xmlfilename + "' not found", xmlfilename);
        }
        return;
      }
      // Resolved to an absolute path so the loader and any failure message see the full name,
      // whatever the current directory is.
      xmlfilename = (new System.IO.FileInfo(xmlfilename)).FullName;

      XmlPosDocument xmlDoc = new XmlPosDocument();
      try
      {
        xmlDoc.LoadFromFile(xmlfilename);
      }
      catch (Exception ex)
      {
        if (validation != null)
        {
          validation.Fail(xmlfilename, ex.ToString());
        }
        // A parse failure is both logged and reported, then loading stops with the existing boxes
        // unchanged.
        Log.Log.Error("LoadXmlFile-Exception", ex);
        return;
      }

      LoadXml((XmlPosDocument)xmlDoc, validation);
    }
    private void LoadXml(XmlPosDocument xmlDoc, IValidation validation)
    {
      // The root element's name is not checked: the attributes and children of any root are read
      // as a policy.
      if (xmlDoc?.DocumentElement == null)
      {
        return;
      }
      LoadXml((XmlPosElement)xmlDoc.DocumentElement, validation);
    }
    public IValidation LoadXml(XmlNode xmlPolicy)
    {
      // Convenience overload: failures go into a fresh Validation that the caller inspects
      // afterwards.
      IValidation validation = new Validation();
      LoadXml(xmlPolicy, validation);
      return validation;
    }
    public void LoadXml(XmlNode node, IValidation validation)
    {
      if (node == null)
      {
        return;
      }

      // Unrecognised attributes and elements only produce a log warning; they never reach
      // validation.
      foreach (XmlAttribute attribute in node.Attributes)
      {
        if (!LoadXmlAttributes(attribute.Name, attribute.Value, validation))
        {
          Log.Log.Warning(".loadxml() unknown attribute '" + attribute.Name + "'");
        }
      }

      foreach (XmlNode childnode in node.ChildNodes)
      {
        if (!LoadXmlElements(childnode.Name, childnode, validation))
        {
          Log.Log.Warning(".loadxml() unknown element '" + childnode.Name + "'");
        }
      }
    }
    private bool LoadXmlAttributes(string name, string val, IValidation validation)
    {
      try
      {
        switch (name?.ToLower())
        {
          case "xxx":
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

      // Matching is case-insensitive through ToLower, and each box accepts four aliases. A second
      // element for the same box replaces the first wholesale; entries are not merged.
      switch (name?.ToLower())
      {
        case "localbox":
        case "locallist":
        case "locals":
        case "local":
          {
            // The new box is assigned even if its own load reported failures, so a faulty section
            // still replaces the previous box.
            PolicyBox localbox = new PolicyBox();
            localbox.LoadXml(element, validation);
            LocalBox = localbox;
          }
          return true;
        case "whitebox":
        case "whitelist":
        case "whites":
        case "white":
          {
            PolicyBox whitebox = new PolicyBox();
            whitebox.LoadXml(element, validation);
            WhiteBox = whitebox;
          }
          return true;
        case "blackbox":
        case "blacklist":
        case "blacks":
        case "black":
          {
            PolicyBox blackbox = new PolicyBox();
            blackbox.LoadXml(element, validation);
            BlackBox = blackbox;
          }
          return true;
        // Comment nodes are accepted silently; text and whitespace nodes fall to default and log a
        // warning.
        case "#comment":
          return true;
        default:
          return false;
      }
    }
  }
}
