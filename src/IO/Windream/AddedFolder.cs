/*
 * Holds one added-folder record and converts it to and from XML. GenXml() wraps the element from
 * GenXml(XmlPosDocument) in a fresh document with a declaration and returns the text. The element
 * itself is assembled by GenXmlAttributes and then GenXmlElements. LoadXml walks the attributes
 * and then the child nodes, passing each name to the virtual LoadXml* hooks, which return false
 * for names they do not know. Unlike Document and ObjectType, index values sit directly under the
 * folder element, without an indexvalues wrapper.
 */
namespace BRARETIA.IO.Windream;

using System.Xml;
using ACL.Sys;
using ACL.Data;

public class AddedFolder
{
	public string WDPath { get; set; }
	public string DateModified { get; set; }
	public string DateCreated { get; set; }
	public string Modifier { get; set; }
	public string ObjectType { get; set; }
	/// <summary>
	/// The field is readonly, so the list object is never swapped. Each loaded indexvalue element
	/// is appended, so calling LoadXml twice on one instance keeps the earlier entries.
	/// </summary>
	public readonly List<IndexValue> IndexValueList = new();
	public bool FolderCreated { get; set; }

	public AddedFolder()
	{
	}

	public string GenXml()
	{
		var xmlDoc = new XmlPosDocument();
		XmlDeclaration xmlDeclaration = xmlDoc.CreateXmlDeclaration("1.0", Content.XmlEncoding.WebName, null);
		xmlDoc.AppendChild(xmlDeclaration);
		XmlNode XX = GenXml(xmlDoc);
		xmlDoc.AppendChild(XX);
		return xmlDoc.OuterXml;
	}

	public XmlNode GenXml(XmlPosDocument xmlDoc)
	{
		var n = xmlDoc.CreateElement("AddedFolder");
		GenXmlAttributes(n);
		GenXmlElements(n);
		return n;
	}

	protected virtual void GenXmlAttributes(XmlPosElement xmlAddedFolder)
	{
	}

	protected virtual void GenXmlElements(XmlPosElement xmlAddedFolder)
	{
		if (xmlAddedFolder == null)
		{
			return;
		}
		// Elements are created through the owning document. If that document is not an
		// XmlPosDocument, nothing is written and the element stays empty.
		var xmlDoc = xmlAddedFolder.OwnerDocument as XmlPosDocument;
		if (xmlDoc == null)
		{
			return;
		}
		Content.GenElement(xmlDoc, xmlAddedFolder, "wdpath", this.WDPath);
		Content.GenElement(xmlDoc, xmlAddedFolder, "dateModified", DateModified);
		Content.GenElement(xmlDoc, xmlAddedFolder, "dateCreated", DateCreated);
		Content.GenElement(xmlDoc, xmlAddedFolder, "modifier", Modifier);
		Content.GenElement(xmlDoc, xmlAddedFolder, "objectType", this.ObjectType);
		foreach(var indexValue in IndexValueList)
		{
			xmlAddedFolder.AppendChild(indexValue.GenXml(xmlDoc, "indexvalue"));
		}
		// Written as "true" or "false" in lower case.
		Content.GenElement(xmlDoc, xmlAddedFolder, "folderCreated", FolderCreated.ToString().ToLower());
	}

	public void LoadXml(XmlNode node, IValidation validation)
	{
		if (node == null)
		{
			return;
		}
		foreach (XmlAttribute attr in node.Attributes)
		{
			// A false result means no hook claimed the name. The warning is logged in every such
			// case, but validation fails only when Content.UnknownAttributeIsLoadError is set;
			// child elements follow the same rule with UnknownElementIsLoadError.
			if (!LoadXmlAttributes(attr.Name, attr.Value, validation))
			{
				string err = ".loadxml() unknown attribute '" + attr.Name + "'";
				BRARETIA.IO.Log.Log.Warning(err);
				if (Content.UnknownAttributeIsLoadError)
				{ validation.Fail(this, GetType().FullName + err); }
			}
		}
		foreach (XmlNode child in node.ChildNodes)
		{
			if (!LoadXmlElements(child.Name, child, validation))
			{
				string err = ".loadxml() unknown element '" + child.Name + "'";
				BRARETIA.IO.Log.Log.Warning(err);
				if (Content.UnknownElementIsLoadError)
				{ validation.Fail(this, GetType().FullName + err); }
			}
		}
	}

	protected virtual bool LoadXmlAttributes(string name, string val, IValidation validation)
	{
		return false;
	}

	protected virtual bool LoadXmlElements(string name, XmlNode element, IValidation validation)
	{
		// Matching is on the lower-cased name, so 'dateModified' as written by GenXmlElements and
		// 'DATEMODIFIED' reach the same case. '#comment' is the node name XML comments get, so
		// comments are accepted without a warning.
		switch (name.ToLower())
		{
			case "wdpath": 
				WDPath = element.InnerText;
				return true;
			case "datemodified": 
				DateModified = element.InnerText;
				return true;
			case "datecreated": 
				DateCreated = element.InnerText;
				return true;
			case "modifier": 
				Modifier = element.InnerText;
				return true;
			case "objecttype": 
				ObjectType = element.InnerText;
				return true;
			case "indexvalue": 
				var indexValue = new IndexValue();
				indexValue.LoadXml(element, validation);
				IndexValueList.Add(indexValue);
				return true;
			case "foldercreated": 
				FolderCreated = Content.LoadBool(element.InnerText);
				return true;
			case "#comment": 
				return true;
		}
		return false;
	}

	public override string ToString()
	{
		return $"AddedFolder wdpath='{WDPath}' objecttype='{ObjectType}'";
	}
}
