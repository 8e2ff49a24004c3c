using System;
using System.IO;
using System.Text;
using ACL.Data;
using ACL.Sys;
using BRARETIA;
using BRARETIA.IO;
using BRARETIA.IO.Log;
using BRARETIA.Sys;
using System.Xml;

namespace BRARETIA.ICD
{
    /// <summary>
    /// Basisklasse für den Import von Xml-Dateien.
    /// 
    /// Die abgeleitete Klasse implementiert das eigentliche Einlesen der Daten.
    /// </summary>
    public abstract class BaseImport
    {
        public const string ENCODING = "UTF-8";
        public abstract bool CanImport { get; }

        protected abstract void LoadXml(XmlNode xmlImport, ProgressInfo readInfo, IValidation validation);

        /// <summary>
        /// Wandelt HTML-maskierte Zeichen der Zeichenkette um.
        /// Nicht umwandelbare Masken werden der Validierung gemeldet.
        /// Leere Zeichenketten ergeben NULL.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="validation"></param>
        /// <returns>Konvertierter Wert oder NULL</returns>
        public static string DeMask(string value, IValidation validation)
        {
            // Decoding runs before the blank check, so a value that decodes to only whitespace
            // also returns null.
            value = HTMLEncoding.HTML2String(value);
            if (string.IsNullOrWhiteSpace(value)) return null;

            // report unconvertable mask tokens
            if (value.Contains("&#"))
            {
                var idx = value.IndexOf("&#", StringComparison.Ordinal);
                var len = 6;
                // Caps the snippet at the end of the string. Example: in "ab&#12", idx is 2 and
                // only 4 characters remain, so len becomes 4.
                if (value.Length - idx < 6) len = value.Length - idx;
                var mask = value.Substring(idx, len);
                if (validation != null) validation.Fail(mask, $"Can't demask '{mask}'");
            }
            value = TextMapper.Map(value);
            return value;
        }

        /// <summary>
        /// Writes the same message to both validations and to the debug log. A null node produces
        /// no message at all.
        /// </summary>
        internal static void FailLoadXmlInfo(XmlNode node, string info, object obj, IValidation validation, IValidation loadvalidation)
        {
            if (node == null) return;
            var sb = new StringBuilder();
            sb.Append($"<{node.Name}> ");
            sb.Append(info);
            sb.Append(" [");
            sb.Append(node.Name);
            sb.Append(", ");
            sb.Append(node.Value);
            sb.Append(" ");
            sb.Append(GetPosition(node));
            sb.Append("]");
            if (validation != null) validation.Fail(obj, sb.ToString());
            if (loadvalidation != null) loadvalidation.Fail(obj, sb.ToString());
            Log.Debug(sb.ToString());
        }
        internal static void FailLoadXmlElement(XmlNode node, object obj, IValidation validation, IValidation loadvalidation)
        {
            FailLoadXmlInfo(node, "nicht zugelassenes Element", obj, validation, loadvalidation);
        }
        /// <summary>
        /// A null attribute produces no message. The node must not be null here, because its Name
        /// is read.
        /// </summary>
        internal static void FailLoadXmlAttribute(XmlNode node, XmlAttribute attribute, object obj, IValidation validation, IValidation loadvalidation)
        {
            if (attribute == null) return;
            var sb = new StringBuilder();
            sb.Append($"<{node.Name}> ");
            sb.Append("nicht zugelassenes Attribut");
            sb.Append(" [");
            sb.Append(attribute.Name);
            sb.Append(", ");
            sb.Append(attribute.Value);
            sb.Append(" ");
            sb.Append(GetPosition(node));
            sb.Append("]");
            if (validation != null) validation.Fail(obj, sb.ToString());
            if (loadvalidation != null) loadvalidation.Fail(obj, sb.ToString());
            Log.Debug(sb.ToString());
        }

        /// <summary>
        /// Only XmlPosElement nodes that have a FileLocation give "Ln x, Pos y". All other nodes
        /// get "Keine Position".
        /// </summary>
        internal static string GetPosition(XmlNode node)
        {
            if (node == null) return "Keine Position";
            if (!(node is XmlPosElement n)) return "Keine Position";
            var pos = n.FileLocation;
            if (pos == null) return "Keine Position";
            var sb = new StringBuilder();
            sb.Append("Ln ");
            sb.Append(pos.Line);
            sb.Append(", Pos ");
            sb.Append(pos.Pos);
            return sb.ToString();

        }

        /// <summary>
        /// Kurzer Dateiname der Import-Datei. Wird als Info in die Prüfprotokolle
        /// geschrieben.
        /// </summary>
        public string ShortFileName => (string.IsNullOrEmpty(FileName)) ? null : Path.GetFileName(FileName);

        /// <summary>
        /// Dateiname der Import-Datei. Wird als Info in die Prüfprotokolle
        /// geschrieben.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Kurzer Dateiname der Zip-Datei.
        /// </summary>
        public string ShortZipFileName => (string.IsNullOrEmpty(ZipFileName)) ? null : Path.GetFileName(ZipFileName);

        /// <summary>
        /// Paket des Zip-Files, aus dem die Xml-Datei stammt
        /// </summary>
        public string ZipFileName { get; set; }


        /// <summary>
        /// Ergebnis des letzten Ladevorgangs
        /// </summary>
        public IValidation LoadValidation => _LoadValidation;
        protected IValidation _LoadValidation = new Validation();

