/*
 * Represents one entry of an RSS channel and writes it as an item element, either detached into a
 * caller's document or as a standalone XML string with its own declaration. Title, link and
 * description are handed to the writer unconditionally, and the optional fields appear only when
 * set.
 */
using System;

namespace BRARETIA.IO.RSS
{
  public class RSSItem
  {
    /// <summary>
    /// Readonly owner; Content is reached through it and is null when the channel is null.
    /// </summary>
    public readonly RSSChannel Channel;

    public string Title;
    public string Link;
    public string Description;
    public string Author;
    public string Category;
    public string Comments;
    public string Enclosure;
    public string Guid;
    public DateTime PubDate;
    public string Source;

    public RSSContent Content
    {
      get
      {
        return Channel?.Content;
      }
    }

    public RSSItem(RSSChannel channel, string title, string link, string description)
    {
      Channel = channel;

      Title = title;
      Link = link;
      Description = description;
    }

    public string GenXml()
    {
      ACL.Sys.XmlPosDocument xmlDoc = new ACL.Sys.XmlPosDocument();
      // The declaration uses the static RSSContent encoding, not the channel's Content, so this
      // works without a channel.
      System.Xml.XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", RSSContent.XmlEncoding.WebName, null);
      xmlDoc.AppendChild(xmldecl);

      System.Xml.XmlNode xmlRoot = GenXml(xmlDoc);
      xmlDoc.AppendChild(xmlRoot);

      return xmlDoc.OuterXml;
    }
    public System.Xml.XmlNode GenXml(ACL.Sys.XmlPosDocument xmlDoc)
    {
      ACL.Sys.XmlPosElement xmlItem = (ACL.Sys.XmlPosElement)xmlDoc.CreateElement("item");

      GenXmlAttributes(xmlItem);

      GenXmlElements(xmlItem);

      return xmlItem;
    }
    /// <summary>
    /// Virtual hooks let subclasses add attributes or elements to the item; the base adds no
    /// attributes.
    /// </summary>
    protected virtual void GenXmlAttributes(ACL.Sys.XmlPosElement xmlItem)
    {
    }
    protected virtual void GenXmlElements(ACL.Sys.XmlPosElement xmlItem)
    {
      if (xmlItem == null)
      {
        return;
      }

      ACL.Sys.XmlPosDocument xmlDoc = (ACL.Sys.XmlPosDocument)xmlItem.OwnerDocument;
      if (xmlDoc == null)
      {
        return;
      }

      // These three are passed even when null or empty; what GenElement does with such values
      // decides whether they appear.
      RSSContent.GenElement(xmlDoc, xmlItem, "title", Title);
      RSSContent.GenElement(xmlDoc, xmlItem, "link", Link);
      RSSContent.GenElement(xmlDoc, xmlItem, "description", Description);
      if (!string.IsNullOrEmpty(Author))
      {
        RSSContent.GenElement(xmlDoc, xmlItem, "author", Author);
      }
      if (!string.IsNullOrEmpty(Category))
      {
        RSSContent.GenElement(xmlDoc, xmlItem, "category", Category);
      }
      if (!string.IsNullOrEmpty(Comments))
      {
        RSSContent.GenElement(xmlDoc, xmlItem, "comments", Comments);
      }
      if (!string.IsNullOrEmpty(Enclosure))
      {
        RSSContent.GenElement(xmlDoc, xmlItem, "enclosure", Enclosure);
      }
      if (!string.IsNullOrEmpty(Guid))
      {
        RSSContent.GenElement(xmlDoc, xmlItem, "guid", Guid);
      }
      // default(DateTime) marks an unset date. The "R" format prints RFC 1123 text without
      // converting the time zone, so PubDate is expected to hold UTC.
      if (PubDate != default(DateTime))
      {
        RSSContent.GenElement(xmlDoc, xmlItem, "pubDate", PubDate.ToString("R"));
      }
      if (!string.IsNullOrEmpty(Source))
      {
        RSSContent.GenElement(xmlDoc, xmlItem, "source", Source);
      }
    }
  }
}
