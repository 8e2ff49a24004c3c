/*
 * Configuration objects for log output targets, each able to write itself into an XML element and
 * read itself back from one. GenXml creates a task element with a name attribute and lets the
 * virtual GenXmlElements append child elements; each override first calls the base to add level
 * and retry interval, then adds its own settings. LoadXml walks attributes and then child nodes,
 * passing each to the virtual LoadXmlAttributes or LoadXmlElements. An override handles its own
 * keys and otherwise defers to the base, and a key that no handler claims is logged as a warning.
 * The subclasses add file-naming settings built on LogPeriods, SMTP settings, or a pair of entity
 * names for syslog.
 */
using ACL.Sys;
using System.Xml;

namespace BRARETIA.IO.Log
{
    /// <summary>
    /// Base task holding the shared settings: a name used by the Is* checks, an audit level and a
    /// retry interval. Subclasses set Name in their constructors and add their own keys through the
    /// protected virtual load and generate methods.
    /// </summary>
    public class LogTask
    {
        public readonly Logger Logger;

        /// <summary>
        /// The separators are fixed constants. Separator keys in XML are accepted but ignored while
        /// loading, so these values cannot be changed through configuration.
        /// </summary>
        public const string FieldSeparator = ",";
        public const string InfoSeparator = ">";
        public const string StackTraceSeparator = "!";

        #region XML Gen + Load + Constructor

        public LogTask(Logger logger)
        {
            Logger = logger;
        }

        /// <summary>
        /// The cast assumes the document's CreateElement yields an XmlPosElement. The new element
        /// is not attached to the document tree; appending it is left to the caller.
        /// </summary>
        public XmlNode GenXml(XmlPosDocument xmlDoc)
        {
            string element_name = "task";

            XmlPosElement xmlLogTask = (XmlPosElement)xmlDoc.CreateElement(element_name);

            GenXmlAttributes(xmlLogTask);

            GenXmlElements(xmlLogTask);

            return xmlLogTask;
        }

        /// <summary>
        /// The null check only guards a direct call; GenXml passes the element it has just created.
        /// </summary>
        private void GenXmlAttributes(XmlPosElement xmlLogTask)
        {
            if (xmlLogTask == null)
            {
                return;
            }

            xmlLogTask.SetAttribute("name", Name);
        }

        /// <summary>
        /// Appends each setting as an XML comment followed by its element, in a fixed order.
        /// Overrides call this first, so level and retryinterval always come before their own
        /// elements. A null Level leaves the level element empty.
        /// </summary>
        protected virtual void GenXmlElements(XmlPosElement xmlLogTask)
        {
            if (xmlLogTask == null)
            {
                return;
            }

            // The owner document is needed to create new nodes; the cast assumes the same
            // XmlPosDocument type that GenXml receives.
            var xmlDoc = (XmlPosDocument)xmlLogTask.OwnerDocument;
            if (xmlDoc == null)
            {
                return;
            }

            XmlComment comment;
            XmlNode node;

            // Each comment precedes its element, so the generated file explains a setting before
            // showing it. On reload these come back as '#comment' nodes, which the base accepts.
            comment = xmlDoc.CreateComment("Audit Level.");
            node = xmlDoc.CreateElement("level");
            if (Level != null)
            {
                node.InnerText = Level.ToString();
            }
            xmlLogTask.AppendChild(comment);
            xmlLogTask.AppendChild(node);

            comment = xmlDoc.CreateComment("Retry Interval in ms.");
            node = xmlDoc.CreateElement("retryinterval");
            node.InnerText = RetryInterval.ToString();
            xmlLogTask.AppendChild(comment);
            xmlLogTask.AppendChild(node);

        }

