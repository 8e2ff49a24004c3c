/*
 * Exports the entries collected by a Logger to each destination in the logger's task list: rolling
 * text files, rolling XML files, email, an XML post to a syslog host, or one XML file per call in
 * a directory. ExportByConfig is the entry point. It queues the fire-and-forget tasks (email,
 * syslog send, syslog write) on the thread pool, then runs the text and XML file tasks one after
 * the other on the calling thread. Every export keeps only entries whose Level is set and is <=
 * the task's Level. File writes and loads are retried after sleeping RetryInterval until they
 * succeed, and static locks let only one email send, one syslog post and one syslog file write run
 * at a time across all instances.
 */
namespace BRARETIA.IO.Log {
    using ACL.Data;
    using ACL.Sys;
    using BRARETIA.IO.DDI;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Mail;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Threading;
    using System.Xml;
    using System.Xml.Linq;

    /// <summary>
    /// Holds one logger and the entry list read from it at construction; every export below reads
    /// these two fields.
    /// </summary>
    public class LogExporter {
        #region constructors

        /* Constructor */
        public LogExporter(Logger logger) {
            // After this check Logger is never null for the life of the instance, because both
            // fields are readonly.
            if (logger == null) {
                throw new ArgumentNullException("logger");
            }

            this.Logger = logger;
            // GetEntries is called only here, so each export in ExportByConfig hands its method a
            // new List built from this stored list.
            this.EntryList = logger.GetEntries();
        }

        #endregion

        #region properties
        public readonly Logger Logger;

        public readonly List<DDILogEntry> EntryList;

        #endregion

        #region public methods

        /* baut den Log-Export */
        public void ExportByConfig() {
            // Returns without exporting anything when there is no logger, no task or no entry.
            if (this.Logger == null) {
                return;
            }

            if (this.Logger.TaskList.IsNullOrEmpty()) {
                return;
            }

            if (this.EntryList.IsNullOrEmpty()) {
                return;
            }

            // First pass: only fire-and-forget tasks. Each one is queued to the thread pool and
            // runs concurrently with the rest of this method, which does not wait for it.
            foreach (var task in this.Logger.TaskList) {
                if (task.AllowFireAndForget) {
                    // email is declared inside the loop, so each queued lambda captures its own
                    // task rather than the last one in the list.
                    SendToEMail email = task as SendToEMail;
                    if (email != null) {
                        ThreadPool.QueueUserWorkItem(
                            (state) => {
                                // The copy of EntryList is made when the work item runs, not when
                                // it is queued.
                                this.ExportToEmail(email, new List<DDILogEntry>(this.EntryList));
                            }
                        );
                    }

                    SendToSyslog syslog = task as SendToSyslog;
                    if (syslog != null) {
                        ThreadPool.QueueUserWorkItem(
                            (state) => {
                                // syslog is a SendToSyslog, so overload resolution picks the
                                // ExportToSyslog that posts to a host.
                                this.ExportToSyslog(syslog, new List<DDILogEntry>(this.EntryList));
                            }
                        );
                    }

                    WriteToSyslog writeToSyslog = task as WriteToSyslog;
                    if (writeToSyslog != null) {
                        ThreadPool.QueueUserWorkItem(
                            (state) => {
                                // writeToSyslog is a WriteToSyslog, so this calls the overload
                                // that writes an XML file into a directory.
                                this.ExportToSyslog(writeToSyslog, new List<DDILogEntry>(this.EntryList));
                            }
                        );
                    }
                }
            }

            // Second pass runs synchronously after everything is queued. Each file export is
            // wrapped so that an exception, such as a null Level or missing directory name, is
            // traced and the remaining tasks still run.
            foreach (var task in this.Logger.TaskList) {
                if (!task.AllowFireAndForget) {
                    WriteToTextFile textFile = task as WriteToTextFile;
                    if (textFile != null) {
                        try {
                            /* Logfile schreiben */
                            this.ExportToTextFile(textFile, new List<DDILogEntry>(this.EntryList));
                        } catch (Exception ex) {
                            this.Logger.Trace(
                                "Can't ExportToTextFile: " + ex.ToString()
                            );
                        }
                    }

                    WriteToXmlFile xmlFile = task as WriteToXmlFile;
                    if (xmlFile != null) {
                        try {
                            this.ExportToXmlFile(xmlFile, new List<DDILogEntry>(this.EntryList));
                        } catch (Exception ex) {
                            this.Logger.Trace(
                                "Can't ExportToXmlFile: " + ex.ToString()
                            );
                        }
                    }
                }
            }
        }

