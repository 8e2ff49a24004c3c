/*
 * Wraps a DOX response around one DOXData element. It forwards level, cid and layout access to
 * that element, and writes or reads it after the base response's own XML.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using ACL.Data;

namespace BRARETIA.IO.DOX
{
   public class DOXResponse : Response
   {
      public DOXData Data { get; set; }

      /// <summary>
      /// These list accessors return a fresh empty list when Data is null, so anything added to
      /// that list doesn't persist.
      /// </summary>
      public List<DOXLevel> LevelList =>
          Data?.LevelList ?? new List<DOXLevel>();

      public DOXLevel FirstLevel =>
          Data?.FirstLevel;

      public DOXLevel LastLevel =>
          Data?.LastLevel;

      public DOXLevelMatrix LevelMatrix =>
          Data?.LevelMatrix;

      public DOXLevelTimebar LevelTimebar =>
          Data?.LevelTimebar;


      public List<DOXCid> CidList =>
          Data?.CidList ?? new List<DOXCid>();

      public DOXCid FirstCid =>
          Data?.FirstCid;

      public DOXCid LastCid =>
          Data?.LastCid;


      public List<DOXLayout> LayoutList =>
          Data?.LayoutList ?? new List<DOXLayout>();

      public DOXLayout FirstLayout =>
          Data?.FirstLayout;

      public DOXLayout LastLayout =>
          Data?.LastLayout;

      #region Properties
      public bool IsPatientRoot => ClassName == ClassNames.DOXPatientRoot;
      public bool IsStudyRoot => ClassName == ClassNames.DOXStudyRoot;
      public bool IsAdHoc => ClassName == ClassNames.DOXAdHoc;
      public bool IsHistoryQuery => ClassName == ClassNames.DOXHistoryQuery;
      #endregion


      #region Constructors
      public DOXResponse(Content content) : base(content)
      {
         // nothing to do
      }
      #endregion


      #region Xml
      /// <summary>
      /// Returns before writing anything, base elements included, when the owner document isn't an
      /// XmlPosDocument.
      /// </summary>
      protected override void GenXmlElements(ACL.Sys.XmlPosElement xmlResponse, bool verbose)
      {
         if (xmlResponse == null) return;

         var xmlDoc = xmlResponse.OwnerDocument as ACL.Sys.XmlPosDocument;
         if (xmlDoc == null) return;

         base.GenXmlElements(xmlResponse, verbose);

         if (Data != null)
         {
            var xmlData = Data.GenXml(xmlDoc, verbose) as ACL.Sys.XmlPosElement;
            xmlResponse.AppendChild(xmlData);
         }
      }


      protected override bool LoadXmlElements(string name, XmlNode element, IValidation validation)
      {
         if (element == null) return false;

         // The long name "data" and the short name "d" (written when not verbose), as in requests.
         if (name?.ToLower() == "data" || name?.ToLower() == "d")
         {
            // A second data element replaces the first instead of merging into it.
            Data = new DOXData(this);
            Data.LoadXml(element, validation);
            return true;
         }
         return base.LoadXmlElements(name, element, validation);
      }
      #endregion
   }
}
