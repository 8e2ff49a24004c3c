using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using BRARETIA.IO.DDI;
using ACL;
using ACL.Cryptography;
using ACL.Data;
using ACL.UI.Manager;
using System.Threading;
using System.Net.Http.Headers;
using Microsoft.Extensions.Logging;
using OpenTelemetry;
using OpenTelemetry.Exporter;
using OpenTelemetry.Logs;
using OpenTelemetry.Resources;
using System.Reflection;

namespace BRARETIA.IO.Log
{
    /// <summary>
    /// Log-Komponente um das Ausführen der Logdaten zu starten.
    /// </summary>
    public class Logger
    {
        /// <summary>
        /// This separator joins AppLogId and the sender in each entry's Sender. Example:
        /// "AppLogId\Sender".
        /// </summary>
        public const string AppLogIdSeparator = @"\";

        /// <summary>
        /// Die Anzahl der im laufenden Betrieb maximal zulässigen Logeinträge.
        /// Zum Beispiel um Speicherfehler zu vermeiden oder unzulässig hohe Wartezeiten für die kommenden Methoden zu vermeiden FillXml, GenEntryList, Abarbeiten der Logtask.
        /// 10 Millionen Einträge. Bei 0,5 KB pro Eintrag sind das 5 GB.
        /// </summary>
        public const int MaxEntriesCount = 10000000;

        /// <summary>
        /// Encoding, das für die Erzeugung und Lesen von Xml-Dateien verwendet wird.
        /// UT-8 erlaubt die Repräsentation aller Unicode-Symbole
        /// ISO-8859-1 Westeuropäische Sprachen (ascending comaptible mit UTF-8)
        /// ISO-8859-15 Westeuropäische Sprachen
        /// ISO-8859-2 Mitteleuropäische Sprachen
        /// </summary>
        public const string XmlEncoding = "UTF-8";

        /// <summary>
        /// Die Bezeichung der Log-Konfigurationsdatei.
        /// </summary>
        public string XmlFilename { get; private set; }

        /// <summary>
        /// Ver- und entschlüsselungsart der Zugangsdaten.
        /// </summary>
        public ACL.Cryptography.CryptoModes XmlCryptoMode { get; set; }

        /// <summary>
        /// Passwort zur Ver- und Entschlüsselung der Zugangsdaten.
        /// </summary>
        public string XmlCryptoPassword { get; set; }

        /// <summary>
        /// Schreibt die Log-Meldungen auf die Konsole.
        /// </summary>
        public bool OutputToConsole { get; set; } = false;

        /// <summary>
        /// Schreibt die Log-Meldungen auf die Debug-Ausgabe.
        /// </summary>
        public bool OutputToDebug { get; set; } = false;

        /// <summary>
        /// Sendet die Log-Meldungen per Open-Telemetry-Logger.
        /// </summary>
        public bool OutputToOtel { get; set; } = false;


        /// <summary>
        /// OTEL-Endpunkt.
        /// </summary>
        public string OtelEndpoint { get; set; } = null;

        /// <summary>
        /// OTEL-Authentifizierung.
        /// </summary>
        public string OtelAuth { get; set; } = null;


        /// <summary>
        /// Datei in welche Meldungen zunächst geschrieben werden bevor der Logger initialisiert wurde oder wenn der Logger selbst einen Fehler hat.
        /// </summary>
        public string TraceFile { get; set; } = null;

        public static event Action<DDILogEntry> Logged;

        private void OnLogged(DDILogEntry entry)
        {
            try
            {
                // Event auslösen
                Logged?.Invoke(entry);
            }
            catch
            {
                // Ignoriere Fehler
            }
        }

        private static object _Lock = new object();

        /// <summary>
        /// Aktueller Logger.
        /// Wird er referenziert, wird er erzeugt (falls er noch nicht existiert).
        /// </summary>
        public static Logger Current
        {
            // Double-checked locking creates the single instance only once, even under concurrent
            // first access.
            get
            {
                if (_Current == null)
                {
                    lock (_Lock)
                    {
                        if (_Current == null)
                        {
                            _Current = new Logger();
                        }
                    }
                }
                return _Current;
            }
        }
        static Logger _Current;

        /// <summary>
        /// Anwendungskenner.
        /// </summary>
        public string AppLogId { get; set; } = "AppLogId";

        /// <summary>
        /// Ab dieser Logstufe und höher wird der Aufrufstack (StackTrace) von Logeinträgen angehängt.
        /// </summary>
        public AuditLevels StackTraceLevel { get; set; } = AuditLevels.Crit;

        /// <summary>
        /// Ab dieser Logstufe (exklusive) und höher werden Logeinträge auf die Konsole geschrieben, wenn OutputToConsole gesetzt ist.
        /// </summary>
        public AuditLevels ConsoleLevel { get; set; } = AuditLevels.Notice;

        /// <summary>
        /// Ab dieser Logstufe (exklusive)  und höher werden Logeinträge auf die Debugausgabe geschrieben, wenn OutputToDebug  gesetzt ist.
        /// </summary>
        public AuditLevels DebugLevel { get; set; } = AuditLevels.Notice;

        /// <summary>
        /// Ab dieser Logstufe (exklusive)  und höher werden Logeinträge per OTEL gesendet, wenn OutputToOtel  gesetzt ist.
        /// </summary>
        public AuditLevels OtelLevel { get; set; } = AuditLevels.Debug;

        /// <summary>
        /// Interval in Millisekunden bei dem Protokolleinträge exportiert werden.
        /// Nur wirksam wenn Autoexport (Prozess) gestartet ist.
        /// </summary>
        public uint AutoExportInterval { get; set; } = 2500;

        /// <summary>
        /// Timeout in Millisekunden bei dem auf den Abschluss des Auto-Exports gewartet wird.
        /// Nur wirksam wenn Autoexport (Prozess) gestartet ist.
        /// </summary>
        public uint AutoExportTerminationTimeout { get; set; } = 5 * 1000; // 5 Sekunden