        /* erstellt/aktualisiert eine Textfile */
        public void ExportToTextFile(WriteToTextFile task, List<DDILogEntry> entryList) {

            /* init check */
            if (task == null) {
                return;
            }

            // Level is the filter threshold: entries are kept when their Level is <= task.Level,
            // so a null threshold is rejected before anything is done.
            if (task.Level == null) {
                throw new Exception("error loading logger - level must not be null");
            }

            // An empty list returns before any directory is created.
            if (entryList.IsNullOrEmpty()) {
                return;
            }

            if (string.IsNullOrEmpty(task.DirectoryName)) {
                throw new Exception("error loading logger - directoryname must not be null");
            }

            /* ggf im webroot suchen */
            string fullLogDir = Tools.FindFullPath(string.Empty);
            // A null base path becomes empty, so Path.Combine yields task.DirectoryName alone,
            // which is resolved relative to the current directory.
            if (fullLogDir == null) {
                fullLogDir = string.Empty;
            }

            /* den Namen generieren */
            fullLogDir = Path.Combine(fullLogDir, task.DirectoryName);

            /* Das Logfile in dem gearbeitet wird liegt in fullLogDir */
            if (!Directory.Exists(fullLogDir)) {
                // The directory is created on first use; CreateDirectory also creates missing
                // parent directories.
                Directory.CreateDirectory(fullLogDir);
            }

            DirectoryInfo info = new DirectoryInfo(fullLogDir);

            /* mal schauen, vllt haben wir schon eins -- 
             * ansonsten generieren wir uns einen neuen Namen 
             */
            string filename = null;
            DateTime dateFile = DateTime.MinValue;
            // Picks the matching file with the latest LastWriteTime. Example: files start_a_end
            // written at 09:00 and start_b_end written at 10:00 give filename start_b_end and
            // dateFile 10:00; on equal times the first one found is kept because the comparison is
            // strict.
            foreach (FileInfo file in info.GetFiles(task.FileNameStart + "*" + task.FileNameEnd)) {
                if (dateFile < file.LastWriteTime) {
                    dateFile = file.LastWriteTime;
                    filename = file.FullName;
                }
            }

            // No matching file: the current time seeds the period.
            if (dateFile == DateTime.MinValue) {
                dateFile = DateTime.Now;
            }

            // From here dateFile is whatever FileNamePeriod.CurrentDate returns, and both the new
            // file name and the first boundary are derived from it.
            dateFile = task.FileNamePeriod.CurrentDate(dateFile);

            // An existing file is reused under its own name; a name is generated only when no file
            // matched the pattern.
            if (string.IsNullOrEmpty(filename)) {
                filename = task.FileNamePeriod.CurrentFilename(
                    task.FileNameStart, dateFile, task.FileNameEnd
                );

                filename = Path.Combine(info.FullName, filename);
            }

            /* das ist das Arbeitsverzeichnis, wo wir unsere Logfiles suchen und ausgeben */
            string fileName = filename;

            /* setze noch schnell den Namen und die DateTimes zwischen wenn das log umzieht */
            task.LastFileName = fileName;
            // nextDate is the boundary for rollover: an entry rolls over only when its Date is
            // strictly later than it.
            DateTime nextDate = task.FileNamePeriod.NextDate(dateFile);
            string nextFile = task.FileNamePeriod.NextFilename(
                task.FileNameStart, dateFile, task.FileNameEnd
            );

            nextFile = Path.Combine(info.FullName, nextFile);

            /* jetzt lade ein File und hang uns dran */
            StreamWriter logWriter = null;
            // The open is retried after RetryInterval with no limit, so the call does not return
            // until the file can be opened.
            if (!string.IsNullOrEmpty(filename)) {
                while (logWriter == null) {
                    logWriter = GetWriter(filename);

                    if (logWriter == null) {
                        // RetryInterval is cast to int and used as milliseconds by Thread.Sleep.
                        Thread.Sleep((int)task.RetryInterval);
                    }

                    task.LastFileName = filename;
                }
            }

            /* jetzt den Rest rausschreiben */
            foreach (var entry in entryList.Where(entry => entry.Level != null).Where(entry => entry.Level <= task.Level).ToList()) {
                // Each pass handles one entry that passed the level filter, in list order; an
                // entry older than a rollover that comes after it in the list still goes to the
                // current file.
                task.LastFileName = fileName; // fileName ändert sich innerhalb dieser Schleife
                                              /* ein logfile kriegt 'X' Zeilen
                                               * -> anhand der historischen Daten müssen wir unsere neuen Datensätze aufteilen
                                               * 
                                               * der eine Datensatz im alten 'fileName', der hier evtl später hingehört in das 
                                               * neue 'nextFile'
                                               * 
                                               * doofe Logik :(
                                               */
                if (entry.Date > nextDate) {
                    /* vorbereiten fürs umhängen:
                     * diese fileNames sind jetzt so alt wie nextDate
                     */
                    string previousFile = fileName;
                    // Example: with boundary B, an entry dated exactly B stays in the current
                    // file, and one dated B plus one second switches fileName to the name
                    // CurrentFilename builds from that entry's Date.
                    task.FileNamePeriod.CurrentDate(entry.Date);

                    fileName = task.FileNamePeriod.CurrentFilename(
                        task.FileNameStart, entry.Date, task.FileNameEnd
                    );

                    fileName = Path.Combine(info.FullName, fileName);

                    // Sender of the rollover notice is this class's name, prefixed by the current
                    // logger's AppLogId and a backslash when one is set, e.g. "App\LogExporter".
                    string fullName = GetType().Name;
                    if (Logger.Current != null && !string.IsNullOrEmpty(Logger.Current.AppLogId)) {
                        fullName = Logger.Current.AppLogId + "\\" + fullName;
                    }

                    var infoEntry = new DDILogEntry() {
                        Date = DateTime.Now,
                        Level = AuditLevels.Notice,
                        Destination = null,
                        Sender = fullName
                    };

                    // A rollover writes a notice naming the next file into the old file, closes
                    // it, waits one second, opens the next file and writes a second notice naming
                    // the previous file; each write is retried until it succeeds.
                    if (logWriter != null) {
                        infoEntry.Message = "changing logfile. next logfile:'" + fileName + "'";

                        /* Hinweis für Emailnutzer */
                        while (!this.Write(logWriter, infoEntry.GenText())) {
                            Thread.Sleep((int)task.RetryInterval);
                        }

                        logWriter.Close();
                        logWriter = null;

                        Thread.Sleep(1000);

                        /* lade das nächste File, war ja schon umgezogen */
                        while (logWriter == null) {
                            logWriter = GetWriter(fileName);

                            if (logWriter == null) {
                                Thread.Sleep((int)task.RetryInterval);
                            }

                            task.LastFileName = fileName;
                        }

                        infoEntry.Message = "changing logfile. previous logfile:'" + previousFile + "'";

                        /* Hinweis vom alten File */
                        while (!this.Write(logWriter, infoEntry.GenText())) {
                            Thread.Sleep((int)task.RetryInterval);
                        }
                    }

                    // The boundary is recomputed from this entry's date so the following entries
                    // are compared against the new period.
                    nextDate = task.FileNamePeriod.NextDate(entry.Date);
                    nextFile = task.FileNamePeriod.NextFilename(
                        task.FileNameStart, entry.Date, task.FileNameEnd
                    );

                    nextFile = Path.Combine(info.FullName, nextFile);
                }

                // Opens the current file if no writer is open yet, retrying as above.
                while (logWriter == null) {
                    logWriter = GetWriter(fileName);
                    if (logWriter == null) {
                        Thread.Sleep((int)task.RetryInterval);
                    }
                }

                // Each entry becomes one line; Write flushes after every line, so each entry is on
                // disk before the next is written.
                string txt = entry.GenText();
                while (!this.Write(logWriter, txt)) {
                    Thread.Sleep((int)task.RetryInterval);
                }
            }

            // The last open file is flushed and closed; with no matching entries it is only the
            // writer opened before the loop.
            if (logWriter != null) {
                logWriter.Flush();
                logWriter.Close();
            }
        }

