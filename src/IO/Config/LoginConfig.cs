using System;
using System.IO;

using ACL.Data;
using ACL.Imaging;
using ACL.Sys;

namespace BRARETIA.IO.Config {
   /// <summary>
   /// Class represents login configuration.
   /// </summary>
   public class LoginConfig {

      #region Properties

      /// Default check of password change in days.
      public uint DefaultDays { get; set; } = 60;

      /// Login need.
      public bool Need { get; set; }

      /// Master password of ward.
      public string MasterPassword { get; set; }

      /// Password change check.
      public bool PasswordChangeCheck { get; set; }

      /// Password change check in days.
      public uint PasswordChangeDays { get; set; }

      /// Token need.
      public bool TokenNeed { get; set; }

      /// Tolerance time after token expired.
      public uint TokenTolerance { get; set; } = 60;

      /// Domain for AD login.
      public string Domain { get; set; }

      #endregion

      #region Contructors

      /// <summary>
      /// Initialize a new instance.
      /// </summary>
      public LoginConfig() {
      }
      #endregion

      #region Xml

      /// <summary>
      /// Create XML representation.
      /// </summary>
      /// <param name="xmlDoc">XML Document</param>
      /// <returns>XML element</returns>
      public System.Xml.XmlNode GenXml(ACL.Sys.XmlPosDocument xmlDoc, String xmlname) {
         // A null or empty name falls back to "login", so the element always has a name.
         if (string.IsNullOrEmpty(xmlname))
            xmlname = "login";
         // Throws when xmlDoc is null, because there is no guard before the dereference.
         ACL.Sys.XmlPosElement xmlLoginConfig = (ACL.Sys.XmlPosElement)xmlDoc.CreateElement(xmlname);
         GenXmlAttributes(xmlLoginConfig);
         GenXmlElements(xmlLoginConfig);
         return xmlLoginConfig;
      }

      /// <summary>
      /// Set attributes of XML representation.
      /// </summary>
      /// <param name="xmlLoginConfig">XML Element</param>
      /// <returns>Void</returns>
      private void GenXmlAttributes(ACL.Sys.XmlPosElement xmlLoginConfig) {
      }

      /// <summary>
      /// Set elements of XML representation.
      /// </summary>
      /// <param name="xmlDoc">XML document</param>
      /// <param name="xmlLoginConfig">XML Element</param>
      /// <returns>Void</returns>
      private void GenXmlElements(ACL.Sys.XmlPosElement xmlLoginConfig) {
         if (xmlLoginConfig == null)
            return;
         ACL.Sys.XmlPosDocument xmlDoc = (ACL.Sys.XmlPosDocument)xmlLoginConfig.OwnerDocument;
         if (xmlDoc == null)
            return;
         // Booleans are written in lowercase here, unlike the uppercase form DDITaskInfo writes.
         Content.GenElement(xmlDoc, xmlLoginConfig, "need", Need.ToString().ToLower());
         Content.GenElement(xmlDoc, xmlLoginConfig, "defaultdays", DefaultDays.ToString());
         // The value is written exactly as it is held in the property.
         Content.GenElement(xmlDoc, xmlLoginConfig, "masterpassword", MasterPassword);
         Content.GenElement(xmlDoc, xmlLoginConfig, "passwordchangecheck", PasswordChangeCheck.ToString().ToLower());
         Content.GenElement(xmlDoc, xmlLoginConfig, "passwordchangedays", PasswordChangeDays.ToString());
         Content.GenElement(xmlDoc, xmlLoginConfig, "tokenneed", TokenNeed.ToString().ToLower());
         Content.GenElement(xmlDoc, xmlLoginConfig, "tokentolerance", TokenTolerance.ToString());
         Content.GenElement(xmlDoc, xmlLoginConfig, "domain", Domain);
      }

      /// <summary>
      /// Load from Xml file.
      /// </summary>
      /// <param name="xmlfilename">Xml filename</param>
      /// <param name="validation">Validation object</param>
      /// <returns>Void</returns>
      public void LoadXmlFile(string xmlfilename, IValidation validation) {
         // An empty path returns without recording a validation failure, whereas a missing file
         // does record one.
         if (string.IsNullOrEmpty(xmlfilename))
            return;
         if (!File.Exists(xmlfilename)) {
            if (validation != null)
               validation.Fail(xmlfilename, "File '" + xmlfilename + "' not found", xmlfilename);
            return;
         }
         // The path is made absolute so that log and validation messages name the exact file that
         // was read.
         xmlfilename = new FileInfo(xmlfilename).FullName;
         ACL.Sys.XmlPosDocument xmlDoc = new ACL.Sys.XmlPosDocument();
         try {
            // When loading fails, the error is recorded and loading still continues; the empty
            // document is then skipped by the DocumentElement check.
            xmlDoc.LoadFromFile(xmlfilename);
         }
         catch (Exception e) {
            if (validation != null)
               validation.Fail(xmlfilename, e.ToString());
            Log.Log.Error("LoadXmlFile-Exception", e);
         }
         LoadXml(xmlDoc, validation);
      }

