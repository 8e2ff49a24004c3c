/*
 * Holds the state of one DDI task (import and storage directories, status flags and a
 * last-execution text) and moves it to and from XML. GenXml builds a "taskinfo" element and writes
 * each property as a child element whose name LoadXmlElements accepts again. Loading reads both
 * attributes and child elements under several alias names, compared after lower-casing. Unknown
 * names are always logged as warnings and are recorded in the validation only when the matching
 * Content flag is set. Primitive is neither written nor read by the XML methods.
 */
using System;

using ACL.Data;
using ACL.Imaging;
using ACL.Sys;

using BRARETIA.IO;
using BRARETIA.IO.Log;

namespace BRARETIA.IO.DDI {
   public class DDITaskInfo {

      /// <summary>
      /// Only the internal constructor assigns this, so an instance made by the public constructor
      /// or filled from XML keeps the default value.
      /// </summary>
      public DDIPrimitive Primitive { get; internal set; }
      public string ImportDirectory { get; set; }
      public string StorageDirectory { get; set; }
      public bool Persistent { get; set; }
      public bool IsDirty { get; set; }
      public bool Active { get; set; }
      public bool Alive { get; set; }
      public bool CanAcceptNewTasks { get; set; }
      /// <summary>
      /// Kept as plain text: copied unchanged from XML, written back unchanged, and used by
      /// ToString.
      /// </summary>
      public string LastExecution { get; set; }

      // Constructor ---------------------

      public DDITaskInfo() { }

      /// <summary>
      /// Create instance with DDI Primitive.
      /// </summary>
      /// <param name="primitive">Primitive</param>
      internal DDITaskInfo(DDIPrimitive primitive) {
         Primitive = primitive;
      }

      // Xml -----------------------------

      /// <summary>
      /// Create XML representation.
      /// </summary>
      /// <param name="xmlDoc">Xml document</param>
      /// <returns>Xml element</returns>
      public System.Xml.XmlNode GenXml(ACL.Sys.XmlPosDocument xmlDoc, bool verbose) {
         // The cast assumes the document creates XmlPosElement instances; a null xmlDoc fails here
         // with a NullReferenceException before any guard runs.
         var xmlTaskInfo = (ACL.Sys.XmlPosElement)xmlDoc.CreateElement("taskinfo");
         GenXmlAttributes(xmlTaskInfo, verbose);
         GenXmlElements(xmlTaskInfo, verbose);
         return xmlTaskInfo;
      }

      /// <summary>
      /// Set attributes of XML representation.
      /// </summary>
      /// <param name="xmlTaskInfo">XML Element</param>
      /// <returns>Void</returns>
      private void GenXmlAttributes(ACL.Sys.XmlPosElement xmlTaskInfo, bool verbose) {
      }

      /// <summary>
      /// Set elements of XML representation.
      /// </summary>
      /// <param name="xmlDoc">XML document</param>
      /// <param name="xmlTaskInfo">XML Element</param>
      /// <returns>Void</returns>
      private void GenXmlElements(ACL.Sys.XmlPosElement xmlTaskInfo, bool verbose) {
         if (xmlTaskInfo == null)
            return;
         // The document is taken from the element, so the child elements are created by the same
         // document that owns the taskinfo element.
         var xmlDoc = (ACL.Sys.XmlPosDocument)xmlTaskInfo.OwnerDocument;
         if (xmlDoc == null)
            return;
         Content.GenElement(xmlDoc, xmlTaskInfo, "importdir", ImportDirectory);
         Content.GenElement(xmlDoc, xmlTaskInfo, "storagedir", StorageDirectory);
         // bool.ToString gives "True" or "False", so the invariant upper-casing writes "TRUE" or
         // "FALSE" whatever the current culture is.
         Content.GenElement(xmlDoc, xmlTaskInfo, "persistent", Persistent.ToString().ToUpperInvariant());
         Content.GenElement(xmlDoc, xmlTaskInfo, "isdirty", IsDirty.ToString().ToUpperInvariant());
         Content.GenElement(xmlDoc, xmlTaskInfo, "active", Active.ToString().ToUpperInvariant());
         Content.GenElement(xmlDoc, xmlTaskInfo, "alive", Alive.ToString().ToUpperInvariant());
         Content.GenElement(xmlDoc, xmlTaskInfo, "canacceptnewtasks", CanAcceptNewTasks.ToString().ToUpperInvariant());
         Content.GenElement(xmlDoc, xmlTaskInfo, "lastexecution", LastExecution);
      }

      /// <summary>
      /// Load XML representation.
      /// </summary>
      /// <param name="xmlDoc">Xml document</param>
      /// <returns>Validation stuff</returns>
      public IValidation LoadXml(System.Xml.XmlNode xmlTaskInfo) {
         // Creates a fresh Validation so the caller can inspect any failures recorded during
         // loading.
         IValidation validation = new Validation();
         LoadXml(xmlTaskInfo, validation);
         return validation;
      }