        /// <summary>
        /// Zeitpunkt des Starts des AutoExport-Prozess.
        /// </summary>
        public DateTime AutoExportStartDate { get; private set; } = DateTime.MinValue;

        readonly object _EntriesLock = new object();
        List<DDILogEntry> _EntryList = new List<DDILogEntry>();
        List<LogTask> _TaskList = new List<LogTask>();

        private Logger()
        {
        }
        /// <summary>
        /// This constructor is private and is not used by Current, which always creates the logger
        /// through the parameterless constructor.
        /// </summary>
        private Logger(ACL.Cryptography.CryptoModes cryptoMode, string cryptoPassword)
        {
            this.XmlCryptoMode = cryptoMode;
            this.XmlCryptoPassword = cryptoPassword;
        }

        private Microsoft.Extensions.Logging.ILoggerFactory OtelLoggerFactory;
        private Microsoft.Extensions.Logging.ILogger OtelLogger;

        #region XML

        /// <summary>
        /// Erzeugt die XML-Repräsentation der Konfiguration als String.
        /// </summary>
        /// <returns>XML als String.</returns>
        public string GenXml()
        {
            ACL.Sys.XmlPosDocument xmldoc = new ACL.Sys.XmlPosDocument();

            System.Xml.XmlDeclaration xmldecl = xmldoc.CreateXmlDeclaration("1.0", XmlEncoding, null);
            xmldoc.AppendChild(xmldecl);

            System.Xml.XmlNode root = GenXml(xmldoc);
            xmldoc.AppendChild(root);

            return xmldoc.OuterXml;
        }
        /// <summary>
        /// Erzeugt die XML-Repräsentation der Konfiguration in eine XML-Datei.
        /// </summary>
        /// <param name="xmlpath">Pfad und Name der zu schreibenden XML-Datei.</param>
        public void GenXml(string xmlpath)
        {
            if (string.IsNullOrEmpty(xmlpath)) { return; }

            // The file is deleted first so that a shorter output does not leave old bytes at the
            // end. OpenOrCreate alone would not truncate the file.
            if (System.IO.File.Exists(xmlpath))
            {
                System.IO.File.Delete(xmlpath);
            }

            System.IO.Stream xmlstream = System.IO.File.Open(xmlpath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);

            GenXml(xmlstream);
        }
        /// <summary>
        /// Erzeugt die XML-Repräsentation der Konfiguration in einen per Parameter übergebenen Datenstrom.
        /// </summary>
        /// <param name="xmlstream">XML-Datenstrom.</param>
        public void GenXml(System.IO.Stream xmlstream)
        {
            if (xmlstream == null) { return; }

            System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(XmlEncoding);
            System.IO.StreamWriter sw = new System.IO.StreamWriter(xmlstream, encoding);
            System.Xml.XmlTextWriter tw = new System.Xml.XmlTextWriter(sw);
            tw.Formatting = Formatting.Indented;
            tw.Indentation = 2;

            ACL.Sys.XmlPosDocument xmldoc = new ACL.Sys.XmlPosDocument();

            System.Xml.XmlDeclaration xmldecl = xmldoc.CreateXmlDeclaration("1.0", XmlEncoding, null);
            xmldoc.AppendChild(xmldecl);

            System.Xml.XmlNode root = GenXml(xmldoc);
            xmldoc.AppendChild(root);

            xmldoc.Save(tw);

            tw.Close();
            tw = null;

            sw.Close();
        }
        /// <summary>
        /// Erzeugt die XML-Repräsentation für die Log-Konfiguration.
        /// </summary>
        /// <param name="xmlDoc">Übergeordnetes XML-Dokument.</param>
        /// <returns>Wurzel-Element.</returns>
        public System.Xml.XmlNode GenXml(ACL.Sys.XmlPosDocument xmlDoc)
        {
            // Options
            string nsLogger = "logger";
            ACL.Sys.XmlPosElement xmlLogger = (ACL.Sys.XmlPosElement)xmlDoc.CreateElement(nsLogger);

            GenXmlAttributes(xmlLogger);
            GenXmlElements(xmlLogger);

            return xmlLogger;
        }