      /// <summary>
      /// Load Xml document.
      /// </summary>
      /// <param name="xmlDoc">Xml document</param>
      /// <param name="validation">Validation object</param>
      private void LoadXml(ACL.Sys.XmlPosDocument xmlDoc, IValidation validation) {
         // Covers both a null document and one that failed to load, which has no root element.
         if (xmlDoc?.DocumentElement == null)
            return;
         // Parsing starts at the root element, so the root's own name is never checked.
         LoadXml((System.Xml.XmlNode)(ACL.Sys.XmlPosElement)xmlDoc.DocumentElement, validation);
      }

      /// <summary>
      /// Load Xml representation.
      /// </summary>
      /// <param name="xmlDoc">Xml document</param>
      /// <returns>Validation stuff</returns>
      public IValidation LoadXml(System.Xml.XmlNode xmlLoginConfig) {
         // Each call gets a fresh Validation to collect failures.
         IValidation validation = new Validation();
         LoadXml(xmlLoginConfig, validation);
         return validation;
      }

      /// <summary>
      /// Load Xml objects.
      /// </summary>
      /// <param name="node">Xml node</param>
      /// <param name="validation">Validation object</param>
      public void LoadXml(System.Xml.XmlNode node, IValidation validation) {
         if (node == null)
            return;
         // Unknown names are only logged here and never fail validation, unlike in DDITaskInfo.
         foreach (System.Xml.XmlAttribute attribute in node.Attributes) {
            if (!LoadXmlAttributes(attribute.Name, attribute.Value, validation))
               Log.Log.Warning(".loadxml() unknown attribute '" + attribute.Name + "'");
         }
         foreach (System.Xml.XmlNode element in node.ChildNodes) {
            if (!LoadXmlElements(element.Name, element, validation))
               Log.Log.Warning(".loadxml() unknown element '" + element.Name + "'");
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
         try {
            // No attribute name is used for settings, so every attribute falls through to false
            // and is logged as unknown.
            switch (name?.ToLower()) {
               case "xxx":
                  return true;
            }
         } catch (Exception e) { Log.Log.Critical("LoadXmlAttributes", e); }
         return false;
      }

      /// <summary>
      /// Load elements of XML representation and set object values.
      /// </summary>
      /// <param name="name">Xml name</param>
      /// <param name="element">Xml element</param>
      /// <param name="validation">Validation object</param>
      /// <returns>Void</returns>
      private bool LoadXmlElements(string name, System.Xml.XmlNode element, IValidation validation) {
         if (element == null)
            return false;
         // Lowercase matching with many aliases lets older spellings of the same setting still
         // load; if a name appears twice, the later element wins.
         switch (name?.ToLower()) {
            case "loginneed":
            case "needlogin":
            case "login_need":
            case "need":
               Need = Content.LoadBool(element.InnerText);
               return true;
            case "logindays":
            case "login_days":
            case "login_defaultdays":
            case "defaultdays":
            case "logindefaultdays":
            case "defaultdayslogin":
               // DefaultDays defaults to 60, but once this element is present, Content.LoadUInt's
               // result replaces that default.
               DefaultDays = Content.LoadUInt(element.InnerText);
               return true;
            case "login_masterpassword":
            case "master_password":
            case "masterpassword":
            case "loginmasterpassword":
            case "masterpasswordlogin":
               MasterPassword = element.InnerText;
               return true;
            case "pwdchangecheck":
            case "passwordchangecheck":
               PasswordChangeCheck = Content.LoadBool(element.InnerText);
               return true;
            case "login_passwordchangedays":
            case "passworddays":
            case "password_days":
            case "pwdchangedays":
            case "passwordchangedays":
               PasswordChangeDays = Content.LoadUInt(element.InnerText);
               return true;
            case "tokenneed":
            case "needtoken":
            case "logintoken":
            case "login_token":
               TokenNeed = Content.LoadBool(element.InnerText);
               return true;
            case "token_tolerance":
            case "tokentolerance":
            case "tolerancetoken":
               // TokenTolerance starts at 60, and a present element overrides it.
               TokenTolerance = Content.LoadUInt(element.InnerText);
               return true;
            case "vs_user_ad":
            case "logindomain":
            case "vs_login_ad":
            case "domainlogin":
            case "login_domain":
            case "domain":
               Domain = element.InnerText;
               return true;
            // Whitespace and comment nodes are accepted without a warning.
            case "#text":
            case "#comment":
               return true;
         }
         return false;
      }

      #endregion
   }
}
