/*
 * Holds an on/off flag and two ordered lists of wildcard entries, one for AE strings and one for
 * IP strings, and moves them to and from XML. AppendAE and AppendIP keep each value once
 * regardless of case. A Match call succeeds when any entry's regex accepts the input. GenXml
 * writes the flag as an attribute and every entry as a flat child element. LoadXml sends
 * attributes and child names through switches, and the element switch also recurses into 'aelist'
 * and 'iplist' wrappers.
 */
namespace BRARETIA.IO.Policing
{
  using ACL.Data;
  using ACL.Sys;
  using BRARETIA.IO.Log;
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Text.RegularExpressions;
  using System.Xml;

  public class PolicyBox
  {
    /// <summary>
    /// This flag is only stored, loaded and written out here; MatchAE and MatchIP return their
    /// result without looking at it.
    /// </summary>
    public bool Active { get; set; } = false;

    public readonly List<PolicyMatch> IPList = new List<PolicyMatch>();

    public readonly List<PolicyMatch> AEList = new List<PolicyMatch>();

    public bool HasIPs
    {
      get
      {
        List<PolicyMatch> list = IPList;
        if (list == null) return false;
        return list.Any();
      }
    }

    public PolicyMatch FirstIP
    {
      get
      {
        List<PolicyMatch> list = IPList;
        if (list == null) return null;
        return list.FirstOrDefault();
      }
    }

    public PolicyMatch LastIP
    {
      get
      {
        List<PolicyMatch> list = IPList;
        if (list == null) return null;
        return list.LastOrDefault();
      }
    }

    public bool HasAEs
    {
      get
      {
        List<PolicyMatch> list = AEList;
        if (list == null) return false;
        return list.Any();
      }
    }

    public PolicyMatch FirstAE
    {
      get
      {
        List<PolicyMatch> list = AEList;
        if (list == null) return null;
        return list.FirstOrDefault();
      }
    }

    public PolicyMatch LastAE
    {
      get
      {
        List<PolicyMatch> list = AEList;
        if (list == null) return null;
        return list.LastOrDefault();
      }
    }

    /// <summary>
    /// The lookup ignores case, so appending 'exactae' after 'ExactAE' returns the first entry
    /// unchanged. That entry keeps its place in insertion order and keeps the regex built from the
    /// first spelling.
    /// </summary>
    private static PolicyMatch Append(string pmValue, List<PolicyMatch> pmList)
    {
      PolicyMatch pm = pmList.FirstOrDefault(pm => string.Equals(pm.Value, pmValue, StringComparison.OrdinalIgnoreCase));
      if (pm != null) return pm;

      pm = new PolicyMatch(pmValue);
      pmList.Add(pm);
      return pm;
    }

    public PolicyMatch AppendAE(string valueAE) => Append(valueAE, AEList);

    public PolicyMatch AppendIP(string valueIP) => Append(valueIP, IPList);

    private static bool Contains(string value, List<PolicyMatch> list) => list.Any(item => string.Equals(item.Value, value, StringComparison.OrdinalIgnoreCase));

    public bool ContainsAE(string value) => Contains(value, AEList);
    
    public bool ContainsIP(string value) => Contains(value, IPList);
    
    /// <summary>
    /// An input passes if at least one entry matches. An empty list therefore rejects everything,
    /// and one null or empty entry (pattern .*) accepts everything.
    /// </summary>
    private static bool Match(string input, List<PolicyMatch> list) => list.Any(item => item.Match(input));

    public bool MatchAE(string inputAE) => Match(inputAE, AEList);

    public bool MatchIP(string inputIP) => Match(inputIP, IPList);

    /// <summary>
    /// The element is created by the document but not appended to it, so the caller has to insert
    /// the returned node. A null or empty name falls back to 'policybox'.
    /// </summary>
    public XmlNode GenXml(XmlPosDocument xmlDoc, string boxname)
    {
      if (xmlDoc == null) return null;

      if (string.IsNullOrEmpty(boxname))
      {
        boxname = "policybox";
      }

      XmlPosElement xmlPolicyBox = (XmlPosElement)xmlDoc.CreateElement(boxname);
      GenXmlAttributes(xmlPolicyBox);
      GenXmlElements(xmlPolicyBox);
      return xmlPolicyBox;
    }