        /// <summary>
        /// Erzeugt die die Musterkonformen XML-Attribute.
        /// </summary>
        /// <param name="xmlLogger"></param>
        protected virtual void GenXmlAttributes(ACL.Sys.XmlPosElement xmlLogger)
        {
        }
        /// <summary>
        /// Erzeugt die die Musterkonformen XML-Elemente.
        /// </summary>
        /// <param name="xmlLogger"></param>
        protected virtual void GenXmlElements(ACL.Sys.XmlPosElement xmlLogger)
        {
            if (xmlLogger == null) { return; }

            ACL.Sys.XmlPosDocument doc = (ACL.Sys.XmlPosDocument)xmlLogger.OwnerDocument;
            if (doc == null) { return; }

            #region Create XmlElements and fill with contents

            System.Xml.XmlComment nameCommentLogId = doc.CreateComment("App Log Id");
            ACL.Sys.XmlPosElement nameLogId = (ACL.Sys.XmlPosElement)doc.CreateElement("applogid");
            nameLogId.InnerText = this.AppLogId;

            System.Xml.XmlComment nameCommentStacktraceLevel = doc.CreateComment("Stacktrace Level.");
            ACL.Sys.XmlPosElement nameStacktraceLevel = (ACL.Sys.XmlPosElement)doc.CreateElement("stacktracelevel");
            if (this.StackTraceLevel != null)
            {
                nameStacktraceLevel.InnerText = this.StackTraceLevel.ToString();
            }
            System.Xml.XmlComment nameCommentOutputToDebug = doc.CreateComment("Output to Debug.");
            ACL.Sys.XmlPosElement nameOutputToDebug = (ACL.Sys.XmlPosElement)doc.CreateElement("outputtodebug");
            nameOutputToDebug.InnerText = (this.OutputToDebug).ToString().ToLower();
            System.Xml.XmlComment nameCommentOutputToConsole = doc.CreateComment("Output to Console.");
            ACL.Sys.XmlPosElement nameOutputToConsole = (ACL.Sys.XmlPosElement)doc.CreateElement("outputtoconsole");
            nameOutputToConsole.InnerText = (this.OutputToConsole).ToString().ToLower();
            System.Xml.XmlComment nameCommentOutputToOtel = doc.CreateComment("Output to OpenTelemetry (otelendpoint, otelauth).");
            ACL.Sys.XmlPosElement nameOutputToOtel = (ACL.Sys.XmlPosElement)doc.CreateElement("outputtootel");
            nameOutputToOtel.InnerText = (this.OutputToOtel).ToString().ToLower();

            System.Xml.XmlComment nameCommentAutoExportInterval = doc.CreateComment("Auto Export Interval in ms.");
            System.Xml.XmlComment nameCommentAutoExportInterval2 = doc.CreateComment("Gibt die Zeitspanne für Durchläufe in ms an.");
            ACL.Sys.XmlPosElement nameAutoExportInterval = (ACL.Sys.XmlPosElement)doc.CreateElement("autoexportinterval");
            nameAutoExportInterval.InnerText = $"{this.AutoExportInterval}";
            System.Xml.XmlComment nameCommentAutoExportTerminationTimeout = doc.CreateComment($"Auto Export Termination Timeout in ms.");
            System.Xml.XmlComment nameCommentAutoExportTerminationTimeout2 = doc.CreateComment($"Gibt die maximale Wartezeit bei Stoppen in ms an.");
            ACL.Sys.XmlPosElement nameAutoExportTerminationTimeout = (ACL.Sys.XmlPosElement)doc.CreateElement("autoexportterminationtimeout");
            nameAutoExportTerminationTimeout.InnerText = $"{this.AutoExportTerminationTimeout}";
            #endregion

            #region append
            // Without a crypto mode, all settings are written as plain child elements of the
            // logger element. With a crypto mode, everything except the stack trace level is
            // collected under a temporary crypt element. Its inner XML is then encrypted and
            // written as the text of a data element carrying a cryptomode attribute.
            if (this.XmlCryptoMode == null)
            {
                xmlLogger.AppendChild(nameCommentLogId);
                xmlLogger.AppendChild(nameLogId);
                xmlLogger.AppendChild(nameCommentStacktraceLevel);
                xmlLogger.AppendChild(nameStacktraceLevel);
                xmlLogger.AppendChild(nameCommentOutputToDebug);
                xmlLogger.AppendChild(nameOutputToDebug);
                xmlLogger.AppendChild(nameCommentOutputToConsole);
                xmlLogger.AppendChild(nameOutputToConsole);
                xmlLogger.AppendChild(nameCommentOutputToOtel);
                xmlLogger.AppendChild(nameOutputToOtel);
                Content.GenElement(doc, xmlLogger, "otelendpoint", this.OtelEndpoint);
                Content.GenElement(doc, xmlLogger, "otelauth", this.OtelAuth);
                xmlLogger.AppendChild(nameCommentAutoExportInterval);
                xmlLogger.AppendChild(nameCommentAutoExportInterval2);
                xmlLogger.AppendChild(nameAutoExportInterval);
                xmlLogger.AppendChild(nameCommentAutoExportTerminationTimeout);
                xmlLogger.AppendChild(nameCommentAutoExportTerminationTimeout2);
                xmlLogger.AppendChild(nameAutoExportTerminationTimeout);
                foreach (LogTask item in TaskList)
                {
                    System.Xml.XmlNode xmlTask = item.GenXml(doc);
                    if (xmlTask != null)
                        xmlLogger.AppendChild(xmlTask);
                }

                return;
            }

            #region SubSection
            ACL.Sys.XmlPosElement xmlCrypt = (ACL.Sys.XmlPosElement)doc.CreateElement("crypt");
                xmlCrypt.AppendChild(nameCommentLogId);
                xmlCrypt.AppendChild(nameLogId);

            // The stack trace level stays outside the encrypted block and is written in plain
            // text.
            xmlLogger.AppendChild(nameCommentStacktraceLevel);
            xmlLogger.AppendChild(nameStacktraceLevel);

            xmlCrypt.AppendChild(nameCommentOutputToDebug);
            xmlCrypt.AppendChild(nameOutputToDebug);
            xmlCrypt.AppendChild(nameCommentOutputToConsole);
            xmlCrypt.AppendChild(nameOutputToConsole);
            xmlCrypt.AppendChild(nameCommentOutputToOtel);
            xmlCrypt.AppendChild(nameOutputToOtel);
            Content.GenElement(doc, xmlCrypt, "otelendpoint", this.OtelEndpoint);
            Content.GenElement(doc, xmlCrypt, "otelauth", this.OtelAuth);
            xmlCrypt.AppendChild(nameCommentAutoExportInterval);
            xmlCrypt.AppendChild(nameCommentAutoExportInterval2);
            xmlCrypt.AppendChild(nameAutoExportInterval);
            xmlCrypt.AppendChild(nameCommentAutoExportTerminationTimeout);
            xmlCrypt.AppendChild(nameCommentAutoExportTerminationTimeout2);
            xmlCrypt.AppendChild(nameAutoExportTerminationTimeout);
            foreach (LogTask item in TaskList)
            {
                System.Xml.XmlNode xmlTask = item.GenXml(doc);
                if (xmlTask != null)
                    xmlCrypt.AppendChild(xmlTask);
            }
            #endregion
            #region CryptSection
            string xmlCryptString = xmlCrypt.InnerXml;

            // An empty block is stored as an empty string rather than being passed to the encoder.
            string encryptedXml = String.IsNullOrEmpty(xmlCryptString) ? string.Empty : CryptoAdapter.TextEncode(xmlCryptString, this.XmlCryptoMode, this.XmlCryptoPassword);

            ACL.Sys.XmlPosElement xmlCryptData = (ACL.Sys.XmlPosElement)doc.CreateElement("data");
            xmlCryptData.SetAttribute("cryptomode", this.XmlCryptoMode.XmlName);
            xmlCryptData.InnerText = encryptedXml;

            xmlLogger.AppendChild(xmlCryptData);
            #endregion
            #endregion
        }
        /// <summary>
        /// Lädt die Log-Konfiguration von einer XML-Datei.
        /// </summary>
        /// <param name="xmlfilename">Pfad und Name der zu lesenden XML-Datei.</param>
        /// <param name="validation">Validierungs-Objekt in das Validierungsfehler eingetragen werden.</param>
        public void LoadXmlFile(string xmlfilename, ACL.Data.IValidation validation)
        {
            Trace("Control message: Loading xml-file " + xmlfilename);

            if (string.IsNullOrEmpty(xmlfilename))
                return;

            if (!System.IO.File.Exists(xmlfilename))
            {
                if (validation != null)
                    validation.Fail(xmlfilename, $"File '{xmlfilename}' not found", xmlfilename);
                return;
            }

            // The path is normalised to a full path before it is stored in XmlFilename.
            // XmlFilename is only set if the file loaded. On a load error, the empty document is
            // still passed on, and LoadXml returns without doing anything.
            xmlfilename = new System.IO.FileInfo(xmlfilename).FullName;
            ACL.Sys.XmlPosDocument xmlDoc = new ACL.Sys.XmlPosDocument();
            try
            {
                xmlDoc.LoadFromFile(xmlfilename);
                XmlFilename = xmlfilename;
            }
            catch (System.Exception ex)
            {
                if (validation != null)
                    validation.Fail(xmlfilename, ex.ToString());
            }

            LoadXml(xmlDoc, validation);
        }
        /// <summary>
        /// Lädt die Log-Konfiguration von einer XML-Datei
        /// (und fängt evt. auftretende Exceptions ab oder lässt sie nach oben gehen).
        /// </summary>
        /// <param name="xmlstream">XML-Datenstrom.</param>
        /// <param name="validation">Validierungs-Objekt in das Validierungsfehler eingetragen werden.</param>
        public void LoadXmlStream(System.IO.Stream xmlstream, ACL.Data.IValidation validation)
        {
            if (xmlstream == null) { return; }

            System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(XmlEncoding);
            // The encoding is fixed to UTF-8. The false argument disables byte-order-mark
            // detection, so the declared encoding of the file is not used.
            System.IO.StreamReader sr = new System.IO.StreamReader(xmlstream, encoding, false);
            System.Xml.XmlTextReader tr = new System.Xml.XmlTextReader(sr);
            // Clearing the resolver stops external entities and DTDs from being fetched while the
            // configuration is read.
            tr.XmlResolver = null;
            ACL.Sys.XmlPosDocument xmlDoc = new ACL.Sys.XmlPosDocument();
            xmlDoc.Load((System.Xml.XmlReader)tr);

            tr.Close();
            tr = null;

            sr.Close();

            LoadXml(xmlDoc, validation);
        }
        private void LoadXml(ACL.Sys.XmlPosDocument xmlDoc, ACL.Data.IValidation validation)
        {
            if (xmlDoc?.DocumentElement == null) { return; }

            LoadXml((ACL.Sys.XmlPosElement)xmlDoc.DocumentElement, validation);
        }

