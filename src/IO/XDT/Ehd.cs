using ACL.Sys;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System;
using System.Collections.Generic;
using ACL.Data;

namespace BRARETIA.IO.XDT
{
	/// <summary>
	/// Die Grundsätzliche Struktur einer Ehd-Nachricht.
	/// </summary>
	public class Ehd
	{
		/// <summary>Enthält den Anwendungsfehlertext für: Lesen vom nichtvorhandenen Stream</summary>
		public const string Error_LoadXmlStream_NotExist = "Lesen vom nichtvorhandenen Stream ist nicht möglich";
		/// <summary>Enthält den Anwendungsfehlertext für: Fehler beim Lesen vom Stream</summary>
		public const string Error_LoadXmlStream_Exception = "Fehler beim Lesen vom Stream";

		/// <summary>Enthält den Anwendungsfehlertext für: Lesen vom leeren Pfad</summary>
		public const string Error_LoadXmlFile_Empty = "Lesen vom leeren Pfad ist nicht möglich";
		/// <summary>Enthält den Anwendungsfehlertext für: Lesen vom nichtvorhandenen Pfad</summary>
		public const string Error_LoadXmlFile_NotExist = "Lesen vom nichtvorhandenen Pfad ist nicht möglich";
		/// <summary>Enthält den Anwendungsfehlertext für: Fehler beim Lesen aus Datei</summary>
		public const string Error_LoadXmlFile_Exception = "Fehler beim Lesen aus Datei";

		/// <summary>Enthält den Anwendungsfehlertext für: Kein Hauptknotenpunkt im Xml</summary>
		public const string Error_LoadXml_NoRoot = "Kein Hauptknotenpunkt im Xml vorhanden";
		/// <summary>Enthält den Anwendungsfehlertext für: Falscher Hauptknotenpunkt im Xml</summary>
		public const string Error_LoadXml_WrongRoot = "Falscher Hauptknotenpunkt im Xml";
		/// <summary>Enthält den Anwendungsfehlertext für: Unbekanntes Element im Xml</summary>
		public const string Error_LoadXml_UnknownElement = "Unbekanntes Element im Xml";
		/// <summary>Enthält den Anwendungsfehlertext für: Unbekannter Elementwert im Xml</summary>
		public const string Error_LoadXml_UnknownElementValue = "Unbekannter Elementwert im Xml";
		/// <summary>Enthält den Anwendungsfehlertext für: Unbekannter SubElement im Xml</summary>
		public const string Error_LoadXml_UnknownSubElement = "Unbekannter SubElement im Xml";
		/// <summary>Enthält den Anwendungsfehlertext für: Unbekanntes Attribut im Xml</summary>
		public const string Error_LoadXml_UnknownAttribute = "Unbekanntes Attribut im Xml";
		/// <summary>Enthält den Anwendungsfehlertext für: Unbekannter Attributwert im Xml</summary>
		public const string Error_LoadXml_UnknownAttributeValue = "Unbekannter Attributwert im Xml";
		/// <summary>Enthält den Anwendungsfehlertext für: Lesen von nichtvorhandenen Text</summary>
		public const string Error_LoadXmlText_Empty = "Lesen von nichtvorhandenen Text ist nicht möglich";
		/// <summary>Enthält den Anwendungsfehlertext für: Fehler beim Lesen aus Text</summary>
		public const string Error_LoadXmlText_Exception = "Fehler beim Lesen aus Text";

		/// <summary>Gibt die Kodierung der XDT-Xml-Datei an</summary>
		public static readonly Encoding XmlEncoding = Encoding.GetEncoding("ISO-8859-15");



		/// <summary>Wenn beim Laden des Xml die Datei oder der Text nicht zu XDT passen, wird ein Fehler an IValidation.Fail weitergegeben</summary>
		public static bool UnknownAttributeIsLoadError = true;
		/// <summary>Wenn beim Laden des Xml die Datei oder der Text nicht zu XDT passen, wird ein Fehler an IValidation.Fail weitergegeben</summary>
		public static bool UnknownAttributeValueIsLoadError = false;
		/// <summary>Wenn beim Laden des Xml die Datei oder der Text nicht zu XDT passen, wird ein Fehler an IValidation.Fail weitergegeben</summary>
		public static bool UnknownElementIsLoadError = true;
		/// <summary>Wenn beim Laden des Xml die Datei oder der Text nicht zu XDT passen, wird ein Fehler an IValidation.Fail weitergegeben</summary>
		public static bool UnknownElementValueIsLoadError = false;



