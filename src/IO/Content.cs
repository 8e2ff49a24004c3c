/*
 * Holds the root of a DDiXContent XML document: the calling and called AE names, optional
 * credentials, and ordered lists of requests and responses, which it turns into XML and back.
 * Generating builds the root element, writes its attributes, then asks each request and response,
 * in list order, to generate its own child element. Loading checks the root name and routes every
 * attribute and child node through the overridable LoadXmlAttributes and LoadXmlElements. Request
 * and response subclasses are chosen from a class-name attribute or child, and each is created
 * with this Content as its owner. Unknown items are logged as warnings and become validation
 * failures only when the static flags ask for it. Static helpers parse text into numbers,
 * booleans, dates and spans with fallback values, and PostXml sends a document by HTTP POST
 * through one shared HttpClient.
 */
using ACL.Cryptography;
using ACL.Data;
using ACL.Sys;
using BRARETIA.IO.DDI;
using BRARETIA.IO.DOX;
using BRARETIA.IO.HL7;
using BRARETIA.IO.ISG;
using BRARETIA.IO.ISP;
using BRARETIA.IO.Log;
using BRARETIA.IO.RIS;
using BRARETIA.IO.WIA;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Xml;

namespace BRARETIA.IO
{
    /// <summary>
    /// Subclasses extend loading and generation through the four virtual hooks. The base load hooks
    /// return false for any name they do not handle, and that false is what triggers unknown-item
    /// reporting in LoadXml.
    /// </summary>
    public class Content
    {
        #region XmlElement constants

        /// <summary>
        /// Root element name that GenXml writes and that both LoadXml overloads require, compared
        /// without regard to case.
        /// </summary>
        public const string XMLELEMENTNAME = "DDiXContent";

        #endregion XmlElement constants

        #region public constants

        /// <summary>
        /// Messages passed to IValidation.Fail and the log. The exception variants have the full
        /// exception text appended after them.
        /// </summary>
        public const string Error_LoadXmlStream_NotExist = @"can not read from non existing stream";
        public const string Error_LoadXmlStream_Exception = @"exception content.loadxml( stream ): ";
        public const string Error_LoadXmlFile_Empty = @"can not read from empty filename";
        public const string Error_LoadXmlFile_NotExist = @"can not read from not existing file";
        public const string Error_LoadXmlFile_Exception = @"exception content.loadxml( file ): ";
        public const string Error_LoadXml_NoRoot = @"no root node in xml";
        public const string Error_LoadXml_WrongRoot = @"wrong root node in xml";
        public const string Error_LoadXml_UnknownElement = ".loadxml() unknown element";
        public const string Error_LoadXml_UnknownElementValue = ".loadxml() unknown elementvalue";
        public const string Error_LoadXml_UnknownSubElement = ".loadxml() unknown subelement";
        public const string Error_LoadXml_UnknownAttribute = ".loadxml() unknown attribute";
        public const string Error_LoadXml_UnknownAttributeValue = ".loadxml() unknown attributevalue";
        public const string Error_LoadXmlText_Empty = @"can not read from empty string";
        public const string Error_LoadXmlText_Exception = @"exception content.loadxml( text ): ";

        #endregion public constants

        #region static constants

        /// <summary>
        /// Used for the XML declaration and for both writing and reading streams. Its WebName puts
        /// "utf-8" into the declaration.
        /// </summary>
        public static readonly Encoding XmlEncoding = Encoding.GetEncoding("utf-8");
        /// <summary>
        /// Global switches shared by every Content instance. When a switch is false, an unknown
        /// attribute or element is only logged as a warning. When it is true and a validation
        /// object is given, the item also fails validation, with the runtime class name put before
        /// the message.
        /// </summary>
        public static bool UnknownAttributeIsLoadError = false;
        public static bool UnknownAttributeValueIsLoadError = false;
        public static bool UnknownElementIsLoadError = false;
        public static bool UnknownElementValueIsLoadError = false;

        /// <summary>
        /// One client for the whole process, shared by every PostXmlAsync call. A post that runs
        /// longer than 60 seconds is cancelled, and the resulting exception is logged and rethrown
        /// by PostXmlAsync.
        /// </summary>
        private static readonly HttpClient _HttpClient = new HttpClient { Timeout = TimeSpan.FromSeconds(60) };

        #endregion static constants

        #region Properties