        /// <summary>
        /// Attributes are applied before child elements, so an element with the same meaning as an
        /// attribute overrides it. Each key is offered to the most derived override first. Every
        /// child node is offered, not only elements, and comment nodes are named '#comment'.
        /// </summary>
        public void LoadXml(XmlNode node)
        {
            if (node == null)
            {
                return;
            }

            foreach (XmlAttribute attr in node.Attributes)
            {
                // LoadXmlAttributes returns false both for unknown names and after a caught
                // exception, so both cases end in this warning.
                if (!this.LoadXmlAttributes(attr.Name, attr.Value))
                {
                    Log.Warning(".loadxml() unknown attribute '" + attr.Name + "'");
                }
            }

            foreach (XmlNode subnode in node.ChildNodes)
            {
                if (!LoadXmlElements(subnode.Name, subnode))
                {
                    Log.Warning(".loadxml() unknown element '" + subnode.Name + "'");
                }
            }
        }

        /// <summary>
        /// Keys are matched case-insensitively by lowercasing, and a null name matches nothing,
        /// giving false. Any exception from an assignment is logged as critical and false is
        /// returned, which makes LoadXml also warn about the attribute as unknown.
        /// </summary>
        protected virtual bool LoadXmlAttributes(string name, string val)
        {
            try
            {
                switch (name?.ToLower())
                {
                    // A 'name' key replaces the name set by a subclass constructor, which changes
                    // the Is* checks that compare by Name.
                    case "name":
                    case "n":
                        Name = val;
                        return true;

                    case "level":
                    case "al":
                    case "alevel":
                    case "auditlevel":
                    case "l":
                        // The result of AuditLevels.Get is stored as it is. If that result is
                        // null, GenXmlElements later writes an empty level element.
                        Level = AuditLevels.Get(val);
                        return true;

                    case "retry":
                    case "ri":
                    case "retryinterval":
                        // Content.LoadUInt converts the text; any exception it throws is caught
                        // below.
                        RetryInterval = Content.LoadUInt(val);
                        return true;

                    #region No Longer Needed 2019-09-09

                    // Separator keys are accepted and discarded so that configurations containing
                    // them load without warnings. The separators themselves stay the constants
                    // above.
                    case "infoseparator":
                    case "stacktracesep":
                    case "sep":
                    case "separator":
                    case "fieldsep":
                    case "stacksep":
                    case "tracesep":
                    case "fieldseparator":
                    case "stackseparator":
                    case "traceseparator":
                    case "infosep":
                    case "stacktraceseparator":
                    case "s":
                        return true;

                        #endregion
                }
            }
            catch (System.Exception e)
            {
                Log.Critical("LoadXmlAttributes", e);
            }


            return false;
        }

        /// <summary>
        /// Same keys as the attributes, read from InnerText, plus '#comment'. There is no try/catch
        /// here, so an exception from AuditLevels.Get or Content.LoadUInt propagates out of
        /// LoadXml.
        /// </summary>
        protected virtual bool LoadXmlElements(string name, XmlNode element)
        {
            if (element == null)
            {
                return false;
            }

            switch (name?.ToLower())
            {
                case "name":
                case "n":
                    Name = element.InnerText;
                    return true;

                case "level":
                case "al":
                case "alevel":
                case "auditlevel":
                case "l":
                    Level = AuditLevels.Get(element.InnerText);
                    return true;

                case "retry":
                case "ri":
                case "retryinterval":
                    RetryInterval = Content.LoadUInt(element.InnerText);
                    return true;

                #region No Longer Needed 2019-09-09

                case "infoseparator":
                case "stacktracesep":
                case "sep":
                case "separator":
                case "fieldsep":
                case "stacksep":
                case "tracesep":
                case "fieldseparator":
                case "stackseparator":
                case "traceseparator":
                case "infosep":
                case "stacktraceseparator":
                case "s":
                    return true;
                #endregion 

                // Accepting '#comment' keeps the comments that GenXmlElements writes from being
                // reported as unknown elements.
                case "#comment":
                    return true;
            }

            return false;
        }

        #endregion

        /// <summary>
        /// Protected setter: fixed by subclass constructors, or replaced through the 'name' key
        /// while loading.
        /// </summary>
        public string Name { get; protected set; }
        public AuditLevels Level { get; set; } = AuditLevels.Debug;
        /// <summary>
        /// Defaults to 5000; the generated XML labels this value as milliseconds.
        /// </summary>
        public uint RetryInterval { get; set; } = 5000;