		/// <summary>Gibt den aktuellen Pfad an, von welcher die aktuelle Ehd-Nachricht geladen wurde</summary>
		public string LoadFileName { get; private set; }
		/// <summary>Gibt die Version des Ehd-Formates an.</summary>
		public string EhdVersion { get; set; }
		/// <summary>Enthält den Header des Ehd-Formates.</summary>
		public HeaderTyp Header { get; private set; }
		/// <summary>Enthält den Body des Ehd-Formates.</summary>
		public BodyTyp Body { get; private set; }
		/// <summary>Gibt an, ob die Sendung Schlüssel enthält.</summary>
		public bool HasKeyTabs => (KeyTabList?.Any() ?? false);
		/// <summary>Enthält den KeyTab der ganz oben steht</summary>
		public KeyTab FirstKeyTab => KeyTabList?.FirstOrDefault();
		/// <summary>Enthält den KeyTab der ganz unten steht</summary>
		public KeyTab LastKeyTab => KeyTabList?.LastOrDefault();
		/// <summary>Enthält die Schlüssel der Sendung als Liste.</summary>
		public List<KeyTab> KeyTabList { get; private set; } = new List<KeyTab>();

		/// <summary>Fügt sicher einen Schlüssel zur Liste der KeyTabs hinzu</summary>
		/// <param name="keytab">Der hinzuzufügende KeyTab</param>
		public void AppendKeyTab(KeyTab keytab)
		{
			// A null key is ignored without any report.
			if (keytab == null)
				return;
			// Contains uses the equality defined by KeyTab, so a key already in the list is not
			// added a second time.
			if (KeyTabList.Contains(keytab))
				return;
			KeyTabList.Add(keytab);
		}

		/// <summary>Lädt den Inhalt der übergebenen xml-Datei.</summary>
		/// <param name="loadfilename">Der Name der zu ladenden Datei.</param>
		/// <param name="validation">Gibt an, wo Fehler beim Lesen angezeigt werden sollen, wenn null, dann werden Fehler nicht zurück gegeben.</param>
		public void LoadXmlFile(string loadfilename, IValidation validation)
		{
			// Null and empty paths get the same report and nothing is loaded.
			if (string.IsNullOrEmpty(loadfilename))
			{
				validation?.Fail(this, Error_LoadXmlFile_Empty);
				return;
			}
			
			if (!File.Exists(loadfilename))
			{
				validation?.Fail(this, Error_LoadXmlFile_NotExist);
				return;
			}
			
			// The full path is stored so that LoadFileName does not depend on the current working
			// directory.
			loadfilename = new FileInfo(loadfilename).FullName;
			
			XmlPosDocument xmlDoc = new XmlPosDocument();
			try
			{
				// If reading fails, the failure is reported but LoadXml still runs on the
				// document. LoadFileName keeps its earlier value.
				xmlDoc.LoadFromFile(loadfilename);
				this.LoadFileName = loadfilename;
			}
			catch (System.Exception e)
			{
				validation?.Fail(this, $"{Error_LoadXmlFile_Exception}: {e}");
				Log.Log.Critical("Fehler beim Lesen aus Datei: " + e.Message, e);
			}
			// After a failed read the document may have no root element, and in that case LoadXml
			// reports a missing root as well.
			LoadXml(xmlDoc, validation);
		}

		/// <summary>Lädt den Inhalt des übergebenen Xml-Strings.</summary>
		/// <param name="xmltext">Der Text der zu ladenden Xml-Daten.</param>
		/// <param name="validation">Gibt an, wo Fehler beim Lesen angezeigt werden sollen, wenn null, dann werden Fehler nicht zurück gegeben.</param>
		public void LoadXmlText(string xmltext, IValidation validation)
		{
			if (string.IsNullOrEmpty(xmltext))
			{
				validation?.Fail(this, Error_LoadXmlText_Empty);
				return;
			}
			
			XmlPosDocument xmlDoc = new XmlPosDocument();
			try
			{
				// As with the file loader, a parse failure is reported and then LoadXml still
				// runs.
				xmlDoc.LoadXml(xmltext);
			}
			catch (System.Exception e)
			{
				validation?.Fail(this, $"{Error_LoadXmlText_Exception}: {e}");
				Log.Log.Critical("Fehler beim Lesen aus Text: " + e.Message, e);
			}
			LoadXml(xmlDoc, validation);
		}