        /// <summary>
        /// These default to empty strings, so GenXmlAttributes always writes both AE attributes,
        /// even for a Content made with the parameterless constructor.
        /// </summary>
        public string CallingAE { get; set; } = "";
        public string CalledAE { get; set; } = "";
        /// <summary>
        /// Set only when LoadXmlFile loads the file without an exception, and then to the absolute
        /// path. Text and stream loads leave it unchanged.
        /// </summary>
        public string LoadFileName { get; private set; }
        public string Username { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// Set when a "data" element is loaded. XmlCryptoPassword is read only there, so it has to
        /// be assigned before loading a document that holds encrypted data.
        /// </summary>
        public CryptoModes XmlCryptoMode { get; set; }
        public string XmlCryptoPassword { get; set; }

        /// <summary>
        /// Order is kept: generation writes items in list order, and the first and last accessors
        /// read from these lists. The setters are protected, so the null-conditional accessors
        /// below guard against a subclass replacing a list with null.
        /// </summary>
        public List<Request> RequestList { get; protected set; } = new List<Request>();
        public List<Response> ResponseList { get; protected set; } = new List<Response>();

        /// <summary>
        /// An empty or null list gives false or null here rather than throwing.
        /// </summary>
        public bool HasRequests => RequestList?.Any() ?? false;
        public Request FirstRequest => RequestList?.FirstOrDefault();
        public Request LastRequest => RequestList?.LastOrDefault();
        public bool HasResponses => ResponseList?.Any() ?? false;
        public Response FirstResponse => ResponseList?.FirstOrDefault();
        public Response LastResponse => ResponseList?.LastOrDefault();

        #endregion Properties

        #region constructors

        public Content()
        {
        }

        /// <summary>
        /// Sets only the AE names; credentials and crypto settings stay null until they are
        /// assigned or loaded.
        /// </summary>
        public Content(string callingAE, string calledAE)
        {
            CallingAE = callingAE;
            CalledAE = calledAE;
        }

        #endregion constructors

        #region AppendRequest/-Response   

        /// <summary>
        /// Ignores null and any request the list already contains, so appending the same object
        /// twice adds it once. Membership is decided by List.Contains, and so by the request type's
        /// equality.
        /// </summary>
        public void AppendRequest(Request request)
        {
            if (request == null)
                return;

            if (RequestList.Contains(request))
                return;

            RequestList.Add(request);
        }

        /// <summary>
        /// Same rule for responses: null and entries already present are ignored.
        /// </summary>
        public void AppendResponse(Response response)
        {
            if (response == null)
                return;

            if (ResponseList.Contains(response))
                return;

            ResponseList.Add(response);
        }

        #endregion

        #region GenXml

        /// <summary>
        /// Builds a fresh document with an XML declaration for XmlEncoding and returns its markup
        /// as one unindented string. The stream overload writes the same tree with indentation.
        /// </summary>
        public string GenXml()
        {
            var xmlDoc = new XmlPosDocument();
            var xmlDecl = xmlDoc.CreateXmlDeclaration("1.0", Content.XmlEncoding.WebName, null);
            xmlDoc.AppendChild(xmlDecl);
            XmlNode xmlContent = GenXml(xmlDoc);
            xmlDoc.AppendChild(xmlContent);


            return xmlDoc.OuterXml;
        }

        /// <summary>
        /// A null or empty path is ignored without any report.
        /// </summary>
        public void GenXml(string xmlpath)
        {
            if (string.IsNullOrEmpty(xmlpath))
                return;
            // The old file is deleted first because OpenOrCreate does not truncate. Without this,
            // a new document shorter than the old one would leave the old file's tail after it.
            if (System.IO.File.Exists(xmlpath))
                System.IO.File.Delete(xmlpath);
            using (var xmlstream = System.IO.File.Open(xmlpath, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite))
                GenXml(xmlstream);
        }

        /// <summary>
        /// A null stream is ignored. Disposing the StreamWriter also closes the given stream, so
        /// the caller cannot use it afterwards. The output is indented by two spaces per level.
        /// </summary>
        public void GenXml(System.IO.Stream xmlstream)
        {
            if (xmlstream == null)
                return;
            using (var streamwriter = new System.IO.StreamWriter(xmlstream, XmlEncoding))
            using (var xmlwriter = new XmlTextWriter(streamwriter))
            {
                xmlwriter.Formatting = Formatting.Indented;
                xmlwriter.Indentation = 2;
                var xmlDoc = new XmlPosDocument();
                var xmlDecl = xmlDoc.CreateXmlDeclaration("1.0", Content.XmlEncoding.WebName, null);
                xmlDoc.AppendChild(xmlDecl);
                XmlNode xmlContent = GenXml(xmlDoc);
                xmlDoc.AppendChild(xmlContent);
                xmlDoc.Save(xmlwriter);
            }
        }

        /// <summary>
        /// Creates the root element in the caller's document but does not attach it; the caller
        /// appends it. Attributes are written before child elements, and both steps go through
        /// virtual hooks so a subclass can add to either.
        /// </summary>
        public XmlNode GenXml(XmlPosDocument xmlDoc)
        {
            const string elementName = Content.XMLELEMENTNAME;
            XmlPosElement xmlContent = xmlDoc.CreateElement(elementName);
            GenXmlAttributes(xmlContent);
            GenXmlElements(xmlContent);
            return xmlContent;
        }

        /// <summary>
        /// callingae and calledae are always written, even when empty, while user and pwd appear
        /// only when set. All four names are among those LoadXmlAttributes accepts, so the output
        /// loads back into the same properties. The password is written exactly as held.
        /// </summary>
        protected virtual void GenXmlAttributes(XmlPosElement xmlContent)
        {
            if (xmlContent == null)
                return;
            xmlContent.SetAttribute("callingae", CallingAE);
            xmlContent.SetAttribute("calledae", CalledAE);
            if (!string.IsNullOrEmpty(Username))
                xmlContent.SetAttribute("user", Username);
            if (!string.IsNullOrEmpty(Password))
                xmlContent.SetAttribute("pwd", Password);
        }

        /// <summary>
        /// Requests come before responses, each list in order. Nothing is emitted unless the
        /// element belongs to an XmlPosDocument, because each item's GenXml takes that type. An
        /// item whose GenXml returns null is skipped.
        /// </summary>
        protected virtual void GenXmlElements(XmlPosElement xmlContent)
        {
            if (xmlContent == null)
                return;
            var xmlDoc = xmlContent.OwnerDocument as XmlPosDocument;
            if (xmlDoc == null)
                return;
            foreach (var request in RequestList)
            {
                var xmlRequest = request.GenXml(xmlDoc);
                if (xmlRequest != null)
                    xmlContent.AppendChild(xmlRequest);
            }
            foreach (var response in ResponseList)
            {
                var xmlResponse = response.GenXml(xmlDoc);
                if (xmlResponse != null)
                    xmlContent.AppendChild(xmlResponse);
            }
        }

        /// <summary>
        /// Adds a child element only for non-empty text and returns it. For null or empty text it
        /// leaves the parent untouched and returns null, so callers must handle null. The cast
        /// throws InvalidCastException unless xmlDoc creates XmlPosElement instances.
        /// </summary>
        public static XmlPosElement GenElement(XmlDocument xmlDoc, XmlPosElement xmlParent, string elementName, string elementInnerText)
        {
            if (!string.IsNullOrEmpty(elementInnerText))
            {
                var xmlNode = (XmlPosElement)xmlDoc.CreateElement(elementName);
                xmlNode.InnerText = elementInnerText;
                xmlParent.AppendChild(xmlNode);
                return xmlNode;
            }

            return null;
        }

        /// <summary>
        /// Same rule as GenElement: null or empty text adds no node and returns null.
        /// </summary>
        public static XmlText GenText(XmlDocument xmlDoc, XmlPosElement xmlParent, string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                var xmlText = xmlDoc.CreateTextNode(text);
                xmlParent.AppendChild(xmlText);
                return xmlText;
            }

            return null;
        }

