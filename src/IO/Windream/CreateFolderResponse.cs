/*
 * Response carrying at most one AddedFolder. It is written under a CreateFolderResponse root that
 * holds a fixed xmlns attribute, and read back through the WindreamObject load hooks overridden
 * here.
 */
namespace BRARETIA.IO.Windream;

using System.Xml;
using ACL.Sys;
using ACL.Data;

public class CreateFolderResponse : WindreamObject
{
	public AddedFolder AddedFolder { get; set; }

	public CreateFolderResponse()
	{
	}

	public override XmlNode GenXml(XmlPosDocument xmlDoc)
	{
		var n = xmlDoc.CreateElement("CreateFolderResponse");
		GenXmlAttributes(n);
		GenXmlElements(n);
		return n;
	}

	protected virtual void GenXmlAttributes(XmlPosElement xmlCreateFolderResponse)
	{
		if (xmlCreateFolderResponse == null)
		{
			return;
		}
		xmlCreateFolderResponse.SetAttribute("xmlns", "http://vendor.example/2009/ws/windream");
	}

	protected virtual void GenXmlElements(XmlPosElement xmlCreateFolderResponse)
	{
		if (xmlCreateFolderResponse == null)
		{
			return;
		}
		var xmlDoc = xmlCreateFolderResponse.OwnerDocument as XmlPosDocument;
		if (xmlDoc == null)
		{
			return;
		}
		// With no folder set, the root is written with no children.
		if (this.AddedFolder != null)
		{
			xmlCreateFolderResponse.AppendChild(this.AddedFolder.GenXml(xmlDoc));
		}
	}

	protected override bool LoadXmlAttributes(string name, string val, IValidation validation)
	{
		// An exception while matching is logged as critical, and the attribute then counts as
		// unknown because control falls through to return false.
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
			case "addedfolder": 
				// A new instance is made for each element, so a second addedfolder element
				// replaces the first rather than merging into it.
				this.AddedFolder = new AddedFolder();
				this.AddedFolder.LoadXml(element, validation);
				return true;
			case "#comment": 
				return true;
		}
		return false;
	}

	public override string ToString()
	{
		return $"CreateFolderResponse AddedFolder='{this.AddedFolder}'";
	}
}