		/// <summary>Lädt den Inhalt des übergebenen XmlStreams.</summary>
		/// <param name="xmlstream">Der zu ladende Stream mit den Xml-Daten.</param>
		/// <param name="validation">Gibt an, wo Fehler beim Lesen angezeigt werden sollen, wenn null, dann werden Fehler nicht zurück gegeben.</param>
		public void LoadXmlStream(Stream xmlstream, IValidation validation)
		{
			if (xmlstream == null)
			{
				validation?.Fail(this, Error_LoadXmlStream_NotExist);
				return;
			}

			XmlPosDocument xmlDoc = new XmlPosDocument();
			try
			{
				using StreamReader streamReader = new StreamReader(xmlstream, XmlEncoding, false);
				using XmlTextReader xmlReader = new XmlTextReader(streamReader);
				// With no resolver, external resources such as a DTD are not fetched while the
				// stream is read.
				xmlReader.XmlResolver = null;
				xmlDoc.Load(xmlReader);
			}
			catch (System.Exception e)
			{
				validation?.Fail(this, $"{Error_LoadXmlStream_Exception}: {e}");
				Log.Log.Critical("Fehler beim Lesen vom Stream: " + e.Message, e);
				// Unlike the file and text loaders, a stream failure stops here and LoadXml is not
				// called.
				return;
			}
			LoadXml(xmlDoc, validation);
		}

		/// <summary>Lädt die Struktur des übergebenen XmlDokuments.</summary>
		/// <param name="xmlDoc">Das Xml-Dokument mit den Daten.</param>
		/// <param name="validation">Gibt an, wo Fehler beim Lesen angezeigt werden sollen, wenn null, dann werden Fehler nicht zurück gegeben.</param>
		public void LoadXml(XmlPosDocument xmlDoc, IValidation validation)
		{
			if (xmlDoc?.DocumentElement == null)
			{
				validation?.Fail(this, Error_LoadXml_NoRoot);
				Log.Log.Critical(Error_LoadXml_NoRoot);
				return;
			}
			else
			{
				// The root is checked by local name only and ignoring case, so any namespace
				// prefix on "ehd" is accepted.
				if (!string.Equals(xmlDoc.DocumentElement.LocalName, "ehd", StringComparison.OrdinalIgnoreCase))
				{
					validation?.Fail(this, "Falscher Hauptknotenpunkt im Xml '" + xmlDoc.DocumentElement.Name + "'");
					Log.Log.Critical("Falscher Hauptknotenpunkt im Xml '" + xmlDoc.DocumentElement.Name + "'", xmlDoc.OuterXml);
					return;
				}
				LoadXml(xmlDoc.DocumentElement, validation);
			}
		}

		/// <summary>Lädt die Struktur des übergebenen XmlNodes.</summary>
		/// <param name="node">Der zu ladende Knotenpunkt im Xml-Dokument.</param>
		/// <param name="validation">Gibt an, wo Fehler beim Lesen angezeigt werden sollen, wenn null, dann werden Fehler nicht zurück gegeben.</param>
		public void LoadXml(XmlNode node, IValidation validation)
		{
			// A null node returns with no report, unlike a document that has no root.
			if (node == null)
			{
				return;
			}

			// Checked again here because this overload is public and can be called directly with
			// any node.
			if (!string.Equals(node.LocalName, "ehd", StringComparison.OrdinalIgnoreCase))
			{
				validation?.Fail(this, "Falscher Hauptknotenpunkt im Xml '" + node.Name + "'");
				Log.Log.Critical("Falscher Hauptknotenpunkt im Xml '" + node.Name + "'", node.OuterXml);
				return;
			}

			foreach (XmlAttribute att in node.Attributes)
			{
				// Every unknown attribute is logged as a warning. It is passed to validation only
				// when UnknownAttributeIsLoadError is set, which it is by default.
				if (!this.LoadXmlAttributes(att.Name, att.Value, validation))
				{
					string msg = "Unbekanntes Attribut im Xml '" + att.Name + "'";
					Log.Log.Warning(msg);
					if (UnknownAttributeIsLoadError && validation != null)
						validation.Fail(this, GetType().FullName + msg);
				}
			}
			// Each child node is passed on, including text and comment nodes. Only comments are
			// accepted in LoadXmlElements, so whitespace text nodes show up as unknown elements.
			foreach (XmlNode elem in node.ChildNodes)
			{
				if (!LoadXmlElements(elem.LocalName, elem, validation))
				{
					string msg = "Unbekanntes Element im Xml '" + elem.Name + "'";
					Log.Log.Warning(msg);
					if (UnknownElementIsLoadError && validation != null)
						validation.Fail(this, GetType().FullName + msg);
				}
			}
		}