        /// <summary>
        /// Opens the file in append mode with UTF-8; any exception is traced and turned into null,
        /// which the callers treat as "sleep and retry".
        /// </summary>
        private StreamWriter GetWriter(string filename) {
            try {
                return new StreamWriter(filename, true, Encoding.UTF8);
            } catch (Exception e) {
                this.Logger.Trace("Can't get streamwriter: " + e.ToString());
                return null;
            }
        }

        /// <summary>
        /// Returns false instead of throwing, so the callers can sleep and retry; the failed text
        /// is included in the trace.
        /// </summary>
        private bool Write(StreamWriter writer, string text) {
            try {
                writer.WriteLine(text);
                writer.Flush();
                return true;
            } catch (Exception e) {
                this.Logger.Trace("Can't write text '" + text + "' : " + e.ToString());
                return false;
            }
        }

        /* erstellt/aktualisiert eine Xmlfile */
        public void ExportToXmlFile(WriteToXmlFile task, List<DDILogEntry> entryList) {
            /* init check */
            if (task == null) {
                return;
            }

            // Same threshold rule as the text export: entries with Level <= task.Level are
            // written.
            if (task.Level == null) {
                throw new Exception("error loading logger - level must not be null");
            }

            // An empty list returns before any directory is created.
            if (entryList.IsNullOrEmpty()) {
                return;
            }

            if (string.IsNullOrEmpty(task.DirectoryName)) {
                throw new Exception("error loading logger - directoryname must not be null");
            }

            /* ggf im webroot suchen */
            string fullLogDir = Tools.FindFullPath(string.Empty);
            if (fullLogDir == null) {
                // A null base path leaves task.DirectoryName as a path relative to the current
                // directory.
                fullLogDir = string.Empty;
            }

            /* den Namen generieren */
            fullLogDir = Path.Combine(fullLogDir, task.DirectoryName);

            /* Das Logfile in dem gearbeitet wird liegt in fullLogDir */
            if (!Directory.Exists(fullLogDir)) {
                Directory.CreateDirectory(fullLogDir);
            }

            DirectoryInfo info = new DirectoryInfo(fullLogDir);

            /* mal schauen, vllt haben wir schon eins -- 
             * ansonsten generieren wir uns einen neuen Namen 
             */
            string filename = null;
            DateTime dateFile = DateTime.MinValue;
            // Same choice as the text export: the matching file with the latest LastWriteTime is
            // reused, ties keeping the first one found.
            foreach (FileInfo file in info.GetFiles(task.FileNameStart + "*" + task.FileNameEnd)) {
                if (dateFile < file.LastWriteTime) {
                    dateFile = file.LastWriteTime;
                    filename = file.FullName;
                }
            }

            // No matching file: the current time seeds the period.
            if (dateFile == DateTime.MinValue) {
                dateFile = DateTime.Now;
            }

            // The value CurrentDate returns seeds the generated name and the first boundary.
            dateFile = task.FileNamePeriod.CurrentDate(dateFile);

            if (string.IsNullOrEmpty(filename)) {
                filename = task.FileNamePeriod.CurrentFilename(
                    task.FileNameStart, dateFile, task.FileNameEnd
                );

                filename = Path.Combine(info.FullName, filename);
            }

            /* das ist das Arbeitsverzeichnis, wo wir unsere Logfiles suchen und ausgeben */
            string fileName = filename;

            /* setze noch schnell den Namen und die DateTimes zwischen wenn das log umzieht */
            task.LastFileName = fileName;
            // Entries dated strictly after nextDate trigger a switch to a new file.
            DateTime nextDate = task.FileNamePeriod.NextDate(dateFile);
            string nextFile = task.FileNamePeriod.NextFilename(
                task.FileNameStart, dateFile, task.FileNameEnd
            );

            nextFile = Path.Combine(info.FullName, nextFile);

            /* jetzt lade ein File und hang uns dran */
            XmlPosDocument logDocument = null;
            // Loads or creates the document, retrying with no limit; loading a missing or empty
            // file also writes a new skeleton to disk.
            if (!string.IsNullOrEmpty(filename)) {
                while (logDocument == null) {
                    logDocument = this.GetXmlDocument(filename);

                    if (logDocument == null) {
                        Thread.Sleep((int)task.RetryInterval);
                    }

                    task.LastFileName = filename;
                }
            }

            // Set once any entry passes the filter; with none, the final save is skipped, though
            // GetXmlDocument may already have written a new skeleton file.
            bool saveRequired = false;
            /* jetzt den Rest rausschreiben */
            foreach (var entry in entryList.Where(entry => entry.Level != null).Where(entry => entry.Level <= task.Level).ToList()) {
                saveRequired = true;
                task.LastFileName = fileName; // fileName ändert sich innerhalb dieser Schleife
                                              /* ein logfile kriegt 'X' Zeilen
                                               * -> anhand der historischen Daten müssen wir unsere neuen Datensätze aufteilen
                                               * 
                                               * der eine Datensatz im alten 'fileName', der hier evtl später hingehört in das 
                                               * neue 'nextFile'
                                               * 
                                               * doofe Logik :(
                                               */
                if (entry.Date > nextDate) {
                    /* vorbereiten fürs umhängen:
                     * diese fileNames sind jetzt so alt wie nextDate
                     */
                    string previousFile = fileName;
                    // From here the target file name is derived from the entry's own Date.
                    task.FileNamePeriod.CurrentDate(entry.Date);

                    fileName = task.FileNamePeriod.CurrentFilename(
                        task.FileNameStart, entry.Date, task.FileNameEnd
                    );

                    fileName = Path.Combine(info.FullName, fileName);

                    // Sender of the rollover notice is the class name, prefixed by AppLogId and a
                    // backslash when the current logger has one.
                    string fullName = GetType().Name;
                    if (Logger.Current != null && !string.IsNullOrEmpty(Logger.Current.AppLogId)) {
                        fullName = Logger.Current.AppLogId + "\\" + fullName;
                    }

                    var infoEntry = new DDILogEntry() {
                        Date = DateTime.Now,
                        Level = AuditLevels.Notice,
                        Destination = null,
                        Sender = fullName
                    };

                    if (logDocument != null) {
                        infoEntry.Message = "changing logfile. next logfile:'" + fileName + "'";

                        // Unlike the text export, the whole document is held in memory, so the
                        // notice is added and the full old document is saved before it is dropped.
                        this.AddXmlEntry(logDocument, infoEntry);
                        while (!this.WriteXmlDocument(logDocument, logDocument.FilePath)) {
                            Thread.Sleep((int)task.RetryInterval);
                        }

                        logDocument = null;

                        Thread.Sleep(1000);

                        /* lade das nächste File, war ja schon umgezogen */
                        while (logDocument == null) {
                            // The next document is loaded or created, retrying until it succeeds,
                            // and then receives a notice naming the previous file, saved at once.
                            logDocument = this.GetXmlDocument(fileName);

                            if (logDocument == null) {
                                Thread.Sleep((int)task.RetryInterval);
                            }

                            task.LastFileName = fileName;
                        }

                        infoEntry.Message = "changing logfile. previous logfile:'" + previousFile + "'";
                        this.AddXmlEntry(logDocument, infoEntry);
                        while (!this.WriteXmlDocument(logDocument, logDocument.FilePath)) {
                            Thread.Sleep((int)task.RetryInterval);
                        }
                    }

                    // The boundary moves to the period after this entry's date.
                    nextDate = task.FileNamePeriod.NextDate(entry.Date);
                    nextFile = task.FileNamePeriod.NextFilename(
                        task.FileNameStart, entry.Date, task.FileNameEnd
                    );

                    nextFile = Path.Combine(info.FullName, nextFile);
                }

                // Loads the current document if none is held yet.
                while (logDocument == null) {
                    logDocument = this.GetXmlDocument(fileName);
                    if (logDocument == null) {
                        Thread.Sleep((int)task.RetryInterval);
                    }
                }

                // Entries are only added in memory here; AddXmlEntry returns false when GenXml or
                // AppendChild throws, and the add is retried.
                while (!this.AddXmlEntry(logDocument, entry)) {
                    Thread.Sleep((int)task.RetryInterval);
                }
            }

            // Pending entries reach disk only through this final save, which is a single attempt
            // whose failure WriteXmlDocument only traces.
            if (logDocument != null) {
                if (saveRequired) {
                    this.WriteXmlDocument(logDocument, logDocument.FilePath);
                }
            }
        }

