/*
 * Request for the contents of one folder, written as a GetFolderContents element with a fixed
 * xmlns attribute and a single wdpath child. It is read back by lower-cased element name: XML
 * comments are skipped, and any other attribute or element name is reported back as not handled.
 */
namespace BRARETIA.IO.Windream;

using System.Xml;
using ACL.Sys;
using ACL.Data;

public class GetFolderContents : WindreamObject
{
	public string WDPath { get; set; }

	public GetFolderContents()
	{
	}

	public override XmlNode GenXml(XmlPosDocument xmlDoc)
	{
		var n = xmlDoc.CreateElement("GetFolderContents");
		GenXmlAttributes(n);
		GenXmlElements(n);
		return n;
	}

	protected virtual void GenXmlAttributes(XmlPosElement xmlGetFolderContents)
	{
		if (xmlGetFolderContents == null)
		{
			return;
		}
		xmlGetFolderContents.SetAttribute("xmlns", "http://vendor.example/2009/ws/windream");
	}

	protected virtual void GenXmlElements(XmlPosElement xmlGetFolderContents)
	{
		if (xmlGetFolderContents == null)
		{
			return;
		}
		var xmlDoc = xmlGetFolderContents.OwnerDocument as XmlPosDocument;
		if (xmlDoc == null)
		{
			return;
		}
		// WDPath is the only value this class writes.
		Content.GenElement(xmlDoc, xmlGetFolderContents, "wdpath", this.WDPath);
	}

	protected override bool LoadXmlAttributes(string name, string val, IValidation validation)
	{
		try
		{
			// An exception here is logged as critical, and the name then counts as not handled.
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
			case "wdpath": 
				WDPath = element.InnerText;
				return true;
			case "#comment": 
				return true;
		}
		return false;
	}

	public override string ToString()
	{
		return $"GetFolderContents wdpath='{WDPath}'";
	}
}