        /// <summary>
        /// Validation gibt Informationen über den Inhalt der aktuell
        /// geladenen XML-Daten wieder.
        /// </summary>
        public IValidation CheckValidation => _CheckValidation;
        protected IValidation _CheckValidation = new Validation();

        /// <summary>
        /// Lädt Xml-Daten aus einer Datei.
        /// </summary>
        /// <param name="xmlpath"></param>
        /// <param name="readInfo"></param>
        /// <param name="validation"></param>
        public void LoadXml(string xmlpath, ProgressInfo readInfo, IValidation validation)
        {
            // A missing file is reported to both validations, and nothing is loaded.
            if (string.IsNullOrEmpty(xmlpath) || !File.Exists(xmlpath))
            {
                var info = "Datei '" + xmlpath + "' nicht gefunden.";
                if (_LoadValidation != null) _LoadValidation.Fail(this, info, xmlpath);
                if (validation != null) validation.Fail(this, info, xmlpath);
                return;
            }
            xmlpath = new FileInfo(xmlpath).FullName;
            XmlPosDocument doc = new XmlPosDocument();
            try
            {
                doc.LoadFromFile(xmlpath);
                // FileName is set only after a successful load, so later reports name the file
                // only if it parsed.
                FileName = xmlpath;
            }
            catch (Exception err)
            {
                var info = $"Fehler beim Laden der Xml-Datei.{Environment.NewLine}{err}";
                if (_LoadValidation != null) _LoadValidation.Fail(this, info, xmlpath);
                if (validation != null) validation.Fail(this, info, xmlpath);
            }
            // This also runs after a load failure. The empty document then adds a "Leere
            // Xml-Datei" report on top of the load error.
            LoadXml(doc, readInfo, validation);
            doc = null;
        }

        public void LoadXml(Stream xmlstream, ProgressInfo readInfo, IValidation validation)
        {
            if (xmlstream == null) return;

            var doc = new XmlPosDocument();
            // Die Daten werden in UTF-8 erwartet.
            var encoding = Encoding.GetEncoding(ENCODING);
            // The first parse always assumes UTF-8. The declaration inside the document is checked
            // only afterwards.
            StreamReader strr = new StreamReader(xmlstream, encoding, false);
            XmlTextReader xtr = new XmlTextReader(strr);
            doc.Load(xtr);
            string encstr = null;
            // Die Reader-Properties werden nicht (immer) gesetzt bzw. zurückgeliefert.
            if (doc.FirstChild.NodeType == XmlNodeType.XmlDeclaration)
            {
                // Es könnten ungeeignete Encoding-Informationen im Dokument sein
                encstr = ((XmlDeclaration)(doc.FirstChild)).Encoding;
            }

            // Re-reading the data from the start requires a seekable stream. The declared encoding
            // must be a name Encoding.GetEncoding knows.
            if (!string.IsNullOrEmpty(encstr) && !string.Equals(encstr, ENCODING, StringComparison.OrdinalIgnoreCase))
            {
                // The encoding information are deviating from the expected,
                // think of false encoding and solve by using the given encoding.
                xmlstream.Seek(0, SeekOrigin.Begin);
                var encoding2 = Encoding.GetEncoding(encstr);
                strr = new StreamReader(xmlstream, encoding2, false);
                xtr = new XmlTextReader(strr);
                doc = new XmlPosDocument();
                doc.Load(xtr);
            }
            // Only the last reader pair is closed here. The stream itself is left open for the
            // caller.
            xtr.Close();
            xtr = null;

            strr.Close();
            strr = null;

            LoadXml(doc, readInfo, validation);
            doc = null;
        }

        // small handler procedure, to avoid multiple checking
        private void LoadXml(XmlPosDocument xmlDoc, ProgressInfo readInfo, IValidation validation)
        {
            // Catches both a null document and one without a root element, and reports them the
            // same way.
            if (xmlDoc?.DocumentElement == null)
            {
                var info = "Leere Xml-Datei";
                _LoadValidation?.Fail(this, info, FileName);
                validation?.Fail(this, info, FileName);
                return;
            }
            LoadXml((XmlPosElement)xmlDoc.DocumentElement, readInfo, validation);
        }

        protected static string GetStringValue(object value)
        {
            return value is DBNull ? null : (string)value;
        }

        protected static DateTime GetDateValue(object value)
        {
            return value is DBNull ? DateTime.MinValue : (DateTime)value;
        }

        protected static bool GetBoolValue(object value)
        {
            return (!(value is DBNull)) && (bool)value;
        }

        protected static int GetInt32Value(object value)
        {
            return value is DBNull ? 0 : (int)value;
        }

        protected static decimal GetDecimalValue(object value)
        {
            return value is DBNull ? 0 : (decimal)value;
        }

        /// <summary>
        /// Returns null for null input and for the "&lt;null&gt;" text that Tools.ObjString can
        /// return.
        /// </summary>
        protected static string GetString(object obj)
        {
            if (obj == null) return null;

            var str = Tools.ObjString(obj);
            if (str == "<null>") return null;
            str = str.Trim();
            // Character 160 becomes a plain space and 8211 becomes '-'. Leading ones were not
            // removed by Trim and stay as spaces, while trailing ones are removed by TrimEnd.
            if (str.Contains(((char)160).ToString())) str = str.Replace((char)160, ' ');
            if (str.Contains(((char)8211).ToString())) str = str.Replace((char)8211, '-');
            str = str.TrimEnd(new[] { '\r', '\n', ' ' });
            return str;

        }

    }
}
