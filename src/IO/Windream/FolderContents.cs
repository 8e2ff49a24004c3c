/*
 * Holds one entry of a folder listing, with its metadata and a list of IndexValue items, and
 * converts it to and from XML. GenXml builds a FolderContents element with one child per field
 * plus an indexvalues wrapper that each IndexValue fills itself. LoadXml hands every attribute and
 * child node to LoadXmlAttributes or LoadXmlElements, which match names case-insensitively and set
 * the matching property.
 */
using System;
using System.Collections.Generic;
using ACL.Sys;
using ACL.Data;
using System.Xml;

namespace BRARETIA.IO.Windream
{
public class FolderContents
{
  public bool IsFolder { get; set; }

  public string WDPath { get; set; }

  public string ObjectType { get; set; }

  public string ObjectId { get; set; }

  public string Version { get; set; }

  public double FileSize { get; set; }

  public string DateModified { get; set; }

  public string DateCreated { get; set; }

  public string Owner { get; set; }

  public string Modifier { get; set; }

  public List<IndexValue> IndexValueList { get; set; }=new List<IndexValue>();

  public FolderContents() {
  }
  
  /// <summary>
  /// Returns complete XML text: a declaration whose encoding comes from Content.XmlEncoding, then
  /// the element from GenXml(xmlDoc) as the root.
  /// </summary>
  public string GenXml() {
    ACL.Sys.XmlPosDocument xmlDoc=new ACL.Sys.XmlPosDocument();
    XmlDeclaration decl=xmlDoc.CreateXmlDeclaration("1.0",Content.XmlEncoding.WebName,null);
    xmlDoc.AppendChild(decl);
    XmlNode element=GenXml(xmlDoc);
    xmlDoc.AppendChild(element);
    return xmlDoc.OuterXml;
  }
  
  public XmlNode GenXml(ACL.Sys.XmlPosDocument xmlDoc) {
    ACL.Sys.XmlPosElement xmlFolderContents=(ACL.Sys.XmlPosElement)xmlDoc.CreateElement("FolderContents");
    GenXmlAttributes(xmlFolderContents);
    GenXmlElements(xmlFolderContents);
    return xmlFolderContents;
  }
  
  /// <summary>
  /// Writes no attributes here, so the element carries only child elements unless a subclass
  /// overrides this.
  /// </summary>
  protected virtual void GenXmlAttributes(ACL.Sys.XmlPosElement xmlFolderContents) {
  }
  
  protected virtual void GenXmlElements(ACL.Sys.XmlPosElement xmlFolderContents) {
    if (xmlFolderContents==null)
        return;
    // Children are created from the element's own owner document so they can be appended to it;
    // the cast requires that document to be an XmlPosDocument.
    ACL.Sys.XmlPosDocument xmlDoc=(ACL.Sys.XmlPosDocument)xmlFolderContents.OwnerDocument;
    if (xmlDoc==null)
        return;

    // bool.ToString gives True or False, so it is lowered to true or false in the output.
    Content.GenElement(xmlDoc,xmlFolderContents,"isFolder",IsFolder.ToString().ToLower());
    Content.GenElement(xmlDoc,xmlFolderContents,"wdpath",this.WDPath);
    Content.GenElement(xmlDoc,xmlFolderContents,"objectType",this.ObjectType);
    Content.GenElement(xmlDoc,xmlFolderContents,"objectId",ObjectId);
    Content.GenElement(xmlDoc,xmlFolderContents,"version",Version);
    Content.GenElement(xmlDoc,xmlFolderContents,"fileSize",FileSize.ToString());
    Content.GenElement(xmlDoc,xmlFolderContents,"dateModified",DateModified);
    Content.GenElement(xmlDoc,xmlFolderContents,"dateCreated",DateCreated);
    Content.GenElement(xmlDoc,xmlFolderContents,"owner",Owner);
    Content.GenElement(xmlDoc,xmlFolderContents,"modifier",Modifier);
    // The wrapper is always written, as an empty element when IndexValueList has no entries; each
    // entry becomes an indexvalue child in list order.
    ACL.Sys.XmlPosElement xmlIndexValues=(ACL.Sys.XmlPosElement)xmlDoc.CreateElement("indexvalues");
    foreach(IndexValue e in IndexValueList) {
        xmlIndexValues.AppendChild(e.GenXml(xmlDoc,"indexvalue"));
    }
    xmlFolderContents.AppendChild(xmlIndexValues);
  }
  