        /// <summary>
        /// Overridden to true by SendToEMail and WriteToSyslog; it is false here and in both
        /// file-writing tasks.
        /// </summary>
        public virtual bool AllowFireAndForget => false;

        /// <summary>
        /// True either by runtime type or by a Name equal to the type name ignoring case, so a
        /// plain LogTask loaded with that name also reports true. The three checks below follow the
        /// same rule.
        /// </summary>
        public bool IsWriteToTextFile
        {
            get
            {
                return this is WriteToTextFile ||
                    string.Equals(Name, nameof(WriteToTextFile), System.StringComparison.OrdinalIgnoreCase);
            }
        }

        public bool IsWriteToXmlFile
        {
            get
            {
                return this is WriteToXmlFile ||
                    string.Equals(Name, nameof(WriteToXmlFile), System.StringComparison.OrdinalIgnoreCase);
            }
        }

        public bool IsSendToEMail
        {
            get
            {
                return this is SendToEMail ||
                    string.Equals(Name, nameof(SendToEMail), System.StringComparison.OrdinalIgnoreCase);
            }
        }

        public bool IsSendToSyslog
        {
            get
            {
                return this is SendToSyslog ||
                    string.Equals(Name, nameof(SendToSyslog), System.StringComparison.OrdinalIgnoreCase);
            }
        }

        public override string ToString()
        {
            return "Task (" + Name + ")";
        }
    }

    /// <summary>
    /// Task whose settings describe a period-rotated text log: directory, file name start,
    /// LogPeriods period and file name end. These default to 'Logs', 'Log_', Daily and '.txt'.
    /// </summary>
    public class WriteToTextFile : LogTask
    {
        #region Constructor
        public WriteToTextFile(Logger logger) : base(logger)
        {
            Name = nameof(WriteToTextFile);
        }

        /// <summary>
        /// Writes directoryname, filenamestart, filenameperiod and filenameend, all names that
        /// LoadXmlElements accepts, so the output reloads into the same properties.
        /// </summary>
        protected override void GenXmlElements(XmlPosElement xmlLogTask)
        {
            base.GenXmlElements(xmlLogTask);

            if (xmlLogTask == null)
            {
                return;
            }

            var xmlDoc = (XmlPosDocument)xmlLogTask.OwnerDocument;
            if (xmlDoc == null)
            {
                return;
            }

            XmlComment comment;
            XmlNode node;

            comment = xmlDoc.CreateComment(
                "Angabe des Logger-Directory (absolut oder relativ zum Applikationsverzeichnis)");
            node = xmlDoc.CreateElement("directoryname");
            node.InnerText = this.DirectoryName;
            xmlLogTask.AppendChild(comment);
            xmlLogTask.AppendChild(node);

            node = xmlDoc.CreateElement("filenamestart");
            node.InnerText = this.FileNameStart;
            xmlLogTask.AppendChild(node);

            comment = xmlDoc.CreateComment(
                "Period gibt an wann der Logger eine neue Datei anlegen soll.");
            var comment_Daily = xmlDoc.CreateComment(
                "Daily - Jeden Tag um Mitternacht wird eine neue Datei angelegt");
            var comment_Weekly = xmlDoc.CreateComment(
                "Weekly - Jeden Sonntag um Mitternacht wird eine neue Datei angelegt");
            // The FileNamePeriod getter falls back to Daily, so this element receives the period's
            // Name.
            var node_Periodss = xmlDoc.CreateElement("filenameperiod");
            if (FileNamePeriod != null)
            {
                node_Periodss.InnerText = FileNamePeriod.ToString();
            }

            xmlLogTask.AppendChild(comment);
            xmlLogTask.AppendChild(comment_Daily);
            xmlLogTask.AppendChild(comment_Weekly);
            xmlLogTask.AppendChild(node_Periodss);

            node = xmlDoc.CreateElement("filenameend");
            node.InnerText = this.FileNameEnd;
            xmlLogTask.AppendChild(node);
        }