        /// <summary>
        /// A null or empty comment adds nothing and returns null.
        /// </summary>
        public static XmlComment GenComment(XmlDocument xmlDoc, XmlPosElement xmlParent, string comment)
        {
            if (!string.IsNullOrEmpty(comment))
            {
                var xmlComment = xmlDoc.CreateComment(comment);
                xmlParent.AppendChild(xmlComment);
                return xmlComment;
            }

            return null;
        }

        #endregion

        #region load methodes

        /// <summary>
        /// Each failure is reported through validation when one is given. An empty name or a
        /// missing file returns before any parsing starts.
        /// </summary>
        public void LoadXmlFile(string loadfilename, IValidation validation)
        {
            if (string.IsNullOrEmpty(loadfilename))
            {   //leerer filename
                if (validation != null)
                    validation.Fail(this, Content.Error_LoadXmlFile_Empty, "");
                return;
            }
            if (!System.IO.File.Exists(loadfilename))
            {   // Datei existiert nicht
                if (validation != null)
                    validation.Fail(this, Content.Error_LoadXmlFile_NotExist, "");
                return;
            }
            // The path is made absolute here, so LoadFileName records the full location rather
            // than a relative one.
            loadfilename = new System.IO.FileInfo(loadfilename).FullName;

            var xmlDoc = new XmlPosDocument();
            try
            {
                xmlDoc.LoadFromFile(loadfilename);
                LoadFileName = loadfilename;
            }
            catch (Exception ex)
            {
                // A read failure is reported and logged, but control still reaches LoadXml below,
                // with the document in whatever state the failed load left it.
                if (validation != null)
                    validation.Fail(this, $"{Content.Error_LoadXmlFile_Exception}{ex}", "");
                Log.Log.Critical(Content.Error_LoadXmlFile_Exception, ex);
            }
            LoadXml(xmlDoc, validation);
        }

        /// <summary>
        /// Same flow as LoadXmlFile, but for an in-memory string; LoadFileName is not changed.
        /// </summary>
        public void LoadXmlText(string xmltext, IValidation validation)
        {
            if (string.IsNullOrEmpty(xmltext))
            {   //leerer text
                if (validation != null)
                    validation.Fail(this, Content.Error_LoadXmlText_Empty, "");
                return;
            }

            // As in LoadXmlFile, a parse exception is reported and logged, and the document still
            // goes on to LoadXml afterwards.
            var xmlDoc = new XmlPosDocument();
            try
            {
                xmlDoc.LoadXml(xmltext);
            }
            catch (Exception ex)
            {
                if (validation != null)
                    validation.Fail(this, $"{Content.Error_LoadXmlText_Exception}{ex}", "");
                Log.Log.Critical(Content.Error_LoadXmlText_Exception, ex);
            }
            LoadXml(xmlDoc, validation);
        }

        /// <summary>
        /// Unlike the file and text loaders, a parse failure here returns at once without calling
        /// LoadXml.
        /// </summary>
        public void LoadXmlStream(System.IO.Stream xmlstream, IValidation validation)
        {
            if (xmlstream == null)
            {
                if (validation != null)
                    validation.Fail(this, Content.Error_LoadXmlStream_NotExist, "");
                return;
            }

            var xmlDoc = new XmlPosDocument();
            try
            {
                // The text is decoded as UTF-8 with byte-order-mark detection turned off.
                // Disposing the reader closes the caller's stream. A null XmlResolver stops the
                // reader from fetching external DTDs or entities.
                using (var sr = new System.IO.StreamReader(xmlstream, XmlEncoding, false))
                using (XmlReader xr = new XmlTextReader(sr) { XmlResolver = null })
                {
                    xmlDoc.Load(xr);
                }
            }
            catch (Exception ex)
            {
                if (validation != null)
                    validation.Fail(this, $"{Content.Error_LoadXmlStream_Exception}{ex}", "");
                Log.Log.Critical(Content.Error_LoadXmlStream_Exception, ex);
                // This return keeps a partly read document from being loaded.
                return;
            }
            LoadXml(xmlDoc, validation);
        }

        /// <summary>
        /// Entry point for a parsed document. A document with no root, or with a root other than
        /// DDiXContent, is reported and nothing is loaded.
        /// </summary>
        public void LoadXml(XmlPosDocument xmlDoc, IValidation validation)
        {
            if (xmlDoc?.DocumentElement == null)
            {
                if (validation != null)
                    validation.Fail(this, Content.Error_LoadXml_NoRoot, "");
                return;
            }

            // The comparison ignores case, so a root named ddixcontent is also accepted.
            if (!string.Equals(xmlDoc.DocumentElement.Name, Content.XMLELEMENTNAME, StringComparison.OrdinalIgnoreCase))
            {   //root nicht korrekt
                if (validation != null)
                    validation.Fail(this, "wrong root node in xml '" + xmlDoc.DocumentElement.Name + "'", "");
                // The wrong-root case also logs the whole document markup at critical level.
                Log.Log.Critical("wrong root node in xml '" + xmlDoc.DocumentElement.Name + "'", xmlDoc.OuterXml);
                return;
            }

            // The next overload repeats the root check, because it can also be called directly
            // with any node.
            LoadXml(xmlDoc.DocumentElement, validation);
        }

