/*
 * Holds the levels, cids and layouts of one DOX primitive and moves them between those lists and
 * XML. Loading lower-cases each child element's name and dispatches on it to a level subclass, a
 * cid or a layout. It then hands the new object to the matching Append method, which links it back
 * to this primitive before adding it. Generation writes the base class's elements first, then
 * walks the three lists in the fixed order levels, cids, layouts. LevelMatrix and LevelTimebar are
 * views built over LevelList; the timebar is built on its first read and then kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using ACL.Data;
using ACL.Sys;
using BRARETIA.IO.Log;

namespace BRARETIA.IO.DOX
{
   public abstract class DOXPrimitive : Primitive
   {
      /// <summary>
      /// Levels in load or append order. AppendLevel skips any level that Contains already finds,
      /// so repeated appends leave one entry.
      /// </summary>
      public readonly List<DOXLevel> LevelList = new List<DOXLevel>();
      public readonly List<DOXCid> CidList = new List<DOXCid>();
      public readonly List<DOXLayout> LayoutList = new List<DOXLayout>();

      /// <summary>
      /// Cache for LevelTimebar. It stays null until the first read that finds LevelList non-empty.
      /// </summary>
      DOXLevelTimebar _LevelTimebar;


      #region Levels
      public bool HasLevels
      {
         get
         {
            var list = LevelList;
            if (list == null) return false;

            return list.Any();
         }
      }

      public DOXLevel FirstLevel
      {
         get
         {
            var list = LevelList;
            if (list == null) return null;

            return list.FirstOrDefault();
         }
      }

      public DOXLevel LastLevel
      {
         get
         {
            var list = LevelList;
            if (list == null) return null;

            return list.LastOrDefault();
         }
      }


      /// <summary>
      /// Builds a new matrix on every read, so a matrix taken earlier won't include levels appended
      /// since. Null when there are no levels.
      /// </summary>
      public DOXLevelMatrix LevelMatrix
      {
         get
         {
            var list = LevelList;
            if (list.IsNullOrEmpty()) return null;

            return new DOXLevelMatrix(this, list);
         }
      }

      /// <summary>
      /// Built on the first read that finds levels, then returned from _LevelTimebar on every later
      /// read. While LevelList is empty, each read returns null and nothing is cached.
      /// </summary>
      public DOXLevelTimebar LevelTimebar
      {
         get
         {
            if (_LevelTimebar == null)
            {
               var list = LevelList;
               if (list.IsNullOrEmpty()) return null;

               _LevelTimebar = new DOXLevelTimebar(list);
            }
            return _LevelTimebar;
         }
      }

      /// <summary>
      /// Parent is set before the duplicate check, so appending a level already in the list still
      /// re-links it to this primitive but adds no second entry. A null level is ignored.
      /// </summary>
      public void AppendLevel(DOXLevel level)
      {
         if (level == null) return;
         level.Parent = this;
         if (!LevelList.Contains(level))
            LevelList.Add(level);
      }
      #endregion


      #region Cids
      public bool HasCids
      {
         get
         {
            var list = CidList;
            if (list == null) return false;

            return list.Any();
         }
      }

      public DOXCid FirstCid
      {
         get
         {
            var list = CidList;
            if (list == null) return null;

            return list.FirstOrDefault();
         }
      }

      public DOXCid LastCid
      {
         get
         {
            var list = CidList;
            if (list == null) return null;

            return list.LastOrDefault();
         }
      }

      public void AppendCid(DOXCid cid)
      {
         if (cid == null) return;
         cid.Parent = this;
         if (!CidList.Contains(cid))
            CidList.Add(cid);
      }
      #endregion


      #region Layouts
      public bool HasLayouts
      {
         get
         {
            var list = LayoutList;
            if (list == null) return false;

            return list.Any();
         }
      }

      public DOXLayout FirstLayout
      {
         get
         {
            var list = LayoutList;
            if (list == null) return null;

            return list.FirstOrDefault();
         }
      }

      public DOXLayout LastLayout
      {
         get
         {
            var list = LayoutList;
            if (list == null) return null;

            return list.LastOrDefault();
         }
      }

      /// <summary>
      /// Unlike levels and cids, a layout is linked through its Primitive property rather than
      /// through Parent.
      /// </summary>
      public void AppendLayout(DOXLayout layout)
      {
         if (layout == null) return;
         layout.Primitive = this;
         if (!LayoutList.Contains(layout))
            LayoutList.Add(layout);
      }

      #endregion


      #region Xml
      protected override void GenXmlAttributes(XmlPosElement xmlPrimitive, bool verbose)
      {
         if (xmlPrimitive == null) return;

         base.GenXmlAttributes(xmlPrimitive, verbose);
      }


      /// <summary>
      /// Base elements come first, then every level, cid and layout in list order. If the owner
      /// document isn't an XmlPosDocument, only the base elements are written.
      /// </summary>
      protected override void GenXmlElements(XmlPosElement xmlPrimitive, bool verbose)
      {
         if (xmlPrimitive == null) return;

         base.GenXmlElements(xmlPrimitive, verbose);

         var xmlDoc = xmlPrimitive.OwnerDocument as XmlPosDocument;
         if (xmlDoc == null) return;

         if (LevelList != null)
         {
            foreach (var level in LevelList)
            {
               var xmlLevel = level.GenXml(xmlDoc);
               xmlPrimitive.AppendChild(xmlLevel);
            }
         }

         if (CidList != null)
         {
            foreach (var cid in CidList)
            {
               var xmlCid = cid.GenXml(xmlDoc);
               xmlPrimitive.AppendChild(xmlCid);
            }
         }

         if (LayoutList != null)
         {
            foreach (var layout in LayoutList)
            {
               var xmlLayout = layout.GenXml(xmlDoc);
               xmlPrimitive.AppendChild(xmlLayout);
            }
         }
      }


      protected override bool LoadXmlAttributes(string name, string val, IValidation validation)
      {
         return base.LoadXmlAttributes(name, val, validation);
      }


      /// <summary>
      /// Names are matched lower-cased, so 'Study' and 'STUDY' both load a DOXStudy. True means the
      /// element was consumed; any unmatched name goes to the base class.
      /// </summary>
      protected override bool LoadXmlElements(string name, XmlNode element, IValidation validation)
      {
         if (element == null) return false;
         var nodename = name?.ToLower();

         switch (nodename)
         {
            // Generic level elements go through DOXLevel.Load rather than through one fixed
            // subclass.
            case "level":
               var xmlLevel = DOXLevel.Load((Primitive)this, element, validation);
               AppendLevel(xmlLevel);
               return true;

            // 'ae' is the short name for an application level, the same name
            // DOXQRLevels.Application carries.
            case "ae":
            case "application":
               var level = new DOXApplication(this);
               level.LoadXml(element, validation);
               AppendLevel(level);

               return true;

            case "transaction":
               var tlevel = new DOXTransaction(this);
               tlevel.LoadXml(element, validation);
               AppendLevel(tlevel);
               return true;

            case "history":
               var hlevel = new DOXHistory(this);
               hlevel.LoadXml(element, validation);
               AppendLevel(hlevel);
               return true;

            case "patient":
               var plevel = new DOXPatient(this);
               plevel.LoadXml(element, validation);
               AppendLevel(plevel);
               return true;

            case "study":
               var slevel = new DOXStudy(this);
               slevel.LoadXml(element, validation);
               AppendLevel(slevel);
               return true;

            case "series":
               var sslevel = new DOXSeries(this);
               sslevel.LoadXml(element, validation);
               AppendLevel(sslevel);
               return true;

            case "image":
               var ilevel = new DOXImage(this);
               ilevel.LoadXml(element, validation);
               AppendLevel(ilevel);
               return true;

            // Besides joining CidList, each loaded cid is passed to DOXCidOrganizer.RegisterCid.
            // DOXTagObject.Cid resolves CidRef values through DOXCidOrganizer.GetCid.
            case "cid":
               var xmlCid = new DOXCid();
               xmlCid.LoadXml(element, validation);
               AppendCid(xmlCid);
               DOXCidOrganizer.RegisterCid(xmlCid);
               return true;

            case "layout":
               var xmlLayout = new DOXLayout(this);
               xmlLayout.LoadXml(element, validation);
               AppendLayout(xmlLayout);
               return true;
         }

         return base.LoadXmlElements(name, element, validation);
      }
      #endregion
   }
}
