/*
 * Response holding at most one Document, written under a GetDocumentByPathResponse root with a
 * fixed xmlns attribute and read back through the overridden WindreamObject hooks. The document's
 * own content is handled by Document.GenXml and Document.LoadXml.
 */
namespace BRARETIA.IO.Windream;

using System.Xml;
using ACL.Sys;
using ACL.Data;

public class GetDocumentByPathResponse : WindreamObject
{
	public Document Document { get; set; }

	public GetDocumentByPathResponse()
	{
	}

	public override XmlNode GenXml(XmlPosDocument xmlDoc)
	{
		var n = xmlDoc.CreateElement("GetDocumentByPathResponse");
		GenXmlAttributes(n);
		GenXmlElements(n);
		return n;
	}

	protected virtual void GenXmlAttributes(XmlPosElement xmlGetDocumentByPathResponse)
	{
		if (xmlGetDocumentByPathResponse == null)
		{
			return;
		}
		xmlGetDocumentByPathResponse.SetAttribute("xmlns", "http://vendor.example/2009/ws/windream");
	}

	protected virtual void GenXmlElements(XmlPosElement xmlGetDocumentByPathResponse)
	{
		if (xmlGetDocumentByPathResponse == null)
		{
			return;
		}
		var xmlDoc = xmlGetDocumentByPathResponse.OwnerDocument as XmlPosDocument;
		if (xmlDoc == null)
		{
			return;
		}
		// With no document set, only the root and its xmlns attribute are written.
		if (this.Document != null)
		{
			xmlGetDocumentByPathResponse.AppendChild(this.Document.GenXml(xmlDoc));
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
			case "document": 
				// A fresh Document is made for each document element, so the last one in the input
				// wins.
				this.Document = new Document();
				this.Document.LoadXml(element, validation);
				return true;
			case "#comment": 
				return true;
		}
		return false;
	}

	public override string ToString()
	{
		// Embeds Document.ToString(), which shows its path and object type.
		return $"GetDocumentByPathResponse Document='{this.Document}'";
	}
}
