/*
 * Base for DOX elements and sequences: it holds the tag, its value metadata and a link to the
 * owning level or item. Primitive goes one step up that parent link to reach the owning primitive.
 * LoadXmlAttributes maps the shared attribute names, with aliases, onto the properties and signals
 * unknown or unresolvable values by returning false. IsTag and Compare let callers match tags
 * written with or without a comma and sort objects by name and tag.
 */
using System;
using System.Globalization;
using ACL.Data;
using BRARETIA.IO.Log;

namespace BRARETIA.IO.DOX
{
   public class DOXTagObject : IComparable
   {
      #region Properties
      internal DOXTagObject(DOXLevel parentLevel)
      {
         Parent = parentLevel;
      }


      internal DOXTagObject(DOXItem parentItem)
      {
         Parent = parentItem;
      }


      /// <summary>
      /// Resolved through the parent on each read. Null when Parent is unset or is neither a
      /// DOXLevel nor a DOXItem.
      /// </summary>
      public Primitive Primitive
      {
         get
         {
            if (Parent == null) return null;

            if (Parent is DOXLevel)
               return ((DOXLevel)Parent).Primitive;

            if (Parent is DOXItem)
               return ((DOXItem)Parent).Primitive;

            return null;
         }
      }


      /// <summary>
      /// Typed as object; Primitive and the ParentIs checks recognise only DOXLevel and DOXItem.
      /// </summary>
      public object Parent { get; set; }

      public bool ParentIsLevel => Parent is DOXLevel;
      public bool ParentIsItem => Parent is DOXItem;


      public bool IsElement => this is DOXElement;
      public bool IsSequence => this is DOXSequence;


      public string Tag { get; set; }

      /// <summary>
      /// Text before the first comma, e.g. '0010' for '0010,0020'. Null when Tag is empty or has no
      /// comma.
      /// </summary>
      public string TagGroup
      {
         get
         {
            if (string.IsNullOrEmpty(Tag) || !Tag.Contains(",")) return null;
            string[] split = Tag.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            if (split.Length > 0) return split[0];
            return null;
         }
      }


      /// <summary>
      /// The tag read as one hex number after removing the comma: '0010,0020' gives 0x00100020 =
      /// 1048608. Hex parsing fills all 32 bits, so '8000,0000' and above come out negative
      /// ('FFFF,FFFF' gives -1). 0 means no comma, a '&gt;' in the tag, or unparsable text.
      /// </summary>
      public int TagValue
      {
         get
         {
            if (string.IsNullOrEmpty(Tag) || !Tag.Contains(",")) return 0;
            if (Tag.Contains(">")) return 0;
            int value;
            if (!int.TryParse(Tag.Replace(",", "").Trim(), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value)) return 0;
            return value;
         }
      }


      public string Id { get; set; }
      public string Name { get; set; }

      public DOXMatches Match { get; set; }
      public bool AllowEmpty { get; set; }

      public DOXDataTypes Type { get; set; }
      public uint Length { get; set; }

      public DOXValueRepresentations VR { get; set; }

      public bool VRisPN => VR == DOXValueRepresentations.PN;
      public bool VRisDA => VR == DOXValueRepresentations.DA;
      public bool VRisDT => VR == DOXValueRepresentations.DT;


      public string VM { get; set; }


      /// <summary>
      /// Both GUI indices default to 1 when the attribute is absent.
      /// </summary>
      public uint RequestGUIIndex { get; set; } = 1;
      public uint ResponseGUIIndex { get; set; } = 1;


      public string CidRef { get; set; }

      /// <summary>
      /// Looked up again through DOXCidOrganizer on every read, including each HasCid check. Null
      /// when CidRef is empty.
      /// </summary>
      public DOXCid Cid
      {
         get
         {
            if (string.IsNullOrEmpty(CidRef)) return null;
            return DOXCidOrganizer.GetCid(CidRef);
         }
      }

      public bool HasCid => Cid != null;
      #endregion


