using System;
using System.Text;
using System.IO;

using ACL.Data;
using ACL.Imaging;
using ACL.Sys;

namespace BRARETIA.IO.Config {
   /// <summary>
   /// Class represents ward configuration.
   /// </summary>
   public class WardConfig {

      #region Properties

      /// Name.
      public string Name { get; set; }

      /// Doctor.
      public string Doctor { get; set; }

      /// Street.
      public string Street { get; set; }

      /// Post code.
      public string Postcode { get; set; }

      /// City.
      public string City { get; set; }

      /// Telephone number.
      public string Telephone { get; set; }

      /// Fax number.
      public string Fax { get; set; }

      /// Email address.
      public string Email { get; set; }

      /// Logo path.
      public string LogoPath { get; set; }

      /// Logo image.
      private Image _Logo;

      /// Logo image.
      public Image Logo {
         // The logo is loaded once and cached; after a failure _Logo stays null, so each later
         // access tries the file again and logs the error again.
         get {
            if (_Logo == null && !string.IsNullOrEmpty(LogoPath))
               try {
                  // A relative LogoPath is resolved against the directory FindFullPath returns for
                  // an empty name, and when that is null the current directory is used. If
                  // LogoPath is absolute, Path.Combine ignores dir.
                  string dir = ACL.Sys.Tools.FindFullPath(string.Empty);
                  if (dir == null)
                     dir = "";
                  // The System.Drawing image is wrapped and not disposed here.
                  System.Drawing.Image logo = System.Drawing.Image.FromFile(Path.Combine(dir, LogoPath));
                  _Logo = new ACL.Imaging.Image(logo);
               }
               catch (Exception ex) {
                  Log.Log.Error("Load-Logo-Exception", ex);
               }
            return _Logo;
         }
      }

      /// Has logo image.
      public bool HasLogo {
         get {
            // Reading this property can trigger the file load.
            return Logo != null;
         }
      }

      /// Postcode and City.
      public string PostcodeCity {
         get {
            return ConcatPostcodeCity(Postcode, City);
         }
      }

      /// <summary>
      /// Concatenate postcode and city.
      /// </summary>
      /// <param name="postcode">Postcode</param>
      /// <param name="city">City</param>
      /// <returns>Concatenated postalcode and city</returns>
      public static string ConcatPostcodeCity(string postcode, string city) {
         string concatstreet;
         // Both parts are trimmed before joining and the result is trimmed again, so a missing
         // part leaves no stray space, for example ("12345", null) gives "12345".
         concatstreet = ACL.Model.Tools.ConcatString(postcode?.Trim(), " ", city?.Trim())?.Trim();
         return concatstreet;
      }

      /// Address.
      public string Address {
         get {
            // No house number is stored separately, so null is passed and the street text holds
            // the full line.
            return ConcatAddress(Street, null, Postcode, City);
         }
      }

      /// <summary>
      /// Concatenate adress.
      /// </summary>
      /// <param name="street">Street</param>
      /// <param name="houseno">House no</param>
      /// <param name="postcode">Postcode</param>
      /// <param name="city">City</param>
      /// <returns>Concatenated street and house no.</returns>
      public static string ConcatAddress(string street, string houseno, string postcode, string city) {
         string concatadress;
         // The street line and the postcode-city line are joined with "; ", giving for example
         // "Main St 5; 12345 Town".
         concatadress = ACL.Model.Tools.ConcatString(ConcatStreetHouseNo(street, houseno), "; ", ConcatPostcodeCity(postcode, city))?.Trim();
         return concatadress;
      }

      /// Multipe lines of adress.
      public string AddressMultiLine {
         get {
            return ConcatAddressMultiline(Street, null, Postcode, City);
         }
      }

      /// <summary>
      /// Concatenate multiple lines of address.
      /// </summary>
      /// <param name="street">Street</param>
      /// <param name="houseno">House no</param>
      /// <param name="postcode">Postcode</param>
      /// <param name="city">City</param>
      /// <returns>Concatenated streets and house no.</returns>
      public static string ConcatAddressMultiline(string street, string houseno, string postcode, string city) {
         string concatadress;
         // The same as ConcatAddress but with Environment.NewLine as the separator, so the line
         // break depends on the platform.
         concatadress = ACL.Model.Tools.ConcatString(ConcatStreetHouseNo(street, houseno), System.Environment.NewLine, ConcatPostcodeCity(postcode, city))?.Trim();
         return concatadress;
      }

