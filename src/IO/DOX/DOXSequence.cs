/*
 * Represents a tagged sequence of items owned by a level or by an item, with an optional
 * cardinality. LoadXml reads attributes through the shared DOXTagObject handling plus card, then
 * loads each child item element and appends it. Unknown attributes and elements are logged and,
 * when the Content flags ask for it, fail validation. GenXml writes the sequence back, trimming
 * its attributes to the tag alone when the sequence sits under a primitive attached to a request.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using ACL.Data;
using ACL.Sys;
using BRARETIA.IO.Log;

namespace BRARETIA.IO.DOX
{
   public class DOXSequence : DOXTagObject
   {
      /// <summary>
      /// Items keep document order. AppendItem adds duplicates, unlike the Append methods of
      /// DOXPrimitive.
      /// </summary>
      public readonly List<DOXItem> ItemList = new List<DOXItem>();

      /// <summary>
      /// Cardinality. Zero means unset, and GenXml doesn't write it.
      /// </summary>
      public uint Card { get; set; }

      internal DOXSequence(DOXLevel parentLevel) : base(parentLevel) { }
      internal DOXSequence(DOXItem parentItem) : base(parentItem) { }


      public void AppendItem(DOXItem item)
      {
         if (item == null) return;
         item.Parent = this;
         ItemList.Add(item);
      }


      /// <summary>
      /// Copies the descriptive attributes and the parent link only. ItemList is untouched, so the
      /// destination keeps its own items and gains none from the source.
      /// </summary>
      public static void Copy(DOXSequence sourceSequence, DOXSequence destinationSequence)
      {
         if (sourceSequence == null) return;
         if (destinationSequence == null) return;

         destinationSequence.Parent = sourceSequence.Parent;
         destinationSequence.Id = sourceSequence.Id;
         destinationSequence.Name = sourceSequence.Name;
         destinationSequence.Tag = sourceSequence.Tag;
         destinationSequence.Match = sourceSequence.Match;
         destinationSequence.AllowEmpty = sourceSequence.AllowEmpty;
         destinationSequence.Type = sourceSequence.Type;
         destinationSequence.Length = sourceSequence.Length;
         destinationSequence.VR = sourceSequence.VR;
         destinationSequence.VM = sourceSequence.VM;
         destinationSequence.CidRef = sourceSequence.CidRef;
         destinationSequence.Card = sourceSequence.Card;
      }


      public XmlNode GenXml(XmlPosDocument xmlDoc)
      {
         XmlPosElement xmlSequence = xmlDoc.CreateElement("sequence") as XmlPosElement;

         // b stays true unless the owning primitive has a Request. Inside a request, only the tag
         // attribute and the items are written.
         bool b = true;
         if (Primitive != null)
            if (Primitive.Request != null)
               b = false;

         if (b) if (!string.IsNullOrEmpty(Id)) xmlSequence.SetAttribute("id", Id);
         if (b) if (!string.IsNullOrEmpty(Name)) xmlSequence.SetAttribute("name", Name);
         if (!string.IsNullOrEmpty(Tag)) xmlSequence.SetAttribute("tag", Tag);
         if (b) if (Match != null) xmlSequence.SetAttribute("match", Match.Code);
         // Written even when false, as 'true' or 'false' lower-cased from bool.ToString.
         if (b) xmlSequence.SetAttribute("allowempty", AllowEmpty.ToString().ToLower());
         if (b) if (Type != null) xmlSequence.SetAttribute("type", Type.Name);
         if (b) if (VR != null) xmlSequence.SetAttribute("vr", VR.Code);
         if (b) if (!string.IsNullOrEmpty(VM)) xmlSequence.SetAttribute("vm", VM);
         // Length is written even when 0, unlike card.
         if (b) xmlSequence.SetAttribute("len", Length.ToString());
         if (b) if (!string.IsNullOrEmpty(CidRef)) xmlSequence.SetAttribute("cidref", CidRef);
         if (b) if (Card > 0) xmlSequence.SetAttribute("card", Card.ToString());

         if (ItemList != null)
         {
            foreach (DOXItem item in ItemList)
            {
               XmlNode xmlItem = item.GenXml(xmlDoc);
               xmlSequence.AppendChild(xmlItem);
            }
         }
         return xmlSequence;
      }


      /// <summary>
      /// All attributes are read before any child, so the sequence's own attributes are already set
      /// when its items load.
      /// </summary>
      public void LoadXml(XmlNode node, IValidation validation)
      {
         if (node == null) return;

         foreach (XmlAttribute attribute in node.Attributes)
         {
            if (!LoadXmlAttributes(attribute.Name, attribute.Value, validation))
            {
               string message = $".loadxml() unknown attribute '{attribute.Name}'";
               Log.Log.Warning(message);
               if (Content.UnknownAttributeIsLoadError && validation != null)
                  validation.Fail(this, GetType().FullName + message);
            }
         }

         foreach (XmlNode element in node.ChildNodes)
         {
            if (!LoadXmlElements(element.Name, element, validation))
            {
               string message = $".loadxml() unknown element '{element.Name}'";
               Log.Log.Warning(message);
               if (Content.UnknownElementIsLoadError && validation != null)
                  validation.Fail(this, GetType().FullName + message);
            }
         }
      }


      /// <summary>
      /// c, crd and card all set Card. Other names go to DOXTagObject, which returns false for
      /// anything it doesn't know.
      /// </summary>
      protected override bool LoadXmlAttributes(string name, string val, IValidation validation)
      {
         try
         {
            switch (name?.ToLower())
            {
               case "c":
               case "crd":
               case "card":
                  this.Card = Content.LoadUInt(val);
                  return true;
            }

            return base.LoadXmlAttributes(name, val, validation);
         }
         catch (Exception e) { Log.Log.Critical("LoadXmlAttributes", e); }
         return false;
      }


      /// <summary>
      /// Nested level elements and XML comments are accepted and skipped so they aren't reported as
      /// unknown. Any other name returns false and is reported by LoadXml.
      /// </summary>
      bool LoadXmlElements(string name, XmlNode element, IValidation validation)
      {
         if (element == null) return false;

         switch (name?.ToLower())
         {
            case "item":
               var xmlItem = new DOXItem(this);
               xmlItem.LoadXml(element, validation);
               AppendItem(xmlItem);
               return true;

            case "level":
               return true;

            case "#comment":
               return true;
         }
         return false;
      }

      public override string ToString()
      {
         return $"<sequence tag=\"{Tag}\" name=\"{Name}\">";
      }
   }
}