      /// <summary>
      /// Returns false for unknown names and for match or type values that don't resolve; the
      /// property is still overwritten with null in that case. It also returns false for a
      /// non-empty unknown vr, while an empty vr is accepted with VR null. Exceptions from the
      /// Content loaders are logged and also give false.
      /// </summary>
      protected virtual bool LoadXmlAttributes(string name, string val, IValidation validation)
      {
         try
         {
            switch (name?.ToLower())
            {
               case "id":
                  this.Id = val;
                  return true;

               case "name":
                  this.Name = val;
                  return true;

               case "tag":
               case "src":
               case "source":
                  this.Tag = val;
                  return true;

               case "match":
                  this.Match = DOXMatches.Get(val);
                  if (Match == null) return false;
                  return true;

               case "allowempty":
                  this.AllowEmpty = Content.LoadBool(val);
                  return true;

               case "type":
                  this.Type = DOXDataTypes.Get(val);
                  if (Type == null) return false;
                  return true;

               case "len":
               case "length":
                  this.Length = Content.LoadUInt(val);
                  return true;

               case "vr":
                  VR = DOXValueRepresentations.Get(val);
                  if (VR == null && !string.IsNullOrEmpty(val)) return false;
                  return true;

               case "vm":
                  this.VM = val;
                  return true;

               case "requestguiindex":
               case "requestindex":
                  this.RequestGUIIndex = Content.LoadUInt(val);
                  return true;

               case "responseguiindex":
               case "responseindex":
                  this.ResponseGUIIndex = Content.LoadUInt(val);
                  return true;

               case "cidref":
                  this.CidRef = val;
                  return true;

            }
         }
         catch (Exception e) { Log.Log.Critical(nameof(LoadXmlAttributes), e); }
         return false;
      }


      /// <summary>
      /// Matches case-insensitively, then tries one alternate spelling: with the comma removed, or,
      /// for 8 characters, with a comma after the fourth. So Tag '0010,0020' matches '00100020',
      /// and Tag '00100020' matches '0010,0020'. Other lengths get no alternate.
      /// </summary>
      public bool IsTag(string tag)
      {
         if (string.IsNullOrEmpty(tag)) return false;
         if (string.IsNullOrEmpty(Tag)) return false;


         if (string.Equals(this.Tag, tag, StringComparison.OrdinalIgnoreCase))
         {
            return true;
         }

         string alttag = null;
         if (tag.Contains(","))
         {
            alttag = tag.Replace(",", "");
         }
         else if (tag.Length == 8)
         {
            alttag = tag.Substring(0, 4) + "," + tag.Substring(4, 4);
         }

         if (string.Equals(this.Tag, alttag, StringComparison.OrdinalIgnoreCase))
         {
            return true;
         }

         return false;
      }


      /// <summary>
      /// Objects that aren't DOXTagObject are treated as null, so they sort after this one (-1).
      /// </summary>
      public int CompareTo(object obj)
      {
         return CompareTo(obj as DOXTagObject);
      }


      public int CompareTo(DOXTagObject tagobj)
      {
         return Compare(this, tagobj);
      }


      /// <summary>
      /// Nulls sort last. Otherwise the order is ordinal by Name, then Tag, then TagGroup, and a
      /// null Name sorts before any non-null Name.
      /// </summary>
      public static int Compare(DOXTagObject tagobjA, DOXTagObject tagobjB)
      {
         if (tagobjA == null && tagobjB == null) return 0;
         if (tagobjA == null) return 1;
         if (tagobjB == null) return -1;

         int x = string.Compare(tagobjA.Name, tagobjB.Name, StringComparison.Ordinal);
         if (x != 0) return x;

         x = string.Compare(tagobjA.Tag, tagobjB.Tag, StringComparison.Ordinal);
         if (x != 0) return x;

         return string.Compare(tagobjA.TagGroup, tagobjB.TagGroup, StringComparison.Ordinal);
      }
   }
}