        /// <summary>
        /// Lädt die Musterkonformen XML-Daten.
        /// </summary>
        /// <param name="xmlLogger"></param>
        public IValidation LoadXml(System.Xml.XmlNode xmlLogger)
        {
            IValidation validation = new ACL.Data.Validation();
            LoadXml(xmlLogger, validation);
            return validation;
        }
        /// <summary>
        /// Lädt die Musterkonformen XML-Daten.
        /// </summary>
        /// <param name="node"></param>
        /// <param name="validation">Validierungs-Objekt in das Validierungsfehler eingetragen werden.</param>
        public void LoadXml(System.Xml.XmlNode node, ACL.Data.IValidation validation)
        {
            if (node == null) { return; }

            {
                foreach (XmlAttribute xmlAttribute in node.Attributes)
                {
                    if (!LoadXmlAttributes(xmlAttribute.Name, xmlAttribute.Value))
                        Log.Warning(".loadxml() unknown attribute '" + xmlAttribute.Name + "'");
                }
            }

            foreach (System.Xml.XmlNode xmlChild in node.ChildNodes)
            {
                if (!LoadXmlElements(xmlChild.Name, xmlChild))
                    Log.Warning(".loadxml() unknown element '" + xmlChild.Name + "'");
            }

            // Logger nach der Konfiguration initialisieren
            // ein bisscher Hack aber sonst könnte man sich die Logparameter gleich zu beginn setzen 
            // anstatt erst nach dem Lesen alle Attribute zu lesen
            if (OutputToOtel && !string.IsNullOrWhiteSpace(OtelEndpoint))
            {
                Assembly assembly = Assembly.GetEntryAssembly();
                OtelLoggerFactory = Microsoft.Extensions.Logging.LoggerFactory.Create(builder =>
                {
                    builder
                        .SetMinimumLevel(Microsoft.Extensions.Logging.LogLevel.Trace)
                        .AddOpenTelemetry(logging =>
                        {
                            logging.IncludeScopes = true;
                            logging.AddOtlpExporter(
                                otlp =>
                                {
                                    otlp.Protocol = OtlpExportProtocol.HttpProtobuf;
                                    // new Uri throws for a malformed endpoint, and that exception
                                    // leaves LoadXml.
                                    otlp.Endpoint = new Uri(OtelEndpoint);
                                    // OtelAuth is sent unchanged as the Basic credential,
                                    // Base64-encoded. Example: "u:p" becomes "dTpw". When OtelAuth
                                    // is null, the exporter's default HTTP client is used.
                                    if (OtelAuth != null) otlp.HttpClientFactory = () =>
                                                             {
                                                                 var toBase64 = System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(OtelAuth));
                                                                 var httpClient = new System.Net.Http.HttpClient();
                                                                 httpClient.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Basic", toBase64);
                                                                 return httpClient;
                                                             };
                                });
                            var informationalVersion = assembly?.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion;
                            logging.SetResourceBuilder(
                                ResourceBuilder.CreateDefault()
                                .AddService(this.AppLogId, serviceVersion: informationalVersion)
                                .AddAttributes(new KeyValuePair<string, object>[] { new("host.name", Environment.MachineName) })
                                );
                        })
                        ;
                });
                // The entry assembly's name is used as the logger category, falling back to a
                // fixed name when there is no entry assembly.
                OtelLogger = OtelLoggerFactory.CreateLogger(assembly?.GetName().Name ?? "IS-C Logging");
            }
        }