        /// <summary>
        /// Element keys for this task; anything else goes to the base, which handles name, level,
        /// retry interval, separators and comments. Values go straight into the backing fields,
        /// bypassing the property setters and their debug logging.
        /// </summary>
        protected override bool LoadXmlElements(string name, XmlNode element)
        {
            if (element == null)
            {
                return false;
            }


            switch (name?.ToLower())
            {
                case "dir":
                case "dirname":
                case "directory":
                case "directoryname":
                    DirectoryName = element.InnerText;
                    return true;

                case "filestart":
                case "filenamestart":
                case "start":
                    _FileNameStart = element.InnerText;
                    return true;

                case "end":
                case "fileend":
                case "filenameend":
                case "ende":
                case "fileende":
                case "filenameende":
                    _FileNameEnd = element.InnerText;
                    return true;

                case "periods":
                case "p":
                case "period":
                case "filenameperiod":
                    // Text that LogPeriods.Get does not recognise stores null here; the
                    // FileNamePeriod getter then reports Daily.
                    _FileNamePeriod = LogPeriods.Get(element.InnerText);
                    return true;

            }

            return base.LoadXmlElements(name, element);
        }

        /// <summary>
        /// An exception inside the switch is logged, and the key is then still offered to the base,
        /// which returns false for these names.
        /// </summary>
        protected override bool LoadXmlAttributes(string name, string val)
        {

            try
            {
                switch (name?.ToLower())
                {
                    case "dir":
                    case "dirname":
                    case "directory":
                    case "directoryname":
                        DirectoryName = val;
                        return true;

                    case "filestart":
                    case "filenamestart":
                    case "start":
                        _FileNameStart = val;
                        return true;

                    case "end":
                    case "fileend":
                    case "filenameend":
                    case "ende":
                    case "fileende":
                    case "filenameende":
                        _FileNameEnd = val;
                        return true;

                    case "periods":
                    case "p":
                    case "period":
                    case "filenameperiod":
                        _FileNamePeriod = LogPeriods.Get(val);
                        return true;
                }
            }
            catch (System.Exception e)
            {
                Log.Critical("LoadXmlAttributes", e);
            }

            return base.LoadXmlAttributes(name, val);
        }
        #endregion

        public string DirectoryName { get; set; } = "Logs";

        public override bool AllowFireAndForget => false;

        /// <summary>
        /// Assigning null through a property restores its default, so FileNameStart, FileNamePeriod
        /// and FileNameEnd never return null. The getters' fallbacks also cover a null stored
        /// directly by the loaders, such as an unrecognised period.
        /// </summary>
        private string _FileNameStart = "Log_";
        public string FileNameStart
        {
            get => _FileNameStart ?? "Log_";
            set
            {
                _FileNameStart = value ?? "Log_";
                Log.Debug("set filenamestart: " + _FileNameStart);
            }
        }

        private LogPeriods _FileNamePeriod = LogPeriods.Daily;

        public LogPeriods FileNamePeriod
        {
            get => _FileNamePeriod ?? LogPeriods.Daily;

            set
            {
                _FileNamePeriod = value ?? LogPeriods.Daily;
                Log.Debug($"set filenameperiod: {_FileNamePeriod}");
            }
        }

        private string _FileNameEnd = ".txt";
        public string FileNameEnd
        {
            get => _FileNameEnd ?? ".txt";
            set
            {
                _FileNameEnd = value ?? ".txt";
                Log.Debug("set filenameend: " + _FileNameEnd);
            }
        }

        public string LastFileName;
    }

    /// <summary>
    /// Same settings, XML layout and loading rules as WriteToTextFile, except that the default file
    /// name end is '.xml'.
    /// </summary>
    public class WriteToXmlFile : LogTask
    {
        #region Constructor
        public WriteToXmlFile(Logger logger) : base(logger)
        {
            Name = "WriteToXmlFile";
        }