      /// <summary>
      /// Concatenate street and house no.
      /// </summary>
      /// <param name="street">Street</param>
      /// <param name="houseno">House no</param>
      /// <returns>Concatenated street and house no.</returns>
      public static string ConcatStreetHouseNo(string street, string houseno) {
         // The pieces are trimmed and joined by a single space, so (" Main St ", "5") gives "Main
         // St 5".
         return ACL.Model.Tools.ConcatString(street?.Trim(), " ", houseno?.Trim())?.Trim();
      }

      /// Google maps link available.
      public bool HasGoogleMapsLink {
         get {
            // This builds the whole link just to test it, so each call repeats the URL
            // construction.
            return !string.IsNullOrEmpty(GoogleMapsLink);
         }
      }

      /// Google maps link
      public string GoogleMapsLink {
         get {
            // The check uses the combined address, so a postcode or city alone is enough to
            // produce a link.
            if (string.IsNullOrEmpty(Address))
               return null;
            return BRARETIA.GoogleAPI.Query.GetLinkString(BRARETIA.GoogleAPI.Query.GetQueryString(Street, null, Postcode, City));
         }
      }

      /// First line of footer.
      public string FooterLine1 {
         get {
            // A null Name gives an empty builder; the separators below are added only when text is
            // already present, so no line starts with ", ".
            StringBuilder sb = new StringBuilder(Name);
            if (!string.IsNullOrEmpty(Doctor)) {
               // For example, Name "Praxis" with Doctor "Dr. X" gives "Praxis Dr. X", and later
               // parts are added with ", ".
               if (sb.Length > 0)
                  sb.Append(" ");
               sb.Append(Doctor);
            }
            if (!string.IsNullOrEmpty(Street)) {
               if (sb.Length > 0)
                  sb.Append(", ");
               sb.Append(Street);
            }
            // PostcodeCity is trimmed, so a postcode or city made only of whitespace is left out
            // of the line.
            if (!string.IsNullOrEmpty(PostcodeCity)) {
               if (sb.Length > 0)
                  sb.Append(", ");
               sb.Append(PostcodeCity);
            }
            return sb.ToString();
         }
      }

      /// Second line of footer.
      public string FooterLine2 {
         get {
            StringBuilder sb = new StringBuilder();
            // Labels are fixed German strings and are added only for fields that have a value; for
            // example Fax and Email only give "Telefax: …, E-Mail: …".
            if (!string.IsNullOrEmpty(Telephone)) {
               sb.Append("Telefon: ");
               sb.Append(Telephone);
            }
            if (!string.IsNullOrEmpty(Fax)) {
               if (sb.Length > 0)
                  sb.Append(", ");
               sb.Append("Telefax: ");
               sb.Append(Fax);
            }
            if (!string.IsNullOrEmpty(Email)) {
               if (sb.Length > 0)
                  sb.Append(", ");
               sb.Append("E-Mail: ");
               sb.Append(Email);
            }
            return sb.ToString();
         }
      }

      #endregion

      #region Contructors

      /// <summary>
      /// Initialize a new instance.
      /// </summary>
      public WardConfig() {
      }
      #endregion

      #region Xml

      /// <summary>
      /// Create XML representation.
      /// </summary>
      /// <param name="xmlDoc">XML Document</param>
      /// <returns>XML element</returns>
      public System.Xml.XmlNode GenXml(ACL.Sys.XmlPosDocument xmlDoc, String xmlname) {
         // A null or empty name defaults to "ward".
         if (string.IsNullOrEmpty(xmlname))
            xmlname = "ward";
         ACL.Sys.XmlPosElement xmlWardConfig = (ACL.Sys.XmlPosElement)xmlDoc.CreateElement(xmlname);
         GenXmlAttributes(xmlWardConfig);
         GenXmlElements(xmlWardConfig);
         return xmlWardConfig;
      }

      /// <summary>
      /// Set attributes of XML representation.
      /// </summary>
      /// <param name="xmlWardConfig">XML Element</param>
      /// <returns>Void</returns>
      private void GenXmlAttributes(ACL.Sys.XmlPosElement xmlWardConfig) {
      }