    private void GenXmlAttributes(XmlPosElement xmlPolicyBox)
    {
      if (xmlPolicyBox == null) return;

      xmlPolicyBox.SetAttribute("active", Active.ToString().ToLower());
    }

    private void GenXmlElements(XmlPosElement xmlPolicyBox)
    {
      if (xmlPolicyBox == null) return;

      XmlPosDocument xmlDoc = xmlPolicyBox.OwnerDocument as XmlPosDocument;
      if (xmlDoc == null) return;

      // AEs are written before IPs, each as a direct child named 'ae' or 'ip' holding the raw
      // Value rather than the derived pattern. LoadXml rebuilds the same entries from these
      // through its flat cases.
      foreach (PolicyMatch pm in AEList)
      {
        Content.GenElement(xmlDoc, xmlPolicyBox, "ae", pm.Value);
      }

      foreach (PolicyMatch pm in IPList)
      {
        Content.GenElement(xmlDoc, xmlPolicyBox, "ip", pm.Value);
      }
    }

    /// <summary>
    /// Lists are not cleared here, so flat 'ae'/'ip' children add to whatever the box already
    /// holds, and Append drops duplicates. Every attribute or child that the switches reject is
    /// logged as a warning and skipped.
    /// </summary>
    public void LoadXml(XmlNode node, IValidation validation)
    {
      if (node == null) return;

      foreach (XmlAttribute attr in node.Attributes)
      {
        if (!LoadXmlAttributes(attr.Name, attr.Value, validation))
        {
          Log.Warning(".loadxml() unknown attribute '" + attr.Name + "'");
        }
      }

      foreach (XmlNode child in node.ChildNodes)
      {
        if (!LoadXmlElements(child.Name, child, validation))
        {
          Log.Warning(".loadxml() unknown element '" + child.Name + "'");
        }
      }
    }

    private bool LoadXmlAttributes(string name, string val, IValidation validation)
    {
      try
      {
        // Names are lowercased before the switch, so 'Active' and 'ACTIVE' land here too, and all
        // the spelling variants set the same flag.
        switch (name?.ToLower())
        {
          case "aktiv":
          case "aktive":
          case "activ":
          case "active":
          case "actived":
            Active = Content.LoadBool(val);
            return true;
        }
      }
      catch (Exception ex)
      {
        // An exception while reading the value is logged, and the method then falls through to
        // false, so LoadXml also warns that the attribute is unknown.
        Log.Critical("LoadXmlAttributes", ex);
      }

      return false;
    }

    private bool LoadXmlElements(string name, XmlNode element, IValidation validation)
    {
      if (element == null) return false;

      // Unlike the attribute path there is no try here, so an exception thrown in any case
      // propagates out of LoadXml.
      switch (name?.ToLower())
      {
        case "aktiv":
        case "activ":
        case "aktive":
        case "active":
        case "actived":
          Active = Content.LoadBool(element.InnerText);
          return true;

        // A wrapper first clears its list, which discards entries loaded earlier from flat 'ae'
        // children. Its children go back through this same switch, so an 'ip' or 'active' nested
        // inside 'aelist' still updates IPList or the flag.
        case "aelist":
          this.AEList.Clear();
          foreach (XmlNode child in element.ChildNodes)
          {
            if (!LoadXmlElements(child.Name, child, validation))
            {
              Log.Warning($"{".loadxml() unknown subelement"} '{child.Name}' in '{element.Name}'");
            }
          }
          return true;

        case "ae":
          this.AppendAE(element.InnerText);
          return true;

        case "iplist":
          IPList.Clear();
          foreach (XmlNode child in element.ChildNodes)
          {
            if (!LoadXmlElements(child.Name, child, validation))
            {
              Log.Warning($"{".loadxml() unknown subelement"} '{child.Name}' in '{element.Name}'");
            }
          }
          return true;

        case "ip":
          AppendIP(element.InnerText);
          return true;

        // XmlNode.Name is '#comment' for comment nodes, so XML comments are accepted without a
        // warning.
        case "#comment":
          return true; // do nothing
      }

      return false;
    }
  }
}
