/*
 * Builds the search request as XML, with one objectType element per ObjectType in the list, each
 * holding its type name and its index values, and reads such a request back. The request class
 * delegates each entry to ObjectType. ObjectType has the same GenXml/LoadXml pair as the other
 * records here, but it loads on its own instead of through WindreamObject.
 */
namespace BRARETIA.IO.Windream;

using System.Xml;
using ACL.Sys;
using ACL.Data;

public class FindDocumentsByIndexValues : WindreamObject
{
	public List<ObjectType> ObjectTypeList { get; set; } = new();

	public FindDocumentsByIndexValues()
	{
	}

	public override XmlNode GenXml(XmlPosDocument xmlDoc)
	{
		var n = xmlDoc.CreateElement("FindDocumentsByIndexValues");
		GenXmlAttributes(n);
		GenXmlElements(n);
		return n;
	}

	protected virtual void GenXmlAttributes(XmlPosElement xmlFindDocumentsByIndexValues)
	{
		if (xmlFindDocumentsByIndexValues == null)
		{
			return;
		}
		xmlFindDocumentsByIndexValues.SetAttribute("xmlns", "http://vendor.example/2009/ws/windream");
	}

	protected virtual void GenXmlElements(XmlPosElement xmlFindDocumentsByIndexValues)
	{
		if (xmlFindDocumentsByIndexValues == null)
		{
			return;
		}
		var xmlDoc = xmlFindDocumentsByIndexValues.OwnerDocument as XmlPosDocument;
		if (xmlDoc == null)
		{
			return;
		}
		// Entries are written in list order. An empty list gives a root with only the xmlns
		// attribute.
		foreach (var objecttype in ObjectTypeList)
		{
			xmlFindDocumentsByIndexValues.AppendChild(objecttype.GenXml(xmlDoc));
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
			case "objecttype": 
				var objectType = new ObjectType();
				objectType.LoadXml(element, validation);
				ObjectTypeList.Add(objectType);
				return true;
			case "#comment": 
				return true;
		}
		return false;
	}

	public override string ToString()
	{
		return $"FindDocumentsByIndexValues objecttypes='{ObjectTypeList.Count}'";
	}
}

/// <summary>
/// Written as an element named objectType that contains its own child named objectType for Value.
/// For example, Value Invoice with two index values gives an objectType element whose children are
/// an objectType element with the text Invoice and an indexvalues element with two indexvalue
/// children.
/// </summary>
public class ObjectType
{
	public string Value { get; set; }
	public List<IndexValue> IndexValueList { get; set; } = new();

	public ObjectType()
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
		var n = xmlDoc.CreateElement("objectType");
		GenXmlAttributes(n);
		GenXmlElements(n);
		return n;
	}

	protected virtual void GenXmlAttributes(XmlPosElement xmlObjectType)
	{
	}

	protected virtual void GenXmlElements(XmlPosElement xmlObjectType)
	{
		if (xmlObjectType == null)
		{
			return;
		}
		var xmlDoc = xmlObjectType.OwnerDocument as XmlPosDocument;
		if (xmlDoc == null)
		{
			return;
		}
		Content.GenElement(xmlDoc, xmlObjectType, "objectType", Value);
		// The wrapper is appended even when the list is empty, so the output then holds an empty
		// indexvalues element. LoadXmlElements accepts both this wrapped form and bare indexvalue
		// children.
		var xmlIndexValues = xmlDoc.CreateElement("indexvalues");
		foreach(var indexvalue in IndexValueList)
		{
			xmlIndexValues.AppendChild(indexvalue.GenXml(xmlDoc, "indexvalue"));
		}
		xmlObjectType.AppendChild(xmlIndexValues);
	}

	public void LoadXml(XmlNode node, IValidation validation)
	{
		if (node == null)
		{
			return;
		}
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
		switch (name.ToLower())
		{
			// This case is reached for the inner objectType child, which sets Value. Because the
			// indexvalues case recurses through this same switch, it is also reached for an
			// objectType nested inside indexvalues.
			case "objecttype": 
				Value = element.InnerText;
				return true;
			case "indexvalues": 
				// The list is replaced, not cleared, so any indexvalue children read before this
				// element, or from an earlier indexvalues element, are discarded.
				IndexValueList = new List<IndexValue>();
				foreach (XmlNode child in element.ChildNodes)
				{
					// Recursing into this method lets each wrapped indexvalue reuse the case
					// below. Names that match no case are reported as subelements of the wrapper.
					if (!LoadXmlElements(child.Name, child, validation))
					{
						string err = $".loadxml() unknown subelement"+$" '{child.Name}' in '{element.Name}'";
						Log.Log.Warning(err);
						if (Content.UnknownElementIsLoadError)
						{ validation.Fail(this, GetType().FullName + err); }
					}
				}
				return true;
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
		return $"objectType objecttype='{Value}' indexvalues='{IndexValueList.Count}'";
	}
}