        /// <summary>
        /// Attributes are handled before child nodes, so when an attribute and a child element both
        /// set a value, the element's value wins. For example, callingae="A" plus a
        /// &lt;calling&gt;B&lt;/calling&gt; child leaves CallingAE as B.
        /// </summary>
        public void LoadXml(System.Xml.XmlNode node, IValidation validation)
        {
            if (node == null)
                return;
            if (!string.Equals(node.Name, Content.XMLELEMENTNAME, StringComparison.OrdinalIgnoreCase))
            {   //root nicht korrekt
                if (validation != null)
                    validation.Fail(this, "wrong root node in xml '" + node.Name + "'", "");
                Log.Log.Critical("wrong root node in xml '" + node.Name + "'", node.OuterXml);
                return;
            }

            // Each attribute goes to the virtual hook; a false result means unknown, which is
            // logged and fails validation only under UnknownAttributeIsLoadError.
            foreach (System.Xml.XmlAttribute attribut in node.Attributes)
            {
                if (!LoadXmlAttributes(attribut.Name, attribut.Value, validation))
                {
                    var msg = ".loadxml() unknown attribute '" + attribut.Name + "'";
                    BRARETIA.IO.Log.Log.Warning(msg);
                    if (UnknownAttributeIsLoadError && (validation != null))
                        validation.Fail(this, this.GetType().FullName + msg, "");
                }
            }
            // Every child node, including comments and text nodes, goes through LoadXmlElements,
            // so node kinds the switch does not list show up as unknown elements.
            foreach (System.Xml.XmlNode childNode in node.ChildNodes)
            {
                if (!LoadXmlElements(childNode.Name, childNode, validation))
                {
                    var msg = ".loadxml() unknown element '" + childNode.Name + "'";
                    BRARETIA.IO.Log.Log.Warning(msg);
                    if (UnknownElementIsLoadError && (validation != null))
                        validation.Fail(this, this.GetType().FullName + msg, "");
                }
            }
        }

        /// <summary>
        /// Names are matched in lower case, so "CallingAE" and "callingae" are the same, and each
        /// property has several aliases. Any exception is logged, and the attribute then counts as
        /// unknown.
        /// </summary>
        protected virtual bool LoadXmlAttributes(string name, string val, IValidation validation)
        {
            try
            {
                switch (name?.ToLower())
                {
                    case "calling": case "callingae": case "callingapp": case "callingapplication": case "callingapplikation":
                        CallingAE = val;
                        return true;
                    case "called": case "calledapp": case "calledae": case "calledapplication": case "calledapplikation":
                        CalledAE = val;
                        return true;
                    case "username": case "user":
                        Username = val;
                        return true;
                    case "password": case "pwd":
                        Password = val;
                        return true;
                    // Class-name and umlaute attributes are accepted and ignored, so they raise no
                    // unknown-attribute warning; GetClassName reads the class name separately.
                    case "cn": case "cname": case "class": case "classname": case "cln":
                        return true;
                    case "umlaute":
                        return true;
                }
            }
            catch (Exception ex)
            {
                Log.Log.Critical("LoadXmlAttributes", ex);
            }
            return false;
        }