        /// <summary>
        /// Output order matches WriteToTextFile: base elements first, then directory, start, period
        /// and end.
        /// </summary>
        protected override void GenXmlElements(XmlPosElement xmlLogTask)
        {
            base.GenXmlElements(xmlLogTask);

            if (xmlLogTask == null)
            {
                return;
            }

            var xmlDoc = (XmlPosDocument)xmlLogTask.OwnerDocument;
            if (xmlDoc == null)
            {
                return;
            }

            XmlComment comment;
            XmlNode node;

            comment = xmlDoc.CreateComment(
                "Angabe des Logger-Directory (absolut oder relativ zum Applikationsverzeichnis)");
            node = xmlDoc.CreateElement("directoryname");
            node.InnerText = this.DirectoryName;
            xmlLogTask.AppendChild(comment);
            xmlLogTask.AppendChild(node);

            node = xmlDoc.CreateElement("filenamestart");
            node.InnerText = this.FileNameStart;
            xmlLogTask.AppendChild(node);

            comment = xmlDoc.CreateComment(
                "Period gibt an wann der Logger eine neue Datei anlegen soll.");
            var comment_Daily = xmlDoc.CreateComment(
                "Daily - Jeden Tag um Mitternacht wird eine neue Datei angelegt");
            var comment_Weekly = xmlDoc.CreateComment(
                "Weekly - Jeden Sonntag um Mitternacht wird eine neue Datei angelegt");
            var node_Periods = xmlDoc.CreateElement("filenameperiod");
            if (FileNamePeriod != null)
            {
                node_Periods.InnerText = FileNamePeriod.ToString();
            }

            xmlLogTask.AppendChild(comment);
            xmlLogTask.AppendChild(comment_Daily);
            xmlLogTask.AppendChild(comment_Weekly);
            xmlLogTask.AppendChild(node_Periods);

            node = xmlDoc.CreateElement("filenameend");
            node.InnerText = this.FileNameEnd;
            xmlLogTask.AppendChild(node);
        }

        /// <summary>
        /// A period text that LogPeriods.Get does not recognise leaves the field null, and the
        /// getter then yields Daily.
        /// </summary>
        protected override bool LoadXmlElements(string name, XmlNode element)
        {
            if (element == null)
            {
                return false;
            }


            switch (name?.ToLower())
            {
                case "dir":
                case "dirname":
                case "directory":
                case "directoryname":
                    DirectoryName = element.InnerText;
                    return true;

                case "filestart":
                case "filenamestart":
                case "start":
                    _FileNameStart = element.InnerText;
                    return true;

                case "end":
                case "fileend":
                case "filenameend":
                case "ende":
                case "fileende":
                case "filenameende":
                    _FileNameEnd = element.InnerText;
                    return true;

                case "periods":
                case "p":
                case "period":
                case "filenameperiod":
                    _FileNamePeriod = LogPeriods.Get(element.InnerText);
                    return true;
            }

            return base.LoadXmlElements(name, element);
        }

        /// <summary>
        /// If an assignment throws, the key falls through to the base, which does not know these
        /// names and returns false, producing an unknown-attribute warning.
        /// </summary>
        protected override bool LoadXmlAttributes(string name, string val)
        {

            try
            {
                switch (name?.ToLower())
                {
                    case "dir":
                    case "dirname":
                    case "directory":
                    case "directoryname":
                        DirectoryName = val;
                        return true;

                    case "filestart":
                    case "filenamestart":
                    case "start":
                        _FileNameStart = val;
                        return true;

                    case "end":
                    case "fileend":
                    case "filenameend":
                    case "ende":
                    case "fileende":
                    case "filenameende":
                        _FileNameEnd = val;
                        return true;

                    case "periods":
                    case "p":
                    case "period":
                    case "filenameperiod":
                        _FileNamePeriod = LogPeriods.Get(val);
                        return true;
                }
            }
            catch (System.Exception e)
            {
                Log.Critical("LoadXmlAttributes", e);
            }

            return base.LoadXmlAttributes(name, val);
        }
        #endregion

        public string DirectoryName { get; set; } = "Logs";

        public override bool AllowFireAndForget => false;