  public void LoadXml(XmlNode node,IValidation validation) {
    if (node==null) return;
    
    foreach (XmlAttribute xmlAttribute in node.Attributes) {
      // The base LoadXmlAttributes accepts nothing, so every attribute is reported: a warning is
      // logged, validation fails only when Content.UnknownAttributeIsLoadError is set, and loading
      // goes on either way.
      if (!LoadXmlAttributes(xmlAttribute.Name,xmlAttribute.Value,validation)) {
        string message=".loadxml() unknown attribute '"+xmlAttribute.Name+"'";
        
        Log.Log.Warning(message);
        if (Content.UnknownAttributeIsLoadError) {
          validation.Fail(this,GetType().FullName+message,"");
	    }
      }
    }
    // Children are applied in document order, so a repeated field element overwrites the earlier
    // value.
    foreach (XmlNode xmlChildNode in node.ChildNodes) {
      if (!LoadXmlElements(xmlChildNode.Name,xmlChildNode,validation)) {
        string message=".loadxml() unknown element '"+xmlChildNode.Name+"'";
        
        Log.Log.Warning(message);
        if (Content.UnknownElementIsLoadError) {
          validation.Fail(this,GetType().FullName+message,"");
        }
      }
    }
  }
  
  protected virtual bool LoadXmlAttributes(string name,string val,IValidation validation) {
  	return false;
  }
  
  protected virtual bool LoadXmlElements(string name,XmlNode element,IValidation validation) {
    string nameLowerCase=name.ToLower();

    switch(nameLowerCase) {
      case "isfolder":
        IsFolder=Content.LoadBool(element.InnerText);
        return true;
        
      case "wdpath":
        this.WDPath=element.InnerText;
        return true;
        
      case "objecttype":
        this.ObjectType=element.InnerText;
        return true;
        
      case "objectid":
        ObjectId=element.InnerText;
        return true;
        
      case "version":
        Version=element.InnerText;
        return true;
        
      case "filesize":
        FileSize=Content.LoadDouble(element.InnerText);
        return true;
        
      case "datemodified":
        DateModified=element.InnerText;
        return true;
        
      case "datecreated":
        DateCreated=element.InnerText;
        return true;
        
      case "owner":
        Owner=element.InnerText;
        return true;
        
      case "modifier":
        Modifier=element.InnerText;
        return true;
        
      // Replaces the list, then feeds each child back through this same switch, so indexvalue
      // children are appended and any other known name inside also sets its field. Example: two
      // indexvalues blocks holding two and three entries leave three entries.
      case "indexvalues":
        IndexValueList=new List<IndexValue>();
        foreach (XmlNode xmlChildNode in element.ChildNodes) {
            if (!LoadXmlElements(xmlChildNode.Name,xmlChildNode,validation)) {
        	  string message=".loadxml() unknown subelement"+" '"+xmlChildNode.Name+"' in '"+element.Name+"'";
        	
              Log.Log.Warning(message);
              if (Content.UnknownElementIsLoadError) {
                validation.Fail(this,GetType().FullName+message,"");
              }
            }
        }
        return true;
        
	  // Also matched outside a wrapper, where it appends to the current list without resetting it.
	  case "indexvalue":
	    IndexValue indexValue=new IndexValue();
	    indexValue.LoadXml(element, validation);
	    IndexValueList.Add(indexValue);
	    return true;
	    
      // XML comments are accepted so they are not reported as unknown elements.
      case "#comment":
        return true;
        
      default:
        return false;
    }
  }

  public override string ToString() {
    return "FolderContents"+" wdpath='"+this.WDPath+"' objecttype='"+this.ObjectType+"'";
  }
}
}