		/// <summary>Lädt den Inhalt eines Attributes aus der xml-Datei</summary>
		/// <param name="name">Name des Attributes</param>
		/// <param name="val">Wert des Attributes</param>
		/// <param name="validation">Gibt an, wo Fehler beim Lesen angezeigt werden sollen, wenn null, dann werden Fehler nicht zurück gegeben.</param>
		/// <returns>true wenn das Attribut gelesen werden konnte, ansonsten false</returns>
		protected virtual bool LoadXmlAttributes(string name, string val, IValidation validation)
		{
			try
			{
				// Both checks match the lower-cased name, so "EHD_VERSION" is also accepted.
				switch (name?.ToLower())
				{
					case "ehd_version": this.EhdVersion = val; return true;
				}
				// Namespace declarations are accepted and ignored, so they are not counted as
				// unknown attributes.
				switch (name?.ToLower())
				{
					case "xmlns:ehd":
					case "xmlns":
					case "xmlns:icd":
					case "xmlns:xsi":
						return true;
				}
			}
			catch (System.Exception e)
			{
				// An exception is logged and treated the same as an unknown attribute.
				Log.Log.Critical("LoadXmlAttributes", e);
			}
			return false;
		}

		/// <summary>Lädt den Inhalt eines Elementes aus der xml-Datei</summary>
		/// <param name="name">Name des Elementes</param>
		/// <param name="element">Das XmlNode des Elementes</param>
		/// <param name="validation">Gibt an, wo Fehler beim Lesen angezeigt werden sollen, wenn null, dann werden Fehler nicht zurück gegeben.</param>
		/// <returns>true wenn das Element gelesen werden konnte, ansonsten false</returns>
		protected virtual bool LoadXmlElements(string name, XmlNode element, IValidation validation)
		{
			if (element == null)
			{
				return false;
			}
			switch (name?.ToLower())
			{
				case "header":
					// A repeated header or body element replaces the earlier one, so the last one
					// in the document wins.
					this.Header = new HeaderTyp();
					this.Header.LoadXml(element, validation);
					return true;
				case "body":
					this.Body = new BodyTyp();
					this.Body.LoadXml(element, validation);
					return true;
				case "keytablist":
				case "keytabs":
					// The key list is replaced rather than appended to. A second key list element
					// therefore discards the keys loaded by the first one.
					this.KeyTabList = new List<KeyTab>();
					foreach (XmlNode subelement in element.ChildNodes)
					{
						// Children are matched by their qualified Name, not their LocalName, so a
						// prefixed "keytab" does not match and is reported as unknown.
						if (!LoadXmlElements(subelement.Name, subelement, validation))
						{
							string msg = $"{Error_LoadXml_UnknownSubElement} '{subelement.Name}' in '{element.Name}'";
							Log.Log.Warning(msg);
							if (UnknownElementIsLoadError && validation != null)
								validation.Fail(this, GetType().FullName + msg);
						}
					}
					return true;
				case "keytab":
					// A keytab outside a key list is also appended to the current list.
					var keytab = new KeyTab();
					keytab.LoadXml(element, validation);
					AppendKeyTab(keytab);
					return true;
				// Comments are accepted so they do not count as unknown elements.
				case "#comment":
					return true;
			}
			return false;
		}
	}
}
