/*
 * Wraps a DOX request around one primitive, a data or a find element, plus an optional option
 * code. The level, cid and layout accessors forward to that primitive, so they are empty or null
 * until an element has been loaded or Primitive has been set. Generation adds the option attribute
 * and appends the primitive's element after the base request's own elements. Loading maps the
 * data/find element names and the option attribute back onto these properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using ACL.Data;
using BRARETIA.IO.Log;

namespace BRARETIA.IO.DOX
{
   public class DOXRequest : Request
   {
      public DOXOptions Option { get; set; }
      public DOXPrimitive Primitive { get; set; }


      /// <summary>
      /// Without a primitive this returns a new empty list on each read, so items added to it are
      /// lost.
      /// </summary>
      public List<DOXLevel> LevelList =>
         Primitive?.LevelList ?? new List<DOXLevel>();

      public bool HasLevels
      {
         get
         {
            var list = LevelList;
            if (list == null) return false;

            return list.Any();
         }
      }

      public DOXLevel FirstLevel =>
         Primitive?.FirstLevel;

      public DOXLevel LastLevel =>
         Primitive?.LastLevel;

      public DOXLevelMatrix LevelMatrix =>
         Primitive?.LevelMatrix;

      public DOXLevelTimebar LevelTimebar =>
         Primitive?.LevelTimebar;


      /// <summary>
      /// Unlike LevelList and LayoutList, this yields null rather than an empty list when Primitive
      /// is null.
      /// </summary>
      public List<DOXCid> CidList =>
         Primitive?.CidList;

      public bool HasCids =>
         Primitive?.HasCids ?? false;

      public DOXCid FirstCid =>
         Primitive?.FirstCid;

      public DOXCid LastCid =>
         Primitive?.LastCid;


      public List<DOXLayout> LayoutList =>
         Primitive?.LayoutList ?? new List<DOXLayout>();

      public bool HasLayouts =>
         Primitive?.HasLayouts ?? false;

      public DOXLayout FirstLayout =>
         Primitive?.FirstLayout;

      public DOXLayout LastLayout =>
         Primitive?.LastLayout;

      #region Properties
      public bool IsPatientRoot => ClassName == ClassNames.DOXPatientRoot;
      public bool IsStudyRoot => ClassName == ClassNames.DOXStudyRoot;
      public bool IsAdHoc => ClassName == ClassNames.DOXAdHoc;
      public bool IsHistoryQuery => ClassName == ClassNames.DOXHistoryQuery;

      #endregion


      #region Constructors
      public DOXRequest(Content content) : base(content)
      {
         // nothing to do
      }
      #endregion


      #region Xml
      /// <summary>
      /// Returns before writing anything, base elements included, when the owner document isn't an
      /// XmlPosDocument.
      /// </summary>
      protected override void GenXmlElements(ACL.Sys.XmlPosElement xmlRequest, bool verbose)
      {
         if (xmlRequest == null) return;

         var xmlDoc = xmlRequest.OwnerDocument as ACL.Sys.XmlPosDocument;
         if (xmlDoc == null) return;

         base.GenXmlElements(xmlRequest, verbose);

         if (Primitive != null)
         {
            var xmlPrimitive = Primitive.GenXml(xmlDoc, verbose) as ACL.Sys.XmlPosElement;
            xmlRequest.AppendChild(xmlPrimitive);
         }
      }


      protected override void GenXmlAttributes(ACL.Sys.XmlPosElement xmlRequest, bool verbose)
      {
         base.GenXmlAttributes(xmlRequest, verbose);

         if (Option != null)
            xmlRequest.SetAttribute("option", Option.Code);
      }


      /// <summary>
      /// A later data or find element replaces an earlier one, since Primitive holds only one.
      /// </summary>
      protected override bool LoadXmlElements(string name, XmlNode element, IValidation validation)
      {
         if (element == null) return false;

         switch (name?.ToLower())
         {
            case "data":
            case "d":
               Primitive = new DOXData(this);
               Primitive.LoadXml(element, validation);
               return true;

            case "find":
            case "f":
               Primitive = new DOXFind(this);
               Primitive.LoadXml(element, validation);
               return true;
         }

         return base.LoadXmlElements(name, element, validation);
      }


      /// <summary>
      /// An unknown option value is logged and may fail validation, but the attribute still counts
      /// as handled and Option becomes null. Exceptions are logged and reported as unhandled by
      /// returning false.
      /// </summary>
      protected override bool LoadXmlAttributes(string name, string val, IValidation validation)
      {
         try
         {
            switch (name?.ToLower())
            {
               case "option":
               case "o":
                  var option = DOXOptions.Get(val);
                  if (option == null)
                  {
                     var message = ".loadxml() unknown attributevalue" + $" '{name}'='{val}'";
                     Log.Log.Warning(message);
                     if (Content.UnknownAttributeValueIsLoadError && validation != null)
                        validation.Fail(this, GetType().FullName + message + "'");
                  }
                  Option = option;
                  return true;
            }

            return base.LoadXmlAttributes(name, val, validation);
         }
         catch (Exception e) { Log.Log.Critical(nameof(LoadXmlAttributes), e); }
         return false;
      }
      #endregion
   }
}