        private string _FileNameStart = "Log_";
        public string FileNameStart
        {
            get => _FileNameStart ?? "Log_";
            set
            {
                _FileNameStart = value ?? "Log_";
                Log.Debug("set filenamestart: " + _FileNameStart);
            }
        }

        private LogPeriods _FileNamePeriod = LogPeriods.Daily;

        public LogPeriods FileNamePeriod
        {
            get => _FileNamePeriod ?? LogPeriods.Daily;

            set
            {
                _FileNamePeriod = value ?? LogPeriods.Daily;
                Log.Debug($"set filenameperiod: {_FileNamePeriod}");
            }
        }

        /// <summary>
        /// Default end is '.xml', unlike the text task's '.txt'.
        /// </summary>
        private string _FileNameEnd = ".xml";
        public string FileNameEnd
        {
            get => _FileNameEnd ?? ".xml";
            set
            {
                _FileNameEnd = value ?? ".xml";
                Log.Debug("set filenameend " + _FileNameEnd);
            }
        }

        public string LastFileName;
    }

    /// <summary>
    /// Task holding SMTP connection settings and sender and recipient addresses; this class only
    /// stores, loads and writes them.
    /// </summary>
    public class SendToEMail : LogTask
    {
        #region Constructor
        public SendToEMail(Logger logger) : base(logger)
        {
            Name = "SendToEMail";
        }

        /// <summary>
        /// Each setting is written with Content.GenElement, without the explanatory comments the
        /// file tasks add.
        /// </summary>
        protected override void GenXmlElements(XmlPosElement xmlLogTask)
        {
            base.GenXmlElements(xmlLogTask);

            if (xmlLogTask == null)
            {
                return;
            }

            var xmlDoc = (XmlPosDocument)xmlLogTask.OwnerDocument;
            if (xmlDoc == null)
            {
                return;
            }

            Content.GenElement(xmlDoc, xmlLogTask, "smtpserver", SmtpServer);
            Content.GenElement(xmlDoc, xmlLogTask, "smtpuser", SmtpUsername);
            Content.GenElement(xmlDoc, xmlLogTask, "smtppwd", SmtpPassword);
            // ToLower turns bool's 'True' or 'False' into 'true' or 'false'.
            Content.GenElement(xmlDoc, xmlLogTask, "smtpssl", SmtpEnableSsl.ToString().ToLower());

            Content.GenElement(xmlDoc, xmlLogTask, "from", From);
            Content.GenElement(xmlDoc, xmlLogTask, "to", To);
        }

        /// <summary>
        /// Most settings have several aliases, while 'from' and 'to' have one each. SmtpEnableSsl
        /// is converted by Content.LoadBool, and the rest are stored as raw text.
        /// </summary>
        protected override bool LoadXmlElements(string name, XmlNode element)
        {
            if (element == null)
            {
                return false;
            }

            switch (name?.ToLower())
            {
                case "smtpserver":
                case "server":
                case "smtp":
                case "host":
                case "smtphost":
                    SmtpServer = element.InnerText;
                    return true;

                case "user":
                case "smtpuser":
                case "username":
                case "smtpusername":
                    SmtpUsername = element.InnerText;
                    return true;

                case "password":
                case "smtppassword":
                case "smtppwd":
                case "pwd":
                    SmtpPassword = element.InnerText;
                    return true;

                case "smtpssl":
                case "ssl":
                case "smtpenablessl":
                case "enablessl":
                    SmtpEnableSsl = Content.LoadBool(element.InnerText);
                    return true;

                case "from":
                    From = element.InnerText;
                    return true;

                case "to":
                    To = element.InnerText;
                    return true;
            }

            return base.LoadXmlElements(name, element);
        }

