/*
 * Carries the search result as a list of Document records. Each record is written as a document
 * element holding its metadata, its optional file content as base64, and an indexvalues wrapper
 * for its index values. The response delegates each entry to Document.GenXml and Document.LoadXml,
 * so the response hooks deal only with the xmlns attribute and the document children. Document
 * loads like ObjectType: attributes first, then child nodes by lower-cased name, with index values
 * taken either inside indexvalues or directly.
 */
namespace BRARETIA.IO.Windream;

using System.Xml;
using ACL.Sys;
using ACL.Data;

public class FindDocumentsByIndexValuesResponse : WindreamObject
{
	public List<Document> DocumentList { get; set; } = new();

	public FindDocumentsByIndexValuesResponse()
	{
	}

	public override XmlNode GenXml(XmlPosDocument xmlDoc)
	{
		var n = xmlDoc.CreateElement("FindDocumentsByIndexValuesResponse");
		GenXmlAttributes(n);
		GenXmlElements(n);
		return n;
	}

	protected virtual void GenXmlAttributes(XmlPosElement xmlFindDocumentsByIndexValuesResponse)
	{
		if (xmlFindDocumentsByIndexValuesResponse == null)
		{
			return;
		}
		xmlFindDocumentsByIndexValuesResponse.SetAttribute("xmlns", "http://vendor.example/2009/ws/windream");
	}

	protected virtual void GenXmlElements(XmlPosElement xmlFindDocumentsByIndexValuesResponse)
	{
		if (xmlFindDocumentsByIndexValuesResponse == null)
		{
			return;
		}
		var xmlDoc = xmlFindDocumentsByIndexValuesResponse.OwnerDocument as XmlPosDocument;
		if (xmlDoc == null)
		{
			return;
		}
		// Documents are written in list order. An empty list writes a bare root with its xmlns
		// attribute.
		foreach (var document in DocumentList)
		{
			xmlFindDocumentsByIndexValuesResponse.AppendChild(document.GenXml(xmlDoc));
		}
	}

	protected override bool LoadXmlAttributes(string name, string val, IValidation validation)
	{
		try
		{
			switch (name.ToLower())
			{
				case "xmlns": 
					return true;
			}
		}
		catch (Exception ex)
		{
			BRARETIA.IO.Log.Log.Critical("LoadXmlAttributes", ex);
		}
		return false;
	}

	protected override bool LoadXmlElements(string name, XmlNode element, IValidation validation)
	{
		switch (name.ToLower())
		{
			// Each document element becomes a new Document appended to the list, so loading into a
			// non-empty response keeps the existing entries.
			case "document": 
				var document = new Document();
				document.LoadXml(element, validation);
				DocumentList.Add(document);
				return true;
			case "#comment": 
				return true;
		}
		return false;
	}

	public override string ToString()
	{
		return $"FindDocumentsByIndexValuesResponse documents='{DocumentList.Count}'";
	}
}

/// <summary>
/// Holds one document's metadata as strings, except FileSize as a double and File as raw bytes, and
/// writes them in a fixed element order.
/// </summary>
public class Document
{
	public string WDPath { get; set; }
	public string ObjectType { get; set; }
	public string ObjectId { get; set; }
	public string Version { get; set; }
	public double FileSize { get; set; }
	public string DateModified { get; set; }
	public string DateCreated { get; set; }
	public string Owner { get; set; }
	public string Modifier { get; set; }
	/// <summary>
	/// Encoded as base64 on write and decoded on read; a null array is written like the other
	/// unset values.
	/// </summary>
	public byte[] File { get; set; }
	public List<IndexValue> IndexValueList { get; set; } = new();