        protected virtual bool LoadXmlAttributes(string name, string val)
        {
            try
            {
                // Attribute names are matched case-insensitively, and several aliases map to each
                // setting. A parse failure is logged as critical and reported as an unknown
                // attribute.
                switch (name?.ToLower())
                {
                    case "applogid":
                    case "logid":
                    case "applog":
                    case "id":
                        this.AppLogId = val;
                        return true;
                    case "debug":
                    case "todebug":
                    case "outputtodebug":
                        OutputToDebug = Content.LoadBool(val);
                        return true;
                    case "console":
                    case "toconsole":
                    case "outputtoconsole":
                        OutputToConsole = Content.LoadBool(val);
                        return true;
                    case "tootel":
                    case "otel":
                    case "outputtootel":
                        OutputToOtel = Content.LoadBool(val);
                        return true;
                    case "otelendpoint":
                        OtelEndpoint = val;
                        return true;
                    case "otelauth":
                        OtelAuth = val;
                        return true;
                    case "stacktracelevel":
                    case "stacklevel":
                    case "stacktrace":
                    case "tracelevel":
                        StackTraceLevel = AuditLevels.Get(val);
                        return true;
                    case "autointerval":
                    case "autoexport":
                    case "autoexportinterval":
                    case "exportinterval":
                        AutoExportInterval = Content.LoadUInt(val);
                        return true;
                    case "exporttimeout":
                    case "terminationtimeout":
                    case "autoexportterminationtimeout":
                    case "autoterminationtimeout":
                    case "exportterminationtimeout":
                    case "autoexporttimeout":
                    case "autotimeout":
                        AutoExportTerminationTimeout = Content.LoadUInt(val);
                        return true;
                }
            }
            catch (System.Exception ex)
            {
                Log.Critical("LoadXmlAttributes", ex);
            }
            return false;
        }
        protected virtual bool LoadXmlElements(string name, System.Xml.XmlNode element)
        {
            if (element == null)
                return false;

            switch (name?.ToLower())
            {
                case "applogid":
                case "logid":
                case "applog":
                case "id":
                    this.AppLogId = element.InnerText;
                    return true;
                case "debug":
                case "todebug":
                case "outputtodebug":
                    OutputToDebug = Content.LoadBool(element.InnerText);
                    return true;
                case "console":
                case "toconsole":
                case "outputtoconsole":
                    OutputToConsole = Content.LoadBool(element.InnerText);
                    return true;
                case "tootel":
                case "otel":
                case "outputtootel":
                    OutputToOtel = Content.LoadBool(element.InnerText);
                    return true;
                case "otelendpoint":
                    OtelEndpoint = element.InnerText;
                    return true;
                case "otelauth":
                    OtelAuth = element.InnerText;
                    return true;
                case "stacktracelevel":
                case "stacklevel":
                case "stacktrace":
                case "tracelevel":
                    StackTraceLevel = AuditLevels.Get(element.InnerText);
                    return true;
                case "autointerval":
                case "autoexport":
                case "autoexportinterval":
                case "exportinterval":
                    AutoExportInterval = Content.LoadUInt(element.InnerText);
                    return true;
                case "exporttimeout":
                case "terminationtimeout":
                case "autoexportterminationtimeout":
                case "autoterminationtimeout":
                case "exportterminationtimeout":
                case "autoexporttimeout":
                case "autotimeout":
                    AutoExportTerminationTimeout = Content.LoadUInt(element.InnerText);
                    return true;
                // A task list discards all previously loaded tasks before loading its children.
                // Tasks appearing at top level after it are appended to the new list.
                case "tasklist":
                case "tasks":
                    this._TaskList = new List<LogTask>();
                    foreach (System.Xml.XmlNode xmlChild in element.ChildNodes)
                    {
                        if (!LoadXmlElements(xmlChild.Name, xmlChild))
                            Log.Warning($"{".loadxml() unknown subelement"} '{xmlChild.Name}' in '{element.Name}'");
                    }
                    return true;
                case "task":
                case "t":
                    #region task
                    {
                        // The task type comes from a name attribute, then a name child element,
                        // and otherwise from the element's own name. This lets a task element
                        // either carry a name or be named after the task type.
                        string nameTask = GetTaskName(element);
                        if (!string.IsNullOrEmpty(nameTask)) { nameTask = nameTask.ToLower(); }
                        switch (nameTask)
                        {
                            case "writetofile":
                            case "writetotextfile":
                            case "writetotxtfile":
                                WriteToTextFile logTaskTextFile = new WriteToTextFile(this);
                                logTaskTextFile.LoadXml(element);
                                AppendTask(logTaskTextFile);
                                return true;
                            case "writetoxmlfile":
                            case "writetoxml":
                                WriteToXmlFile logTaskXmlFile = new WriteToXmlFile(this);
                                logTaskXmlFile.LoadXml(element);
                                AppendTask(logTaskXmlFile);
                                return true;
                            case "sendtoemail":
                            case "sendtomail":
                            case "sendemail":
                            case "emailsend":
                            case "sendmail":
                            case "mailsend":
                                SendToEMail logTaskMail = new SendToEMail(this);
                                logTaskMail.LoadXml(element);
                                AppendTask(logTaskMail);
                                return true;
                            case "sendsyslog":
                            case "syslogsend":
                            case "sendtosyslog":
                                SendToSyslog logTaskSendSyslog = new SendToSyslog(this);
                                logTaskSendSyslog.LoadXml(element);
                                AppendTask(logTaskSendSyslog);
                                return true;
                            case "writesyslog":
                            case "syslogwrite":
                            case "writetosyslog":
                                WriteToSyslog logTaskWriteSyslog = new WriteToSyslog(this);
                                logTaskWriteSyslog.LoadXml(element);
                                AppendTask(logTaskWriteSyslog);
                                return true;
                            // An unknown task type is logged but still reported as handled, so no
                            // second "unknown element" warning follows.
                            default:
                                Log.Warning(".loadxml() unknown attributevalue 'task.name'='" + nameTask + "'");
                                return true;
                        }
                    }
                #endregion
                // A data element is decrypted with the current XmlCryptoPassword, so the password
                // has to be set before loading. Its plaintext replaces the element's content, and
                // the resulting children are loaded like top-level elements. A missing or unknown
                // crypto mode returns false, and the caller logs it as an unknown element. A data
                // element without attributes is accepted and ignored.
                case "data":
                    #region data
                    {
                        if (element.Attributes != null && element.Attributes.Count > 0)
                        {
                            System.Xml.XmlAttribute xmlAttrCryptMode = element.Attributes["cryptomode"];
                            if (xmlAttrCryptMode == null)
                                xmlAttrCryptMode = element.Attributes["crypto"];

                            if (xmlAttrCryptMode == null) { return false; }
                            if (string.IsNullOrEmpty(xmlAttrCryptMode.Value)) { return false; }

                            // The crypto mode read from the file replaces XmlCryptoMode, so a
                            // later save uses the same mode.
                            CryptoModes cryptoMode = CryptoModes.GetCryptoMode(xmlAttrCryptMode.Value);
                            if (cryptoMode == null) { return false; }
                            this.XmlCryptoMode = cryptoMode;

                            string encryptedXml = element.InnerText;
                            string decryptedXml = CryptoAdapter.TextDecode(encryptedXml, this.XmlCryptoMode, this.XmlCryptoPassword);

                            element.InnerXml = decryptedXml;
                            foreach (System.Xml.XmlNode xmlChild in element.ChildNodes)
                            {
                                if (!LoadXmlElements(xmlChild.Name, xmlChild))
                                    Log.Warning($"{".loadxml() unknown subelement"} '{xmlChild.Name}' in '{element.Name}'");
                            }
                        }
                    }
                    return true;
                #endregion
                // XML comments, including those written by GenXmlElements, are accepted silently.
                case "#comment":
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Attributes are checked before child elements. The name comparison ignores case. Returns
        /// null only for a null node.
        /// </summary>
        public static string GetTaskName(XmlNode node)
        {
            if (node == null) { return null; }

            foreach (XmlAttribute xmlAttribute in node.Attributes)
            {
                if (!string.IsNullOrEmpty(xmlAttribute.Name))
                {
                    if (string.Equals("name", xmlAttribute.Name, StringComparison.OrdinalIgnoreCase))
                        return xmlAttribute.Value;
                }
            }

            foreach (System.Xml.XmlNode xmlChild in node.ChildNodes)
            {
                if (!string.IsNullOrEmpty(xmlChild.Name))
                {
                    if (string.Equals("name", xmlChild.Name, StringComparison.OrdinalIgnoreCase))
                        return xmlChild.InnerText;
                }
            }

            return node.Name;
        }
        #endregion

        /// <summary>
        /// Anzahl der Protokolleinträge im Puffer.
        /// </summary>
        public int EntriesCount
        {
            get
            {
                lock (this._EntriesLock)
                {
                    return _EntryList?.Count ?? 0;
                }
            }
        }
        /// <summary>
        /// Gibt die Protokolleinträge im Puffer zurück und leert ihn.
        /// </summary>
        /// <returns></returns>
        internal List<DDILogEntry> GetEntries()
        {
            lock (this._EntriesLock)
            {
                if (_EntryList == null || _EntryList.Count == 0) { return null; }

                // The whole list is handed to the caller and replaced by a new, empty one while
                // the lock is held. Entries logged afterwards land in the new list, so each entry
                // is returned by exactly one call. Returns null, not an empty list, when nothing
                // is buffered.
                List<DDILogEntry> List = _EntryList;
                _EntryList = new List<DDILogEntry>();
                return List;
            }
        }

        [Obsolete("Wird nicht mehr verwendet. Kann gerne raus wenn es keiner mehr benutzt.")]
        public List<DDILogEntry> GetCurrentEntries()
        {
            lock (this._EntriesLock)
            {
                if (_EntryList == null || _EntryList.Count == 0) { return null; }

                return _EntryList.ToList();
            }
        }

        /// <summary>
        /// Liste der konfigurierten Log-Aufgaben.
        /// </summary>
        public List<LogTask> TaskList
        {
            get
            {
                return _TaskList;
            }
        }
        public void AppendTask(LogTask task)
        {
            if (task == null) { return; }

            if (_TaskList == null)
            {
                _TaskList = new List<LogTask>();
            }

            // A task already in the list, by Equals, is not added a second time.
            if (_TaskList.Contains(task)) { return; }

            _TaskList.Add(task);
        }

        /// <summary>
        /// Erzeugt und sendet eine Protokoll-Nachricht.
        /// </summary>
        /// <param name="level">Protokollstufe der Meldung.</param>
        /// <param name="destination">Textfarbe (Speicher) Ziel der Meldung.</param>
        /// <param name="sender">Absender (Objekt) der Meldung.</param>
        /// <param name="message">Nachricht.</param>
        /// <param name="info">Zusatzinformation.</param>
        public void SendMessage(ACL.AuditLevels level, ACL.AuditDestinations destination, string sender, string message, string info)
        {
            SendMessage(level, destination, sender, message, info, false, false, false);
        }
        /// <summary>
        /// Erzeugt und sendet eine Protokoll-Nachricht.
        /// </summary>
        /// <param name="level">Protokollstufe der Meldung.</param>
        /// <param name="destination">Textfarbe (Speicher) Ziel der Meldung.</param>
        /// <param name="sender">Absender (Objekt) der Meldung.</param>
        /// <param name="message">Nachricht.</param>
        /// <param name="info">Zusatzinformation.</param>
        /// <param name="outputToDebug">Gibt an, ob die Meldung auf die Debugausgabe geschickt wird.</param>
        /// <param name="outputToConsole">Gibt an, ob die Meldung auf die Konsole geschickt wird.</param>
        public void SendMessage(ACL.AuditLevels level, ACL.AuditDestinations destination, string sender, string message, string info, bool outputToDebug, bool outputToConsole, bool outputToOtel)
        {
            DateTime date = DateTime.Now;

            string stackTrace = null;
            // Lower AuditLevels values are compared as more severe here. A stack trace is captured
            // for the StackTraceLevel itself and everything below it in this ordering. Skipping
            // one frame leaves this method out of the trace.
            if (this.StackTraceLevel != null && level <= this.StackTraceLevel)
            {
                System.Diagnostics.StackTrace stackframe = new System.Diagnostics.StackTrace(1, true);
                stackTrace = stackframe.ToString();
            }

            DDILogEntry entry =
                new DDILogEntry()
                {
                    Date = date,
                    Level = level,
                    Destination = destination,
                    Sender = AppLogId + AppLogIdSeparator + ACL.Sys.Tools.ObjString(sender),
                    Message = message,
                    Info = info,
                    StackTrace = stackTrace,
                };

            SendMessage(entry, outputToDebug, outputToConsole, outputToOtel);
        }

        /// <summary>
        /// Erzeugt und sendet eine Protokoll-Nachricht.
        /// </summary>
        /// <param name="entry">Zu sendender Eintrag.</param>
        /// <param name="outputToDebug">Gibt an, ob die Meldung auch auf die Debugausgabe geschickt wird.</param>
        /// <param name="outputToConsole">Gibt an, ob die Meldung auch auf die Konsole geschickt wird.</param>
        public void SendMessage(DDILogEntry entry, bool outputToDebug, bool outputToConsole, bool outputToOtel)
        {
            // Subscribers are notified before any output or buffering takes place. Exceptions
            // thrown by a subscriber are swallowed in OnLogged, so a failing handler cannot block
            // logging.
            OnLogged(entry);

            // Console ausgabe
            if (this.OutputToConsole || outputToConsole)
            {
                // Filter nach Level
                if (entry.Level < this.ConsoleLevel)
                {
                    Console.WriteLine(entry.GenText());
                }
            }
            // Debugausgabe
            if (this.OutputToDebug || outputToDebug)
            {
                // Filter nach Level
                if (entry.Level < this.DebugLevel)
                {
                    System.Diagnostics.Debug.WriteLine(entry.GenText());
                }
            }
            // OTEL output
            if (this.OutputToOtel || outputToOtel)
            {
                // Filter nach Level
                if (entry.Level < this.OtelLevel)
                {
                    // The OTEL scope attributes are filled from the current session and client
                    // environment. Each value may be null when no session exists.
                    var sender = Log.ParseSender(entry.Sender, null);
                    var session = ACL.UI.Manager.Session.Current;
                    var clientEnvironment = session?.ClientEnvironment;
                    // When no OTLP logger was created, BeginScope yields null. A using statement
                    // on null does nothing, so this block runs without error even if OTEL was
                    // never configured.
                    using (OtelLogger?.BeginScope(new Dictionary<string, object>
                    {
                        ["session.id"] = session?.Id,
                        ["session.hash"] = session?.Hash,
                        ["session.username"] = session?.UserName,
                        ["session.mode"] = session?.Mode,
                        ["session.machinename"] = session?.MachineName,
                        ["session.remoteip"] = session?.RemoteIP,
                        ["session.useragent"] = session?.UserAgent,
                        ["ce.machineid"] = clientEnvironment?.MachineId,
                        ["ce.machinename"] = clientEnvironment?.MachineName,
                        ["ce.osversion"] = clientEnvironment?.OSVersionString,
                        ["ce.platform"] = clientEnvironment?.Platform,
                        ["ce.userdomainname"] = clientEnvironment?.UserDomainName,
                        ["ce.username"] = clientEnvironment?.UserName,
                        ["sender.applogid"] = sender?.AppLogId,
                        ["sender.threadid"] = sender?.ThreadId,
                        ["sender.sessionid"] = sender?.SessionId,
                        ["sender.typename"] = sender?.TypeName,
                    }))
                        OtelLogger?.Log(entry.Level.LogLevel, default, entry, null, (e, _) => e.GenTextBody());
                }
            }

            lock (_EntriesLock)
            {
                // Once the buffer holds MaxEntriesCount entries, the oldest 1,000,000 are dropped
                // in one step before the new entry is added, so the buffer never grows past
                // 10,000,000. Example: at 10,000,000 entries, 1,000,000 are removed, then one is
                // added, leaving 9,000,001. Trimming a large block at once keeps RemoveRange from
                // running on every call while the buffer is full.
                if (_EntryList.Count >= MaxEntriesCount)
                    _EntryList.RemoveRange(0, Math.Max(1, 1000000));

                this._EntryList.Add(entry);
            }
        }

        #region Auto Export
        /// <summary>
        /// Thread des Auto-Export-Prozess.
        /// </summary>
        public System.Threading.Thread AutoExportThread { get; private set; }
        /// <summary>
        /// Gibt an, ob der Thread des AutoExport-Prozess unter Ausführung ist.
        /// Darf nicht auf Thread.IsAlive gesetzt werden.
        /// </summary>
        public Boolean AutoExportRunning { get; private set; }

        /// <summary>
        /// Startet den Auto-Export-Thread der Log-Einträge mit der Interval-Zeitspanne automatisch exportiert und sichert.
        /// Wenn der Thread bereits aktiv ist hat der Aufruf keine Auswirkung.
        /// Der Thread ist als Hintergrund (Background) gesetzt.
        /// </summary>
        public void AutoExportStart()
        {
            // A second start is ignored while a thread exists or the running flag is set.
            if (AutoExportThread != null || AutoExportRunning) { return; }

            this.AutoExportRunning = true;
            this.AutoExportStartDate = DateTime.Now;
            this.AutoExportThread = new System.Threading.Thread(this.AutoExportRun);
            this.AutoExportThread.Name = "AutoExport Thread";
            this.AutoExportThread.IsBackground = true;
            this.AutoExportThread.Start();
        }

        /// <summary>
        /// Stoppt den Auto-Export-Thread wobei auf die Beendigung der Thread-Routine gewartet wird wenn Interval-Zeitspanne abgelaufen ist.
        /// Wenn der Thread nicht läuft, hat der Aufruf keine Auswirkung.
        /// </summary>
        public void AutoExportStop()
        {
            bool breakStop = false;
            if (AutoExportThread == null || !AutoExportRunning)
            {
                breakStop = true;
            }

            if (breakStop)
            {
                this.AutoExportThread = null;
                this.AutoExportRunning = false;
                this.AutoExportStartDate = DateTime.MinValue;
                return;
            }

            while (!AutoExportThread.IsAlive) ;
            // Clearing the flag makes the loop in AutoExportRun exit after its current sleep and
            // export. Join then waits at most AutoExportTerminationTimeout ms. If the interval is
            // longer than that, the thread may still be running when the reference is cleared.
            this.AutoExportRunning = false;
            this.AutoExportStartDate = DateTime.MinValue;
            try
            {
                // Wichtig: Der Thread AutoExportThread muss spätestens 
                // nach AutoExportTerminationTimeout ms beendet sein.
                // Per Property einstellfbar (autoexportterminationtimeout)
                this.AutoExportThread.Join((int)AutoExportTerminationTimeout); // Wartezeit falls Interval viel zu groß eingestellt ist
            }
            catch (Exception)
            {
            }
            this.AutoExportThread = null;
        }

        /// <summary>
        /// Abarbeitung Protokolleinträge automatisch.
        /// </summary>
        private void AutoExportRun()
        {
            try
            {
                while (AutoExportRunning)
                {
                    try
                    {
                        // The sleep comes before the export, so the first export happens one
                        // interval after start. The final flag check also follows a full sleep.
                        System.Threading.Thread.Sleep((int)AutoExportInterval);

                        // A new LogExporter is created on each pass that has buffered entries.
                        // Exceptions from a pass are traced, and the loop keeps running.
                        if (this.EntriesCount == 0) { continue; }

                        LogExporter logExporter = new LogExporter(this);
                        logExporter.ExportByConfig();
                    }
                    catch (System.Exception ex)
                    {
                        Trace($"AutoExportRun InnerCatch {ex}");
                    }
                }
            }
            catch (System.Exception ex)
            {
                Trace($"AutoExportRun OuterCatch {ex}");
            }
        }
        #endregion

        private string MessageDate(DateTime datetime)
        {
            // Example: 15 March 2025, 10:26:04 becomes "15.03.2025 10:26:04 ", with a trailing
            // space before the message.
            return datetime.ToString("dd.MM.yyyy HH:mm:ss ");
        }
        /// <summary>
        /// Löst einen Trace-Eintrag aus falls der Logger nicht verfügbar ist. fileWriting wird auf true gesetzt.
        /// Schreibt die Meldung direkt in die Datei ohne irgendwelche Wege bzw. Abhängigkeiten zu benutzen.
        /// Die Datei kann per Konfoguration auf der Kommandozeile gesetzt werden (nur im Testbetrieb).
        /// Das ist ein letzter Ausweg wenn die Tools nicht mehr richtig laufen und auch der Log nicht nutzbar ist.
        /// </summary>
        /// <param name="message">Die Trace-Message.</param>
        public void Trace(string message)
        {
            bool fileWriting = true;
            Trace(message, fileWriting);
        }
        /// <summary>
        /// Löst einen Trace-Eintrag aus falls der Logger nicht verfügbar ist.
        /// Schreibt die Meldung direkt in die Datei ohne irgendwelche Wege bzw. Abhängigkeiten zu benutzen.
        /// Die Datei kann per Konfoguration auf der Kommandozeile gesetzt werden (nur im Testbetrieb).
        /// Das ist ein letzter Ausweg wenn die Tools nicht mehr richtig laufen und auch der Log nicht nutzbar ist.
        /// </summary>
        /// <param name="message">Die Trace-Message.</param>
        /// <param name="filewriting">False, wenn nur auf die Konsole</param>
        public void Trace(string message, bool filewriting)
        {
            Console.WriteLine(MessageDate(DateTime.Now) + message);

            if (filewriting)
            {
                System.IO.StreamWriter streamWriter = null;
                // With no TraceFile set, trace messages go to the console only.
                if (string.IsNullOrEmpty(TraceFile)) { return; }
                try
                {
                    using (streamWriter = new System.IO.StreamWriter(TraceFile, true, System.Text.Encoding.UTF8))
                    {
                        streamWriter.WriteLine(MessageDate(DateTime.Now) + message);
                    }
                }
                catch (Exception ex)
                {
                    // Wird genutzt wenn man den Log nicht mehr benutzen kann (suboptimal) damit man sieht dass es Fehler gibt.
                    Trace($"Can't write message '{message}' : {ex}", false);
                }
            }
        }
    }
}