        /// <summary>
        /// A missing or zero-length file gets a fresh document with an XML declaration in
        /// Content.XmlEncoding and an empty "root" element, written at once; an existing file is
        /// loaded. FilePath is set so later saves go back to the same file, and any exception gives
        /// null.
        /// </summary>
        private XmlPosDocument GetXmlDocument(string filename) {
            try {
                XmlPosDocument xmlDoc = new XmlPosDocument();
                if (File.Exists(filename) && new FileInfo(filename).Length > 0) {
                    xmlDoc.LoadFromFile(filename);
                }
                else {
                    XmlDeclaration prolog = xmlDoc.CreateXmlDeclaration("1.0", Content.XmlEncoding.WebName, null);
                    xmlDoc.AppendChild(prolog);
                    xmlDoc.AppendChild(xmlDoc.CreateElement("root"));
                    WriteXmlDocument(xmlDoc, filename);
                }

                xmlDoc.FilePath = filename;

                return xmlDoc;
            } catch (Exception e) {
                this.Logger.Trace("Can't get xmldocument: " + e.ToString());
                return null;
            }
        }

        /// <summary>
        /// Writes the whole document indented by two spaces, opening the file with OpenOrCreate and
        /// ReadWrite sharing; false on any exception, so callers can retry.
        /// </summary>
        private bool WriteXmlDocument(XmlPosDocument xmlDoc, string filename) {
            try {
                using (Stream s = File.Open(filename, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite)) {
                    using (StreamWriter sw = new StreamWriter(s, Content.XmlEncoding)) {
                        using (XmlTextWriter writer = new XmlTextWriter(sw)) {
                            writer.Formatting = Formatting.Indented;
                            writer.Indentation = 2;

                            xmlDoc.Save(writer);
                        }
                    }
                }

                return true;
            } catch (Exception e) {
                this.Logger.Trace("Can't write xmldocument to '" + filename + "': " + e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Finds the "store" element to append to. A document with no root gets a new
        /// DDiXContent/request/store tree; the "root" skeleton from GetXmlDocument is replaced by
        /// that tree with its children moved into store; otherwise the first "store" element found
        /// below the root is used, or the root itself when there is none.
        /// </summary>
        private bool AddXmlEntry(XmlPosDocument xmlDoc, DDILogEntry entry) {
            if (xmlDoc == null || entry == null) {
                return false;
            }

            XmlElement docElem = xmlDoc.DocumentElement;
            XmlNode docNode = null;
            if (docElem == null) {
                docElem = xmlDoc.CreateElement("DDiXContent");
                XmlElement request = xmlDoc.CreateElement("request");
                request.SetAttribute("id", "1");
                request.SetAttribute("classname", ClassNames.DDISyslogStorage.Code);

                docNode = xmlDoc.CreateElement("store");
                request.AppendChild(docNode);
                docElem.AppendChild(request);
                xmlDoc.AppendChild(docElem);
            }
            else if (string.Equals(docElem.Name, "root", StringComparison.OrdinalIgnoreCase)) {
                /* 'root' node rausschmeissen */
                xmlDoc.RemoveChild(docElem);

                XmlElement newRoot = xmlDoc.CreateElement("DDiXContent");
                XmlElement request = xmlDoc.CreateElement("request");

                request.SetAttribute("id", "1");
                request.SetAttribute("classname", ClassNames.DDISyslogStorage.Code);

                docNode = xmlDoc.CreateElement("store");

                // The children are copied to a list first because each AppendChild moves the node
                // out of docElem, which would change ChildNodes while it is being enumerated.
                foreach (XmlNode node in docElem.ChildNodes.Cast<XmlNode>().ToList()) {
                    docNode.AppendChild(node);
                    /* das Element ist jetzt nicht mehr bei uns! */
                }

                request.AppendChild(docNode);
                newRoot.AppendChild(request);

                xmlDoc.AppendChild(newRoot);

                // From here docElem is the new root, and entries are added below its store
                // element.
                docElem = newRoot;
            }
            else {
                docNode = docElem;
                var nodes = docElem.GetElementsByTagName("store");
                if (nodes != null && nodes.Count > 0) {
                    docNode = nodes[0];
                }
            }

            try {
                // The entry is converted to XML in the context of this document, so the node can
                // be appended directly.
                docNode.AppendChild(entry.GenXml(xmlDoc, false));
                return true;
            } catch (Exception e) {
                this.Logger.Trace("Can't add entry in xmldocument: " + e.ToString());
                return false;
            }
        }

        /* verschickt Log-Einträge laut einer Konfigurationsdatei */
        private static object _MailLock = new object();
        /// <summary>
        /// Builds one mail body from all entries that pass the level filter, each as its text line
        /// followed by a dashed separator line, and sends it with the subject "Logger". The static
        /// _MailLock lets only one send run at a time, across all exporter instances.
        /// </summary>
        public void ExportToEmail(SendToEMail task, List<DDILogEntry> entryList) {

            /* init check */
            if (task == null) {
                return;
            }

            if (task.Level == null) {
                throw new Exception("error loading logger - level must not be null");
            }

            if (entryList.IsNullOrEmpty()) {
                return;
            }

            /* alle Einträge verschicken, die < der genannten Stufe sind */
            StringBuilder body = new StringBuilder();

            foreach (var entry in entryList.Where(entry => entry.Level != null).Where(entry => entry.Level <= task.Level).ToList()) {
                string text = entry.GenText();
                body.AppendLine(text);
                body.AppendLine("--------------------");
            }

            // An empty body means no entry passed the filter, so no mail is sent.
            if (body.Length == 0) {
                return;
            }

            /* Mailversand bitte nur einmalig ;) */
            Monitor.Enter(_MailLock);

            try {
                IValidation val = new Validation();
                // Failure is either a false return or failures recorded in val; all recorded
                // failure messages are joined into one trace line.
                if (!this.ExportToEmail(task.SmtpServer, task.SmtpUsername, task.SmtpPassword, task.SmtpEnableSsl,
                        task.From, task.To, "Logger", body.ToString(), val) || !val.Ok) {
                    StringBuilder sbCannotMail = new StringBuilder();
                    foreach (IValidationEntry fl in val.FailList) {
                        sbCannotMail.AppendLine(fl.Message);
                    }

                    this.Logger.Trace("E-Mail not sent " + sbCannotMail);
                }
            } catch (Exception ex) {
                Logger.Trace("E-Mail-Exception: " + ex);
            }

            Monitor.Exit(_MailLock);
        }

        /// <summary>
        /// Returns false only when CanSend rejects the settings; exceptions from building or
        /// sending the mail go to the caller.
        /// </summary>
        private bool ExportToEmail(string smtp, string smtpuser, string smtppwd, bool smtpssl, string from, string recipient, string subject, string body, IValidation validation) {

            /* Prüfungen */
            if (!CanSend(smtp, smtpuser, smtppwd, smtpssl, from, recipient, validation)) {
                /* fehlgeschlagen :( */
                return false;
            }

            /* Nachricht definieren */
            using (var mail = new MailMessage()) {
                mail.BodyEncoding = Encoding.UTF8;
                mail.SubjectEncoding = Encoding.UTF8;

                // MailAddress throws FormatException for an invalid sender, and this is not
                // rewrapped.
                mail.From = new MailAddress(from);
                try {
                    // MailAddressCollection.Add accepts a comma-separated list, so recipient may
                    // name several addresses.
                    mail.To.Add(recipient);
                }
                catch (FormatException e) {
                    // The exception is rethrown with the raw recipient text in its message,
                    // keeping the original exception as its inner exception.
                    throw new FormatException("Ungültige E-Mail-Adresse im Feld TO: " + recipient, e);
                }
                mail.Subject = subject;
                mail.Body = body;
                // A new client is built with the same settings that CanSend already checked.
                var client = LogExporter.GetSmtpClient(smtp, smtpuser, smtppwd, smtpssl);
                client.Send(mail);
            }
            return true;
        }

        /// <summary>
        /// Checks are made in order (server, client, sender, recipient) and stop at the first one
        /// that fails; the result is validation.Ok, so failures already recorded in a passed-in
        /// validation also count.
        /// </summary>
        private static bool CanSend(string smtp, string smtpusername, string smtppassword, bool enableSsl, string from, string recipient, IValidation validation) {
            validation ??= new Validation();

            /* Prüfungen */
            if (string.IsNullOrEmpty(smtp)) {
                if (validation != null) {
                    validation.Fail("Email", "E-Mail kann nicht verschickt werden, weil kein SMTP-Client vorhanden ist.", "Smtp");
                }
                return validation.Ok;
            }

            if (GetSmtpClient(smtp, smtpusername, smtppassword, enableSsl) == null) {
                if (validation != null) {
                    validation.Fail("Email", "E-Mail kann nicht verschickt werden, weil der SMTP-Client '" + smtp + "' nicht vorhanden ist.", "SmtpClient");
                }
                return validation.Ok;
            }

            if (string.IsNullOrEmpty(from)) {
                if (validation != null) {
                    validation.Fail("Email", "E-Mail kann nicht verschickt werden, weil kein Absender vorhanden ist.", "From");
                }
                return validation.Ok;
            }

            if (string.IsNullOrEmpty(recipient)) {
                if (validation != null) {
                    validation.Fail("Email", "E-Mail kann nicht verschickt werden, weil kein Empfänger vorhanden ist.", "Recipient");
                }
                return validation.Ok;
            }

            return validation.Ok;
        }

        /* holt einen Client */
        public static SmtpClient GetSmtpClient(string smtp, string username, string password, bool enableSsl) {


            // Null is returned only when smtp is null or empty; otherwise a client is always
            // built.
            SmtpClient client = null;

            if (string.IsNullOrEmpty(smtp)) {
                return client;
            }

            // Splits at the first colon, e.g. "host:587" gives host "host" and the text "587" for
            // the port, which Content.LoadInt32 reads with 25 as its second argument.
            int posPort = smtp.IndexOf(":", StringComparison.Ordinal);
            if (posPort == -1) {

                client = new SmtpClient(smtp);
            }
            else {
                string smtpHost = smtp.Substring(0, posPort);
                int smtpPort = Content.LoadInt32(smtp.Substring(posPort + 1, smtp.Length - posPort - 1), 25);

                client = new SmtpClient(smtpHost, smtpPort);
            }

            // Credentials are set only when both username and password are non-empty; otherwise
            // the client's default credential settings are left as they are.
            if (!string.IsNullOrEmpty(username) && !string.IsNullOrEmpty(password)) {
                client.UseDefaultCredentials = false;
                client.Credentials = new NetworkCredential(username, password);
            }
            // SSL is applied in every case, even when no credentials are given.
            client.EnableSsl = enableSsl;
            return client;
        }

        /* schreibt Log-Datei in syslog der bereitgestellten Oberfläche */

        /* Object with single-threaded and synchronized access for syslog */
        private static object _SyslogSendLock = new Object();
        /// <summary>
        /// Filters the entries, builds a syslog storage store request with the task's calling and
        /// called AE values, and posts its XML to CalledHost. The static lock allows one post at a
        /// time; exceptions are traced, not thrown.
        /// </summary>
        public void ExportToSyslog(SendToSyslog task, List<DDILogEntry> entryList) {

            /* init check */
            if (task == null) {
                return;
            }

            if (task.Level == null) {
                throw new Exception("error loading logger - level must not be null");
            }

            if (entryList.IsNullOrEmpty()) {
                return;
            }

            /* alle Einträge verschicken, die < der genannten Stufe sind */
            List<DDILogEntry> list = entryList.Where(entry => entry.Level != null).Where(entry => entry.Level <= task.Level).ToList();

            // Nothing is posted when no entry passes the level filter.
            if (list.IsNullOrEmpty()) {
                return;
            }

            /* lock access */
            Monitor.Enter(_SyslogSendLock);

            /* create document */
            try {
                var requestContent = DDIBuilder.CreateRequest_SyslogStorage_Store(
                    list, 1, false, task.CallingAE, task.CalledAE);
                var content = requestContent.GenXml();

                /* and send data */
                Content.PostXml(task.CalledHost, content);
            } catch (Exception ex) {
                Logger.Trace("Syslog-Exception: " + ex);
            }

            /* Ausgabe ist erfolgt, free resources */
            Monitor.Exit(_SyslogSendLock);
        }

        private static object _SyslogWriteLock = new Object();
        /// <summary>
        /// Builds the same store request as the posting overload, but writes it to a new file named
        /// by a fresh GUID with .xml in the task directory, so each call adds a separate file and
        /// none is overwritten.
        /// </summary>
        public void ExportToSyslog(WriteToSyslog task, List<DDILogEntry> entryList) {

            /* init check */
            if (task == null) {
                return;
            }

            if (task.Level == null) {
                throw new Exception("error loading logger - level must not be null");
            }

            if (entryList.IsNullOrEmpty()) {
                return;
            }

            if (string.IsNullOrEmpty(task.DirectoryName)) {
                throw new Exception("error loading logger - directoryname must not be null");
            }

            /* ggf im webroot suchen */
            string fullLogDir = Tools.FindFullPath(string.Empty);
            if (fullLogDir == null) {
                fullLogDir = string.Empty;
            }

            /* den Namen generieren */
            fullLogDir = Path.Combine(fullLogDir, task.DirectoryName);

            /* Das Logfile in dem gearbeitet wird liegt in fullLogDir */
            try {
                // A directory that cannot be created ends the export after a trace instead of
                // throwing.
                if (!Directory.Exists(fullLogDir)) {
                    Directory.CreateDirectory(fullLogDir);
                }
            } catch (Exception ex) {
                Logger.Trace("Syslog-Exception: " + ex);
                return;
            }

            DirectoryInfo info = new DirectoryInfo(fullLogDir);

            /* alle Einträge verschicken, die < der genannten Stufe sind */
            List<DDILogEntry> list = entryList.Where(entry => entry.Level != null).Where(entry => entry.Level <= task.Level).ToList();

            // Nothing is written when no entry passes the filter, though the directory may already
            // have been created above.
            if (list.IsNullOrEmpty()) {
                return;
            }

            /* lock access */
            Monitor.Enter(_SyslogWriteLock);

            /* create document */
            try {
                var requestContent = DDIBuilder.CreateRequest_SyslogStorage_Store(
                    list, 1, false, task.CallingAE, task.CalledAE);

                /* Datei schreiben */
                string filename = Path.Combine(info.FullName, Guid.NewGuid().ToString() + ".xml");
                // GenXml writes the request to the GUID-named file while _SyslogWriteLock is held;
                // exceptions are traced.
                requestContent.GenXml(filename);
            } catch (Exception ex) {
                Logger.Trace("Syslog-Exception: " + ex);
            }

            /* Ausgabe ist erfolgt, free resources */
            Monitor.Exit(_SyslogWriteLock);
        }
        #endregion
    }
}
