/*
 * Request naming a document by its path and version. It is written as a GetDocumentByPath element
 * with a fixed xmlns attribute and wdpath and version children, and read back by name through the
 * WindreamObject hooks.
 */
namespace BRARETIA.IO.Windream;

using System.Xml;
using ACL.Sys;
using ACL.Data;

public class GetDocumentByPath : WindreamObject
{
	/// <summary>
	/// These are plain public fields rather than properties, unlike the other records in this
	/// group.
	/// </summary>
	public string WDPath;
	public string Version;

	public GetDocumentByPath()
	{
	}

	public override XmlNode GenXml(XmlPosDocument xmlDoc)
	{
		var n = xmlDoc.CreateElement("GetDocumentByPath");
		GenXmlAttributes(n);
		GenXmlElements(n);
		return n;
	}

	protected virtual void GenXmlAttributes(XmlPosElement xmlGetDocumentByPath)
	{
		if (xmlGetDocumentByPath == null)
		{
			return;
		}
		xmlGetDocumentByPath.SetAttribute("xmlns", "http://vendor.example/2009/ws/windream");
	}

	protected virtual void GenXmlElements(XmlPosElement xmlGetDocumentByPath)
	{
		if (xmlGetDocumentByPath == null)
		{
			return;
		}
		var xmlDoc = xmlGetDocumentByPath.OwnerDocument as XmlPosDocument;
		if (xmlDoc == null)
		{
			return;
		}
		Content.GenElement(xmlDoc, xmlGetDocumentByPath, "wdpath", this.WDPath);
		Content.GenElement(xmlDoc, xmlGetDocumentByPath, "version", Version);
	}

	protected override bool LoadXmlAttributes(string name, string val, IValidation validation)
	{
		try
		{
			// Only xmlns is claimed, and any other attribute name returns false.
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
		// Element names are lower-cased before matching, so wdpath and version are accepted in any
		// letter case. Comments are skipped.
		switch (name.ToLower())
		{
			case "wdpath": 
				this.WDPath = element.InnerText;
				return true;
			case "version": 
				Version = element.InnerText;
				return true;
			case "#comment": 
				return true;
		}
		return false;
	}

	public override string ToString()
	{
		return $"GetDocumentByPath wdpath='{WDPath}' version='{Version}'";
	}
}