      /// <summary>
      /// Load Xml int object.
      /// </summary>
      /// <param name="node">Xml node</param>
      /// <param name="validation">Validation object</param>
      public void LoadXml(System.Xml.XmlNode node, IValidation validation) {
         if (node == null)
            return;
         foreach (System.Xml.XmlAttribute attribute in node.Attributes) {
            // A false result means the name matched no case, or parsing threw and was caught. The
            // message is prefixed with the full type name only in the validation entry, not in the
            // log.
            if (!LoadXmlAttributes(attribute.Name, attribute.Value, validation)) {
               var message = ".loadxml() unknown attribute '" + attribute.Name + "'";
               Log.Log.Warning(message);
               if (Content.UnknownAttributeIsLoadError && validation != null)
                  validation.Fail(this, GetType().FullName + message, "");
            }
         }
         // A "#text" child is not handled in LoadXmlElements, so it is reported as unknown.
         // Comment nodes are accepted and skipped.
         foreach (System.Xml.XmlNode element in node.ChildNodes) {
            if (!LoadXmlElements(element.Name, element, validation)) {
               var message = ".loadxml() unknown element '" + element.Name + "'";
               Log.Log.Warning(message);
               if (Content.UnknownElementIsLoadError && validation != null)
                  validation.Fail(this, GetType().FullName + message, "");
            }
         }
      }

      /// <summary>
      /// Load attributes of XML representation and set object values.
      /// </summary>
      /// <param name="name">Xml name</param>
      /// <param name="val">Xml value</param>
      /// <param name="validation">Validation object</param>
      /// <returns>Void</returns>
      private bool LoadXmlAttributes(string name, string val, IValidation validation) {
         // An exception from Content.LoadBool is logged as critical, and the method returns false.
         // The caller then also logs the attribute as unknown.
         try {
            // A null name gives null, which matches no case and returns false. For example, "IDir"
            // becomes "idir" and sets ImportDirectory.
            switch (name?.ToLower()) {
               case "idir":
               case "importdir":
               case "importdirectory":
                  ImportDirectory = val;
                  return true;
               case "sdir":
               case "storagedir":
               case "storagedirectory":
                  StorageDirectory = val;
                  return true;
               case "persistent":
               case "p":
                  Persistent = Content.LoadBool(val);
                  return true;
               case "isdirty":
               case "d":
                  IsDirty = Content.LoadBool(val);
                  return true;
               case "ac":
               case "active":
                  Active = Content.LoadBool(val);
                  return true;
               case "al":
               case "alive":             
                  Alive = Content.LoadBool(val);
                  return true;
               case "cant":
               case "canacceptnewtasks":
               case "c":
                  CanAcceptNewTasks = Content.LoadBool(val);                  
                  return true;
               case "lexecution":
               case "le":
               case "lastexecution":
                  LastExecution = val;
                  return true;
            }
         }
         catch (Exception e) { Log.Log.Critical("LoadXmlAttributes", e); }
         return false;
      }

      /// <summary>
      /// Load elements of XML representation and set object values.
      /// </summary>
      /// <param name="name">Xml name</param>
      /// <param name="element">Xml element</param>
      /// <param name="validation">Validation object</param>
      /// <returns>Void</returns>
      protected virtual bool LoadXmlElements(string name, System.Xml.XmlNode element, IValidation validation) {
         // Being protected virtual, a derived class can add element names. There is no try/catch
         // here, so a parse exception leaves LoadXml and reaches its caller, unlike the attribute
         // path.
         if (element == null)
            return false;
         switch (name?.ToLower()) {
            case "idir":
            case "importdir":
            case "importdirectory":
               // InnerText joins the text of all descendants, so nested markup inside the element
               // is flattened into one string.
               ImportDirectory = element.InnerText;
               return true;
            case "sdir":
            case "storagedir":
            case "storagedirectory":
               StorageDirectory = element.InnerText;
               return true;
            case "persistent":
            case "p":
               Persistent = Content.LoadBool(element.InnerText);
               return true;
            case "isdirty":
            case "d":
               IsDirty = Content.LoadBool(element.InnerText);
               return true;
            case "ac":
            case "active":
               Active = Content.LoadBool(element.InnerText);
               return true;
            case "al":
            case "alive":
               Alive = Content.LoadBool(element.InnerText);
               return true;
            case "cant":
            case "canacceptnewtasks":
            case "c":
               CanAcceptNewTasks = Content.LoadBool(element.InnerText);
               return true;
            case "lexecution":
            case "le":
            case "lastexecution":
               LastExecution = element.InnerText;
               return true;
            // Only comments are skipped silently; every name not listed returns false and is
            // reported by LoadXml.
            case "#comment":
               return true;
         }
         return false;
      }

      /// <summary>
      /// A null LastExecution joins as empty, giving "info: ".
      /// </summary>
      public override string ToString() {
         return "info: " + LastExecution;
      }

   } // DDITaskInfo

} // BRARETIA.IO.DDI
