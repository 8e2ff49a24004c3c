/*
 * Response listing the items of a folder as FolderContents entries, each written and read by that
 * type under a GetFolderContentsResponse root that carries a fixed xmlns attribute.
 */
namespace BRARETIA.IO.Windream;

using System.Xml;
using ACL.Sys;
using ACL.Data;

public class GetFolderContentsResponse : WindreamObject
{
	public List<FolderContents> FolderContentsList { get; set; } = new();

	public GetFolderContentsResponse()
	{
	}

	public override XmlNode GenXml(XmlPosDocument xmlDoc)
	{
		var n = xmlDoc.CreateElement("GetFolderContentsResponse");
		GenXmlAttributes(n);
		GenXmlElements(n);
		return n;
	}

	protected virtual void GenXmlAttributes(XmlPosElement xmlGetFolderContentsResponse)
	{
		if (xmlGetFolderContentsResponse == null)
		{
			return;
		}
		xmlGetFolderContentsResponse.SetAttribute("xmlns", "http://vendor.example/2009/ws/windream");
	}

	protected virtual void GenXmlElements(XmlPosElement xmlGetFolderContentsResponse)
	{
		if (xmlGetFolderContentsResponse == null)
		{
			return;
		}
		var xmlDoc = xmlGetFolderContentsResponse.OwnerDocument as XmlPosDocument;
		if (xmlDoc == null)
		{
			return;
		}
		// Entries are written in list order. An empty list writes a root with only its xmlns
		// attribute.
		foreach (var foldercontents in FolderContentsList)
		{
			xmlGetFolderContentsResponse.AppendChild(foldercontents.GenXml(xmlDoc));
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
			case "foldercontents": 
				// Each foldercontents element, matched in any letter case, becomes a new entry
				// appended after those already in the list.
				var foldercontents = new FolderContents();
				foldercontents.LoadXml(element, validation);
				FolderContentsList.Add(foldercontents);
				return true;
			case "#comment": 
				return true;
		}
		return false;
	}

	public override string ToString()
	{
		// The null-conditional with a fallback of 0 keeps ToString from throwing if the list
		// property has been set to null.
		return $"GetFolderContentsResponse FolderContents='{FolderContentsList?.Count ?? 0}'";
	}
}