        /// <summary>
        /// Dispatches one child node by its lower-cased name and returns true when the name is
        /// known. The container cases call this method again for their children, so a child of
        /// requests, responses, messages or decrypted data may be any name this switch knows, not
        /// only its own kind.
        /// </summary>
        protected virtual bool LoadXmlElements(string name, System.Xml.XmlNode element, IValidation validation)
        {
            if (element == null)
                return false;

            switch (name?.ToLower())
            {
                case "calling": case "callingae": case "callingapp": case "callingapplication": case "callingapplikation":
                    CallingAE = element.InnerText;
                    return true;
                case "called": case "calledapp": case "calledae": case "calledapplication": case "calledapplikation":
                    CalledAE = element.InnerText;
                    return true;
                case "username": case "user":
                    Username = element.InnerText;
                    return true;
                case "password": case "pwd":
                    Password = element.InnerText;
                    return true;
                case "cn": case "cname": case "class": case "classname": case "cln":
                    return true;
                case "umlaute":
                    return true;
                case "data":
                    {
                        // A data element without attributes is accepted but loads nothing. With
                        // attributes, the mode comes from cryptomode, or from crypto when
                        // cryptomode is absent.
                        if (element.Attributes?.Count > 0)
                        {   // Encrypted Config
                            var xmlAttr = element.Attributes["cryptomode"];
                            if (xmlAttr == null)
                                xmlAttr = element.Attributes["crypto"];
                            // A missing, empty or unrecognised mode returns false, which the
                            // caller reports as an unknown element.
                            if (xmlAttr == null || string.IsNullOrEmpty(xmlAttr.Value))
                                return false;

                            var cryptoMode = CryptoModes.GetCryptoMode(xmlAttr.Value);
                            if (cryptoMode == null)
                                return false;
                            // XmlCryptoMode ends up holding the mode of the last data element
                            // loaded.
                            XmlCryptoMode = cryptoMode;
                            // XmlCryptoPassword is read here, so it has to be set before loading
                            // begins.
                            var xmlDecodeInnerText = CryptoAdapter.TextDecode(element.InnerText, XmlCryptoMode, XmlCryptoPassword);
                            // The decrypted text is parsed as markup and replaces the encrypted
                            // text in the node. Its child nodes are loaded like top-level elements.
                            element.InnerXml = xmlDecodeInnerText;
                            foreach (System.Xml.XmlNode node in element.ChildNodes)
                            {
                                if (LoadXmlElements(node.Name, node, validation)) continue;
                                var msg = $"{Content.Error_LoadXml_UnknownSubElement} '{node.Name}' in '{element.Name}'";
                                Log.Log.Warning(msg);
                                if (UnknownElementIsLoadError && (validation != null))
                                    validation.Fail(this, this.GetType().FullName + msg, "");
                            }
                        }
                    }
                    return true;
                case "requests": case "requestlist":
                    {   //children
                        // The list is cleared first, so requests added by earlier request, message
                        // or layout elements, or by an earlier requests block, are dropped and
                        // only this block's children remain.
                        RequestList?.Clear();
                        foreach (System.Xml.XmlNode node in element.ChildNodes)
                        {
                            if (!LoadXmlElements(node.Name, node, validation))
                            {
                                var msg = $"{Content.Error_LoadXml_UnknownSubElement} '{node.Name}' in '{element.Name}'";
                                Log.Log.Warning(msg);
                                if (UnknownElementIsLoadError && (validation != null))
                                    validation.Fail(this, this.GetType().FullName + msg, "");
                            }
                        }
                    }
                    return true;
                case "request": case "rq":
                    {
                        // The class name, from an attribute or a child element, picks the request
                        // subclass. Every DOX class name maps to the same DOXRequest. Each request
                        // loads its own element before it is appended, with this Content as its
                        // owner.
                        var cn = Content.GetClassName(element);

                        if (cn == ClassNames.HL7Message)
                        {
                            var request = new HL7MessageRequest(this);
                            request.LoadXml(element, validation);
                            AppendRequest(request);
                        }
                        else if (cn == ClassNames.HL7Query)
                        {
                            var request = new HL7QueryRequest(this);
                            request.LoadXml(element, validation);
                            AppendRequest(request);
                        }
                        else if (cn == ClassNames.HL7Send)
                        {
                            var request = new HL7SendRequest(this);
                            request.LoadXml(element, validation);
                            AppendRequest(request);
                        }
                        else if (cn == ClassNames.HL7Store)
                        {
                            var request = new HL7StoreRequest(this);
                            request.LoadXml(element, validation);
                            AppendRequest(request);
                        }
                        else if (cn == ClassNames.ISGDataQuery)
                        {
                            var request = new ISGDataQueryRequest(this);
                            request.LoadXml(element, validation);
                            AppendRequest(request);
                        }
                        else if (cn == ClassNames.ISPDataQuery)
                        {
                            var request = new ISPDataQueryRequest(this);
                            request.LoadXml(element, validation);
                            AppendRequest(request);
                        }
                        else if (cn == ClassNames.ISPDataUpdate)
                        {
                            var request = new ISPDataUpdateRequest(this);
                            request.LoadXml(element, validation);
                            AppendRequest(request);
                        }
                        else if (cn == ClassNames.ISPReportQuery)
                        {
                            var request = new ISPReportQueryRequest(this);
                            request.LoadXml(element, validation);
                            AppendRequest(request);
                        }
                        else if (cn == ClassNames.ISPReportRetrieve)
                        {
                            var request = new ISPReportRetrieveRequest(this);
                            request.LoadXml(element, validation);
                            AppendRequest(request);
                        }
                        else if (cn == ClassNames.ISPBBIDQuery)
                        {
                            var request = new ISPBBIDQueryRequest(this);
                            request.LoadXml(element, validation);
                            AppendRequest(request);
                        }
                        else if (cn == ClassNames.ISPBBCaseQuery)
                        {
                            var request = new ISPBBCaseQueryRequest(this);
                            request.LoadXml(element, validation);
                            AppendRequest(request);
                        }
                        else if (cn == ClassNames.ISPIDCardQuery)
                        {
                            var request = new ISPIDCardQueryRequest(this);
                            request.LoadXml(element, validation);
                            AppendRequest(request);
                        }
                        else if (cn == ClassNames.DDISyslogStorage)
                        {
                            var request = new DDISyslogStorageRequest(this);
                            request.LoadXml(element, validation);
                            AppendRequest(request);
                        }
                        else if (cn == ClassNames.DDIStorageInformation)
                        {
                            var request = new DDIStorageInformationRequest(this);
                            request.LoadXml(element, validation);
                            AppendRequest(request);
                        }
                        else if (cn == ClassNames.DDISystemInformation)
                        {
                            var request = new DDISystemInformationRequest(this);
                            request.LoadXml(element, validation);
                            AppendRequest(request);
                        }
                        else if (cn == ClassNames.DDITaskManagement)
                        {
                            var request = new DDITaskManagementRequest(this);
                            request.LoadXml(element, validation);
                            AppendRequest(request);
                        }
                        else if (cn == ClassNames.DDISystemProtocol)
                        {
                            var request = new DDISystemProtocolRequest(this);
                            request.LoadXml(element, validation);
                            AppendRequest(request);
                        }
                        else if (cn == ClassNames.DDIVerification)
                        {
                            var request = new DDIVerificationRequest(this);
                            request.LoadXml(element, validation);
                            AppendRequest(request);
                        }
                        else if (cn == ClassNames.DDIPing)
                        {
                            var request = new DDIPingRequest(this);
                            request.LoadXml(element, validation);
                            AppendRequest(request);
                        }
                        else if (cn == ClassNames.DDIManagement)
                        {
                            var request = new DDIManagementRequest(this);
                            request.LoadXml(element, validation);
                            AppendRequest(request);
                        }
                        else if (cn == ClassNames.DOXAdHoc || cn == ClassNames.DOXIMStorage || cn == ClassNames.DOXPatientRoot || cn == ClassNames.DOXPatientStudyOnly || cn == ClassNames.DOXStudyRoot || cn == ClassNames.DOXHistoryQuery || cn == ClassNames.DOXLayout)
                        {
                            var request = new DOXRequest(this);
                            request.LoadXml(element, validation);
                            AppendRequest(request);
                        }
                        else if (cn == ClassNames.RISGeneratePDF)
                        {
                            var request = new RISGeneratePDFRequest(this);
                            request.LoadXml(element, validation);
                            AppendRequest(request);
                        }
                        else if (cn == ClassNames.WIAImageScan)
                        {
                            var request = new WIAImageScanRequest(this);
                            request.LoadXml(element, validation);
                            AppendRequest(request);
                        }
                        else if (cn == ClassNames.WIADeviceList)
                        {
                            var request = new WIARequest(this);
                            request.LoadXml(element, validation);
                            AppendRequest(request);
                        }
                        else
                        {
                            // A missing class name, or one no branch above matches, falls back to
                            // the base Request type.
                            var request = new Request(this);
                            request.LoadXml(element, validation);
                            AppendRequest(request);
                        }
                    }
                    return true;
                case "responses": case "responselist":
                    // Cleared in the same way as requests, so responses from an earlier responses
                    // block or from loose response elements are discarded.
                    ResponseList?.Clear();
                    foreach (var element1 in element.ChildNodes)
                    {
                        // ChildNodes holds only XmlNode items, so this cast always yields a node.
                        var child = element1 as XmlNode;
                        if (!LoadXmlElements(child.Name, child, validation))
                        {
                            var msg = $"{Content.Error_LoadXml_UnknownSubElement} '{child.Name}' in '{element.Name}'";
                            Log.Log.Warning(msg);
                            if (UnknownElementIsLoadError && (validation != null))
                                validation.Fail(this, this.GetType().FullName + msg, "");
                        }
                    }
                    return true;
                case "response": case "rp":
                    {
                        // The same selection as for requests, except that there are no response
                        // subclasses for HL7Send and HL7Store.
                        var cn = Content.GetClassName(element);
                        if (cn == ClassNames.HL7Message)
                        {
                            var response = new HL7MessageResponse(this);
                            response.LoadXml(element, validation);
                            AppendResponse(response);
                        }
                        else if (cn == ClassNames.HL7Query)
                        {
                            var response = new HL7QueryResponse(this);
                            response.LoadXml(element, validation);
                            AppendResponse(response);
                        }
                        else if (cn == ClassNames.ISGDataQuery)
                        {
                            var response = new ISGDataQueryResponse(this);
                            response.LoadXml(element, validation);
                            AppendResponse(response);
                        }
                        else if (cn == ClassNames.ISPDataQuery)
                        {
                            var response = new ISPDataQueryResponse(this);
                            response.LoadXml(element, validation);
                            AppendResponse(response);
                        }
                        else if (cn == ClassNames.ISPDataUpdate)
                        {
                            var response = new ISPDataUpdateResponse(this);
                            response.LoadXml(element, validation);
                            AppendResponse(response);
                        }
                        else if (cn == ClassNames.ISPReportQuery)
                        {
                            var response = new ISPReportQueryResponse(this);
                            response.LoadXml(element, validation);
                            AppendResponse(response);
                        }
                        else if (cn == ClassNames.ISPReportRetrieve)
                        {
                            var response = new ISPReportRetrieveResponse(this);
                            response.LoadXml(element, validation);
                            AppendResponse(response);
                        }
                        else if (cn == ClassNames.ISPBBIDQuery)
                        {
                            var response = new ISPBBIDQueryResponse(this);
                            response.LoadXml(element, validation);
                            AppendResponse(response);
                        }
                        else if (cn == ClassNames.ISPBBCaseQuery)
                        {
                            var response = new ISPBBCaseQueryResponse(this);
                            response.LoadXml(element, validation);
                            AppendResponse(response);
                        }
                        else if (cn == ClassNames.ISPIDCardQuery)
                        {
                            var response = new ISPIDCardQueryResponse(this);
                            response.LoadXml(element, validation);
                            AppendResponse(response);
                        }
                        else if (cn == ClassNames.DDISyslogStorage)
                        {
                            var response = new DDISyslogStorageResponse(this);
                            response.LoadXml(element, validation);
                            AppendResponse(response);
                        }
                        else if (cn == ClassNames.DDIStorageInformation)
                        {
                            var response = new DDIStorageInformationResponse(this);
                            response.LoadXml(element, validation);
                            AppendResponse(response);
                        }
                        else if (cn == ClassNames.DDISystemInformation)
                        {
                            var response = new DDISystemInformationResponse(this);
                            response.LoadXml(element, validation);
                            AppendResponse(response);
                        }
                        else if (cn == ClassNames.DDITaskManagement)
                        {
                            var response = new DDITaskManagementResponse(this);
                            response.LoadXml(element, validation);
                            AppendResponse(response);
                        }
                        else if (cn == ClassNames.DDISystemProtocol)
                        {
                            var response = new DDISystemProtocolResponse(this);
                            response.LoadXml(element, validation);
                            AppendResponse(response);
                        }
                        else if (cn == ClassNames.DDIVerification)
                        {
                            var response = new DDIVerificationResponse(this);
                            response.LoadXml(element, validation);
                            AppendResponse(response);
                        }
                        else if (cn == ClassNames.DDIPing)
                        {
                            var response = new DDIPingResponse(this);
                            response.LoadXml(element, validation);
                            AppendResponse(response);
                        }
                        else if (cn == ClassNames.DDIManagement)
                        {
                            var response = new DDIManagementResponse(this);
                            response.LoadXml(element, validation);
                            AppendResponse(response);
                        }
                        else if (cn == ClassNames.DOXAdHoc || cn == ClassNames.DOXIMStorage || cn == ClassNames.DOXPatientRoot || cn == ClassNames.DOXPatientStudyOnly || cn == ClassNames.DOXStudyRoot || cn == ClassNames.DOXHistoryQuery || cn == ClassNames.DOXLayout)
                        {
                            var response = new DOXResponse(this);
                            response.LoadXml(element, validation);
                            AppendResponse(response);
                        }
                        else if (cn == ClassNames.RISGeneratePDF)
                        {
                            var response = new RISGeneratePDFResponse(this);
                            response.LoadXml(element, validation);
                            AppendResponse(response);
                        }
                        else if (cn == ClassNames.WIAImageScan)
                        {
                            var response = new WIAImageScanResponse(this);
                            response.LoadXml(element, validation);
                            AppendResponse(response);
                        }
                        else if (cn == ClassNames.WIADeviceList)
                        {
                            var response = new WIAResponse(this);
                            response.LoadXml(element, validation);
                            AppendResponse(response);
                        }
                        else
                        {
                            // HL7Send and HL7Store class names also land here and load as a base
                            // Response.
                            var response = new Response(this);
                            response.LoadXml(element, validation);
                            AppendResponse(response);
                        }
                    }
                    return true;
                case "header": case "h":   //in case of message > 50 Zeichen bug work
                    {
                        // Copies the header into the message or m element that directly follows
                        // it. Siblings are visited in document order, so that message is loaded
                        // after the copy is added and sees the header as its own child. A header
                        // followed by anything else, or by nothing, is accepted and dropped.
                        var pt = element.NextSibling;
                        if (pt != null)
                        {
                            if (string.Equals(pt.Name, "message", StringComparison.OrdinalIgnoreCase) || string.Equals(pt.Name, "m", StringComparison.OrdinalIgnoreCase))
                            {
                                // The deep clone copies the header's whole subtree and leaves the
                                // original header where it is.
                                pt.AppendChild(element.CloneNode(true));
                            }
                        }
                    }
                    return true;
                case "messages": case "messagelist":   //in case of message > 50 Zeichen bug work
                    // Unlike requests and responses, nothing is cleared here, so these messages
                    // add to the requests already loaded.
                    foreach (var element1 in element.ChildNodes)
                    {
                        var child = element1 as XmlNode;
                        if (!LoadXmlElements(child.Name, child, validation))
                        {
                            var msg = $"{Content.Error_LoadXml_UnknownSubElement} '{child.Name}' in '{element.Name}'";
                            Log.Log.Warning(msg);
                            if (UnknownElementIsLoadError && (validation != null))
                                validation.Fail(this, this.GetType().FullName + msg, "");
                        }
                    }
                    return true;
                case "message":
                    {
                        // Each bare message becomes its own HL7MessageRequest that holds just that
                        // one message.
                        var request = new HL7MessageRequest(this);
                        var message = new HL7Message(request);
                        message.LoadXml(element, validation);
                        request.AppendMessage(message);
                        AppendRequest(request);
                        // The Id is set after appending, so it equals the new count: the first
                        // message in an empty list gets Id 1, the second gets 2.
                        request.Id = (uint)RequestList.Count;
                    }
                    return true;

                case "layout":
                    {
                        // Minimalkonfiguration
                        var request = new DOXRequest(this);
                        // Builds a DOX layout request without a class-name lookup; its primitive
                        // is a fresh DOXData that receives the loaded layout.
                        request.ClassName = ClassNames.DOXLayout;
                        request.Primitive = new DOXData(request);
                        var layout = new DOXLayout(request.Primitive);
                        layout.LoadXml(element, validation);
                        ((DOXData)request.Primitive).AppendLayout(layout);
                        // Here the Id is taken before appending, so it is the count before adding.
                        // With two requests already loaded, the layout gets Id 2 and becomes the
                        // third entry, where a message in the same spot would get 3.
                        request.Id = (uint)RequestList.Count;
                        AppendRequest(request);
                    }
                    return true;

                // XML comments are accepted silently. Other node kinds, such as text nodes named
                // #text, fall through to false and are reported as unknown.
                case "#comment":
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Recognises English and German words and single letters in any case. For example, "Ja"
        /// and "Y" give true and "nein" gives false. An unrecognised value such as "maybe" yields
        /// false, just as null or empty text does.
        /// </summary>
        public static bool LoadBool(string valText)
        {
            if (string.IsNullOrEmpty(valText))
                return false;
            switch (valText.ToLower())
            {
                case "yes": case "ja": case "wahr": case "true": case "1": case "j": case "t": case "y":
                    valText = "true";
                    break;
                case "no": case "nein": case "falsch": case "false": case "0": case "f": case "n":
                    valText = "false";
                    break;
            }
            var val = false;
            Boolean.TryParse(valText, out val);
            return val;
        }

        /// <summary>
        /// TryParse sets the out value to zero on failure, so null, empty, negative or out-of-range
        /// text gives 0. For example, "4294967296" is too large for uint and gives 0.
        /// </summary>
        public static uint LoadUInt(string valText)
        {
            var val = (uint)0;
            UInt32.TryParse(valText, out val);
            return val;
        }

        /// <summary>
        /// The reset is needed because a failed TryParse overwrites val with 0. With it,
        /// LoadInt32("abc", 5) returns 5 and LoadInt32("12", 5) returns 12.
        /// </summary>
        public static int LoadInt32(string valText, int defaultInt)
        {
            var val = defaultInt;
            if (!int.TryParse(valText, out val))
                val = defaultInt;
            return val;
        }

        /// <summary>
        /// Returns 0 for any text that is not a valid int, including values outside int's range
        /// such as "3000000000".
        /// </summary>
        public static int LoadInt32(string valText)
        {
            var val = (int)0;
            Int32.TryParse(valText, out val);
            return val;
        }

        /// <summary>
        /// Like the other zero-default parsers here, this gives 0 for null, empty or unparsable
        /// text, so callers cannot tell a real zero from a bad value.
        /// </summary>
        public static ulong LoadULong(string valText)
        {
            var val = (ulong)0;
            UInt64.TryParse(valText, out val);
            return val;
        }

        public static long LoadLong(string valText)
        {
            var val = (long)0;
            Int64.TryParse(valText, out val);
            return val;
        }

        public static short LoadShort(string valText)
        {
            var val = (short)0;
            Int16.TryParse(valText, out val);
            return val;
        }

        public static ushort LoadUShort(string valText)
        {
            var val = (ushort)0;
            UInt16.TryParse(valText, out val);
            return val;
        }

        /// <summary>
        /// Uses the current culture, so the decimal separator depends on the machine, and "1,5" and
        /// "1.5" can parse differently.
        /// </summary>
        public static float LoadFloat(string valText)
        {
            var val = (float)0;
            float.TryParse(valText, out val);
            return val;
        }

        public static decimal LoadDecimal(string valText)
        {
            var val = (decimal)0;
            decimal.TryParse(valText, out val);
            return val;
        }

        public static double LoadDouble(string valText)
        {
            var val = (double)0;
            double.TryParse(valText, out val);
            return val;
        }

        /// <summary>
        /// Also depends on the culture. A failed parse leaves DateTime.MinValue, the same value the
        /// variable starts with.
        /// </summary>
        public static DateTime LoadDateTime(string valText)
        {
            var val = DateTime.MinValue;
            DateTime.TryParse(valText, out val);
            return val;
        }

        /// <summary>
        /// On failure, TimeSpan.TryParse writes TimeSpan.Zero to val, so bad text returns zero
        /// rather than the MinValue start value. For example, "01:30:00" gives ninety minutes.
        /// </summary>
        public static TimeSpan LoadTimeSpan(string valText)
        {
            var val = TimeSpan.MinValue;
            TimeSpan.TryParse(valText, out val);
            return val;
        }

        /// <summary>
        /// The text is read as whole milliseconds: "1500" gives 1.5 seconds, and invalid text gives
        /// zero.
        /// </summary>
        public static TimeSpan LoadMilliSeconds(string valText)
        {
            var ms = Content.LoadInt32(valText, 0);
            return new TimeSpan(0, 0, 0, 0, ms);
        }

        /// <summary>
        /// "90" gives one minute and thirty seconds; invalid text gives zero.
        /// </summary>
        public static TimeSpan LoadSeconds(string valText)
        {
            var sec = Content.LoadInt32(valText, 0);
            return new TimeSpan(0, 0, 0, sec, 0);
        }

        /// <summary>
        /// Attributes are searched before child elements, and the first class-name alias found
        /// wins. Returns null for a null node.
        /// </summary>
        public static ClassNames GetClassName(System.Xml.XmlNode node)
        {
            if (node == null)
                return null;
            foreach (System.Xml.XmlAttribute attribut in node.Attributes)
                if (!string.IsNullOrEmpty(attribut.Name))
                    switch (attribut.Name.ToLower())
                    {
                        case "cln": case "classname": case "cn": case "cname": case "class":
                            return ClassNames.Get(attribut.Value);
                    }

            // Only reached when no attribute carries a class name; the child element's inner text
            // is then used as the name. Null is returned if neither holds one.
            foreach (System.Xml.XmlNode childNode in node.ChildNodes)
                if (!string.IsNullOrEmpty(childNode.Name))
                    switch (childNode.Name.ToLower())
                    {
                        case "cln": case "classname": case "cn": case "cname": case "class":
                            return ClassNames.Get(childNode.InnerText);
                    }

            return null;
        }
        #endregion

        #region ToString overridden

        /// <summary>
        /// Reports only the list sizes, for logging.
        /// </summary>
        public override string ToString()
        {
            return $"Content requests='{RequestList.Count}' responses='{ResponseList.Count}'";
        }

        #endregion

        #region PostXml

        /// <summary>
        /// Blocks the calling thread until the post finishes and always uses UTF-8. Exceptions come
        /// out unwrapped, because GetResult rethrows the original exception.
        /// </summary>
        public static string PostXml(string requestUri, string xmlContent)
        {
            return Content.PostXmlAsync(requestUri, xmlContent, Encoding.UTF8).GetAwaiter().GetResult();
        }

        /// <summary>
        /// A null encoding falls back to UTF-8. The same encoding encodes the request body and
        /// decodes the response body, whatever charset the server declares.
        /// </summary>
        public static async Task<string> PostXmlAsync(string requestUri, string xmlContent, Encoding encoding)
        {
            if (encoding == null)
                encoding = Encoding.UTF8;

            try
            {
                using (var requestMessage = new HttpRequestMessage(HttpMethod.Post, requestUri))
                {
                    // A null xmlContent makes GetBytes throw; the exception is caught below,
                    // logged and rethrown.
                    var bytes = encoding.GetBytes(xmlContent);

                    requestMessage.Content = new ByteArrayContent(bytes);
                    // The body is sent as raw bytes labelled application/xml, with no charset
                    // parameter.
                    requestMessage.Content.Headers.ContentType = new MediaTypeHeaderValue("application/xml");

                    // ResponseHeadersRead returns as soon as the headers arrive, and the body is
                    // then read as a stream below.
                    var responseMessage = await _HttpClient.SendAsync(requestMessage, HttpCompletionOption.ResponseHeadersRead).ConfigureAwait(false);

                    // A non-success status throws here, before any body is read, and goes to the
                    // catch block just as network errors and timeouts do.
                    responseMessage.EnsureSuccessStatusCode();

                    using (var stream = await responseMessage.Content.ReadAsStreamAsync().ConfigureAwait(false))
                    using (var reader = new System.IO.StreamReader(stream, encoding))
                    {
                        // The whole response body is returned as one string.
                        return await reader.ReadToEndAsync().ConfigureAwait(false);
                    }
                }
            }
            catch (Exception ex)
            {
                // The log entry holds the full exception and the whole XML body that was sent. The
                // exception is then rethrown unchanged, so callers still see the failure.
                var info = $"Exception: {ex.ToString()}{System.Environment.NewLine}XmlContent: {xmlContent}";
                Log.Log.Error($"PostXmlAsync excepted. URI: '{requestUri}'. " + ex.Message, info);
                throw;
            }
        }

        #endregion
    }
}