	public Document()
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
		var n = xmlDoc.CreateElement("document");
		GenXmlAttributes(n);
		GenXmlElements(n);
		return n;
	}

	protected virtual void GenXmlAttributes(XmlPosElement xmlDocument)
	{
	}

	protected virtual void GenXmlElements(XmlPosElement xmlDocument)
	{
		if (xmlDocument == null)
		{
			return;
		}
		var xmlDoc = xmlDocument.OwnerDocument as XmlPosDocument;
		if (xmlDoc == null)
		{
			return;
		}
		Content.GenElement(xmlDoc, xmlDocument, "wdpath", this.WDPath);
		Content.GenElement(xmlDoc, xmlDocument, "objectType", this.ObjectType);
		Content.GenElement(xmlDoc, xmlDocument, "objectId", ObjectId);
		Content.GenElement(xmlDoc, xmlDocument, "version", Version);
		// The default double.ToString() is used, so the text follows the current culture. The
		// value is read back through Content.LoadDouble.
		Content.GenElement(xmlDoc, xmlDocument, "fileSize", FileSize.ToString());
		Content.GenElement(xmlDoc, xmlDocument, "dateModified", DateModified);
		Content.GenElement(xmlDoc, xmlDocument, "dateCreated", DateCreated);
		Content.GenElement(xmlDoc, xmlDocument, "owner", Owner);
		Content.GenElement(xmlDoc, xmlDocument, "modifier", Modifier);
		// Convert.ToBase64String turns the three bytes 1, 2, 3 into the text AQID.
		string fileB64 = File == null ? null : Convert.ToBase64String(File);
		Content.GenElement(xmlDoc, xmlDocument, "file", fileB64);
		// The wrapper is appended even for an empty list, so such a document still carries an
		// empty indexvalues element.
		var xmlIndexValues = xmlDoc.CreateElement("indexvalues");
		foreach(var indexvalue in IndexValueList)
		{
			xmlIndexValues.AppendChild(indexvalue.GenXml(xmlDoc, "indexvalue"));
		}
		xmlDocument.AppendChild(xmlIndexValues);
	}

	public void LoadXml(XmlNode node, IValidation validation)
	{
		if (node == null)
		{
			return;
		}
		// Unknown attributes are logged as warnings. They fail validation only when
		// Content.UnknownAttributeIsLoadError is set, and the same holds for elements with
		// UnknownElementIsLoadError.
		foreach (XmlAttribute attr in node.Attributes)
		{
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
		// Lower-casing the name lets the camelCase names written by GenXmlElements, such as
		// fileSize, match these cases.
		switch (name.ToLower())
		{
			case "wdpath": 
				WDPath = element.InnerText;
				return true;
			case "objecttype": 
				ObjectType = element.InnerText;
				return true;
			case "objectid": 
				ObjectId = element.InnerText;
				return true;
			case "version": 
				Version = element.InnerText;
				return true;
			case "filesize": 
				FileSize = Content.LoadDouble(element.InnerText);
				return true;
			case "datemodified": 
				DateModified = element.InnerText;
				return true;
			case "datecreated": 
				DateCreated = element.InnerText;
				return true;
			case "owner": 
				Owner = element.InnerText;
				return true;
			case "modifier": 
				Modifier = element.InnerText;
				return true;
			case "file": 
				// Convert.FromBase64String throws FormatException for text that is not valid
				// base64, and nothing here catches it, so the exception leaves LoadXml. Empty text
				// yields an empty array.
				var str = element.InnerText;
				File = Convert.FromBase64String(str);
				return true;
			case "indexvalues": 
				// Replaces the list, so index values read before this element are dropped. The
				// children are then fed back through this switch.
				IndexValueList = new List<IndexValue>();
				foreach (XmlNode child in element.ChildNodes)
				{
					if (!LoadXmlElements(child.Name, child, validation))
					{
						string err = $".loadxml() unknown subelement"+$" '{child.Name}' in '{element.Name}'";
						Log.Log.Warning(err);
						if (Content.UnknownElementIsLoadError)
						{ validation.Fail(this, GetType().FullName + err); }
					}
				}
				return true;
			// Bare indexvalue children of document, and those reached from the indexvalues case
			// above, are both appended here.
			case "indexvalue": 
				var indexValue = new IndexValue();
				indexValue.LoadXml(element, validation);
				IndexValueList.Add(indexValue);
				return true;
			case "#comment": 
				return true;
		}
		return false;
	}

	public override string ToString()
	{
		return $"document wdpath='{WDPath}' objecttype='{ObjectType}'";
	}
}