      /// <summary>
      /// Set elements of XML representation.
      /// </summary>
      /// <param name="xmlDoc">XML document</param>
      /// <param name="xmlWardConfig">XML Element</param>
      /// <returns>Void</returns>
      private void GenXmlElements(ACL.Sys.XmlPosElement xmlWardConfig) {
         if (xmlWardConfig == null)
            return;
         ACL.Sys.XmlPosDocument xmlDoc = (ACL.Sys.XmlPosDocument)xmlWardConfig.OwnerDocument;
         if (xmlDoc == null)
            return;
         Content.GenElement(xmlDoc, xmlWardConfig, "name", Name);
         Content.GenElement(xmlDoc, xmlWardConfig, "doctor", Doctor);
         Content.GenElement(xmlDoc, xmlWardConfig, "street", Street);
         Content.GenElement(xmlDoc, xmlWardConfig, "postcode", Postcode);
         Content.GenElement(xmlDoc, xmlWardConfig, "city", City);
         Content.GenElement(xmlDoc, xmlWardConfig, "telephone", Telephone);
         Content.GenElement(xmlDoc, xmlWardConfig, "fax", Fax);
         Content.GenElement(xmlDoc, xmlWardConfig, "email", Email);
         // The value is written under the name "logo", which the loader accepts as an alias for
         // LogoPath.
         Content.GenElement(xmlDoc, xmlWardConfig, "logo", LogoPath);
      }

      /// <summary>
      /// Load from Xml file.
      /// </summary>
      /// <param name="xmlfilename">Xml filename</param>
      /// <param name="validation">Validation object</param>
      /// <returns>Void</returns>
      public void LoadXmlFile(string xmlfilename, IValidation validation) {
         // An empty path returns silently and only a missing file is reported, the same as in
         // LoginConfig.
         if (string.IsNullOrEmpty(xmlfilename))
            return;
         if (!File.Exists(xmlfilename)) {
            if (validation != null)
               validation.Fail(xmlfilename, "File '" + xmlfilename + "' not found", xmlfilename);
            return;
         }
         xmlfilename = new FileInfo(xmlfilename).FullName;
         ACL.Sys.XmlPosDocument xmlDoc = new ACL.Sys.XmlPosDocument();
         try {
            // A load failure is recorded, and the later root-element check skips the empty
            // document.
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
         if (xmlDoc?.DocumentElement == null)
            return;
         LoadXml((System.Xml.XmlNode)(ACL.Sys.XmlPosElement)xmlDoc.DocumentElement, validation);
      }

      /// <summary>
      /// Load Xml representation.
      /// </summary>
      /// <param name="xmlDoc">Xml document</param>
      /// <returns>Validation stuff</returns>
      public IValidation LoadXml(System.Xml.XmlNode xmlWardConfig) {
         IValidation validation = new Validation();
         LoadXml(xmlWardConfig, validation);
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
         // Unknown attributes and elements are only logged; they never cause a validation failure.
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
            // No attribute is mapped here, so every attribute is reported as unknown.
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
         // Names are matched in lowercase, with German aliases accepted alongside English ones,
         // for example "plz" and "ort".
         switch (name?.ToLower()) {
            case "name":
            case "praxisname":
            case "wardname":
               Name = element.InnerText;
               return true;
            case "arzt":
            case "doctor":
               Doctor = element.InnerText;
               return true;
            case "street":
            // ToLower leaves "ß" unchanged, so "Straße" matches this case and "strasse" covers the
            // spelling without ß.
            case "straße":
            case "strasse":
               Street = element.InnerText;
               return true;
            case "postcode":
            case "postleitzahl":
            case "plz":
               Postcode = element.InnerText;
               return true;
            case "city":
            case "ort":
            case "stadt":
               City = element.InnerText;
               return true;
            case "telefon":
            case "tel":
            case "telephone":
               Telephone = element.InnerText;
               return true;
            case "fax":
            case "facsimile":
               Fax = element.InnerText;
               return true;
            case "mail":
            case "email":
               Email = element.InnerText;
               return true;
            case "logo":
            case "logofile":
            case "logopath":
               LogoPath = element.InnerText;
               return true;
            case "#comment":
            case "#text":
               return true;
         }
         return false;
      }

      #endregion
   }
}