        /// <summary>
        /// Same aliases as the element form, with values taken directly from the attribute text.
        /// </summary>
        protected override bool LoadXmlAttributes(string name, string val)
        {

            try
            {
                switch (name?.ToLower())
                {
                    case "smtpserver":
                    case "server":
                    case "smtp":
                    case "host":
                    case "smtphost":
                        SmtpServer = val;
                        return true;

                    case "user":
                    case "smtpuser":
                    case "username":
                    case "smtpusername":
                        SmtpUsername = val;
                        return true;

                    case "password":
                    case "smtppassword":
                    case "smtppwd":
                    case "pwd":
                        SmtpPassword = val;
                        return true;

                    case "smtpssl":
                    case "ssl":
                    case "smtpenablessl":
                    case "enablessl":
                        SmtpEnableSsl = Content.LoadBool(val);
                        return true;

                    case "from":
                        From = val;
                        return true;

                    case "to":
                        To = val;
                        return true;
                }
            }
            catch (System.Exception e)
            {
                Log.Critical("LoadXmlAttributes", e);
            }

            return base.LoadXmlAttributes(name, val);
        }
        #endregion


        /// <summary>
        /// True for this task, unlike the file tasks.
        /// </summary>
        public override bool AllowFireAndForget => true;
        /// <summary>
        /// No defaults: unset strings stay null and SmtpEnableSsl stays false.
        /// </summary>
        public string SmtpServer { get; set; }
        public string SmtpUsername { get; set; }
        public string SmtpPassword { get; set; }
        public bool SmtpEnableSsl { get; set; }
        public string From { get; set; }
        public string To { get; set; }


    }

    /// <summary>
    /// Task naming two entities, CallingAE and CalledAE, plus a directory, with defaults
    /// 'CallingAE', 'CalledAE' and 'Logs'.
    /// </summary>
    public class WriteToSyslog : LogTask
    {
        #region Constructor
        public WriteToSyslog(Logger logger) : base(logger)
        {
            Name = "WriteToSyslog";
        }

        /// <summary>
        /// Writes callingae, calledae and directoryname, all of which LoadXmlElements accepts on
        /// reload.
        /// </summary>
        protected override void GenXmlElements(XmlPosElement xmlLogTask)
        {
            base.GenXmlElements(xmlLogTask);

            if (xmlLogTask == null)
            {
                return;
            }

            var xmlDoc = (XmlPosDocument)xmlLogTask.OwnerDocument;
            if (xmlDoc == null)
            {
                return;
            }

            Content.GenElement(xmlDoc, xmlLogTask, "callingae", CallingAE);
            Content.GenElement(xmlDoc, xmlLogTask, "calledae", CalledAE);
            Content.GenElement(xmlDoc, xmlLogTask, "directoryname", DirectoryName);
        }

        /// <summary>
        /// 'calling' and 'called' are short aliases; the directory aliases match those of the file
        /// tasks.
        /// </summary>
        protected override bool LoadXmlElements(string name, XmlNode element)
        {
            if (element == null)
            {
                return false;
            }


            switch (name?.ToLower())
            {
                case "dir":
                case "dirname":
                case "directory":
                case "directoryname":
                    DirectoryName = element.InnerText;
                    return true;

                case "calling":
                case "callingae":
                    CallingAE = element.InnerText;
                    return true;

                case "called":
                case "calledae":
                    CalledAE = element.InnerText;
                    return true;
            }

            return base.LoadXmlElements(name, element);
        }

        /// <summary>
        /// Attribute form of the same keys; exceptions are logged before deferring to the base.
        /// </summary>
        protected override bool LoadXmlAttributes(string name, string val)
        {

            try
            {
                switch (name?.ToLower())
                {
                    case "dir":
                    case "dirname":
                    case "directory":
                    case "directoryname":
                        DirectoryName = val;
                        return true;

                    case "calling":
                    case "callingae":
                        CallingAE = val;
                        return true;

                    case "called":
                    case "calledae":
                        CalledAE = val;
                        return true;
                }
            }
            catch (System.Exception e)
            {
                Log.Critical("LoadXmlAttributes", e);
            }

            return base.LoadXmlAttributes(name, val);
        }
        #endregion


        public string DirectoryName { get; set; } = "Logs";
        /// <summary>
        /// True here, as for SendToEMail.
        /// </summary>
        public override bool AllowFireAndForget => true;
        public string CallingAE { get; set; } = "CallingAE";
        public string CalledAE { get; set; } = "CalledAE";
        public string LastFileName;
    }
}
