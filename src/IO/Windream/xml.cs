/*
 * Converts a set of request and response messages to and from XML: archiving a file by path,
 * checking objects by path and creating a folder, plus the records nested inside them (IndexValue,
 * ArchivedDocument, WDPath, ObjectsByPath). Each top-level message derives from WindreamObject and
 * builds its root in GenXml by creating the element from the given XmlPosDocument, adding an xmlns
 * attribute, then adding child elements, with nested records building their own subtrees from that
 * same document. Loading runs the other way: each child node's name is lower-cased and dispatched
 * through LoadXmlElements, and nested records are built as new instances whose LoadXml walks
 * attributes first and then children. Names that no switch accepts are logged as warnings, and
 * they are reported to the IValidation only when Content's matching unknown-attribute or
 * unknown-element flag is set. XML comment nodes are accepted and ignored at every level.
 */
#region

using System;
using System.Xml;
using ACL.Data;
using ACL.Sys;

#endregion

namespace BRARETIA.IO.Windream
{
    #region ArchiveDocumentByPath

    /// <summary>
    /// Request carrying a file's bytes, its target path and file name, an archive flag, an optional
    /// object type and a list of index values. GenXmlElements and LoadXmlElements use the same
    /// element names, so an instance written by one can be read back by the other.
    /// </summary>
    public class ArchiveDocumentByPath : WindreamObject
    {
        public ArchiveDocumentByPath()
        {
        }

        public string WDPath { get; set; }

        public string FileName { get; set; }

        /// <summary>
        /// Raw file content, sent as Base64 text. It must be non-null before GenXml runs, because
        /// Convert.ToBase64String throws ArgumentNullException on null.
        /// </summary>
        public byte[] WDFile { get; set; }

        /// <summary>
        /// Serialized as lowercase "true" or "false" in the archivenow element.
        /// </summary>
        public bool ArchiveNow { get; set; }

        public string ObjectType { get; set; }

        /// <summary>
        /// Starts empty so GenXmlElements can iterate it without a null check. Setting it to null
        /// makes that foreach throw a NullReferenceException.
        /// </summary>
        public System.Collections.Generic.List<IndexValue> IndexValueList { get; set; } = new System.Collections.Generic.List<IndexValue>();

        /// <summary>
        /// Creates the root from xmlDoc so that the element's OwnerDocument is that document, which
        /// GenXmlElements depends on. The returned element is not yet attached to anything, so the
        /// caller must append it.
        /// </summary>
        public override XmlNode GenXml(XmlPosDocument xmlDoc)
        {
            var xmlArchiveDocumentByPath = (XmlPosElement) xmlDoc.CreateElement("ArchiveDocumentByPath");
            // Attributes are added before child elements. Subclasses can override either virtual
            // step on its own.
            GenXmlAttributes(xmlArchiveDocumentByPath);
            GenXmlElements(xmlArchiveDocumentByPath);
            return xmlArchiveDocumentByPath;
        }

        protected virtual void GenXmlAttributes(XmlPosElement xmlArchiveDocumentByPath)
        {
            if (xmlArchiveDocumentByPath == null)
            {
                return;
            }

            // Only the root gets this namespace attribute. The nested index value elements are
            // written without one of their own.
            xmlArchiveDocumentByPath.SetAttribute("xmlns", @"http://vendor.example/2009/ws/windream");
        }

        /// <summary>
        /// Writes the children in schema order: wdpath, filename, wdfile, archivenow, objecttype,
        /// then one indexvalues wrapper. archivenow is bool.ToString lower-cased, so true becomes
        /// "true".
        /// </summary>
        protected virtual void GenXmlElements(XmlPosElement xmlArchiveDocumentByPath)
        {
            if (xmlArchiveDocumentByPath == null)
            {
                return;
            }

            // The pattern both checks and binds the owner document. If the element belongs to any
            // other document type, the method writes nothing and returns silently.
            if (xmlArchiveDocumentByPath.OwnerDocument is not XmlPosDocument xmlDoc)
            {
                return;
            }
            // <xs:element minOccurs="1" maxOccurs="1" name="wdpath" type="t_wdpath" nillable="false">
            
            Content.GenElement(xmlDoc, xmlArchiveDocumentByPath, "wdpath", WDPath);

            // <xs:element minOccurs="1" maxOccurs="1" name="filename" type="t_filename" nillable="false">
            
            Content.GenElement(xmlDoc, xmlArchiveDocumentByPath, "filename", FileName);

            // <xs:element minOccurs="1" maxOccurs="1" name="wdfile" type="t_wdfile" nillable="false">
            var wdfileBase64 = Convert.ToBase64String(WDFile);
            // Worked example: the bytes 1, 2, 3 become "AQID". Base64 uses four characters for
            // every three bytes, so the payload grows by about a third.
            Content.GenElement(xmlDoc, xmlArchiveDocumentByPath, "wdfile", wdfileBase64);


            // <xs:element minOccurs="1" maxOccurs="1" name="archivenow" type="t_archivenow" nillable="false">
            
            Content.GenElement(xmlDoc, xmlArchiveDocumentByPath, "archivenow", ArchiveNow.ToString().ToLower());

            // <xs:element minOccurs="0" maxOccurs="1" name="objecttype" type="t_objecttype" nillable="false">
            
            Content.GenElement(xmlDoc, xmlArchiveDocumentByPath, "objecttype", ObjectType);

            // <xs:element minOccurs="0" maxOccurs="1" name="indexvalues">
            // <xs:complexType>
            // <xs:sequence>
            // <xs:element minOccurs="1" maxOccurs="unbounded" name="indexvalue" type="IndexValue" />
            // </xs:sequence>
            // </xs:complexType>
            // </xs:element>
            var indexvaluesXml = (XmlPosElement)xmlDoc.CreateElement("indexvalues");
            // IndexValueList must not be null
            foreach (var indexValue in IndexValueList)
            {
                // Each IndexValue builds its subtree from the same document under the name
                // indexvalue, so the subtree can be appended here without importing it.
                indexvaluesXml.AppendChild(indexValue.GenXml(xmlDoc, "indexvalue"));
            }

            // The wrapper is appended even when the list is empty, which produces an empty
            // indexvalues element.
            xmlArchiveDocumentByPath.AppendChild(indexvaluesXml);
        }

        /// <summary>
        /// Accepts only the xmlns attribute, compared case-insensitively. Every other name returns
        /// false so the caller can treat it as unknown.
        /// </summary>
        protected override bool LoadXmlAttributes(string name, string val, IValidation validation)
        {
            try
            {
                switch (name.ToLower())
                {
                    case "xmlns":
                        return true;
                }
            }
            catch (Exception e)
            {
                // An exception, such as ToLower on a null name, is logged as critical. The method
                // then falls through to false, the same result as an unknown attribute.
                Log.Log.Critical("LoadXmlAttributes", e);
            }

            return false;
        }

        /// <summary>
        /// Dispatches on the lower-cased child name, so "WDPath" and "wdpath" load the same way. A
        /// prefixed name such as "x:wdpath" keeps its prefix in XmlNode.Name and falls through to
        /// false.
        /// </summary>
        protected override bool LoadXmlElements(string name, XmlNode element, IValidation validation)
        {
            switch (name.ToLower())
            {
                case "wdpath":
                    WDPath = element.InnerText;
                    return true;
                case "filename":
                    FileName = element.InnerText;
                    return true;
                case "wdfile":
                    var wdfileBase64 = element.InnerText;
                    // Convert.FromBase64String throws FormatException on malformed text. Nothing
                    // here catches it, so it reaches whoever started the load.
                    WDFile = Convert.FromBase64String(wdfileBase64);
                    return true;
                case "archivenow":
                    ArchiveNow = Content.LoadBool(element.InnerText);
                    return true;
                case "objecttype":
                    ObjectType = element.InnerText;
                    return true;
                case "indexvalues":
                    // A fresh list is started for each indexvalues element, so a second wrapper
                    // replaces the values of the first instead of adding to them.
                    IndexValueList = new System.Collections.Generic.List<IndexValue>();
                    foreach (XmlNode xmlSub in element.ChildNodes)
                    {
                        // Children are passed back through this same switch, which is how each
                        // indexvalue child reaches the indexvalue case below.
                        if (!LoadXmlElements(xmlSub.Name, xmlSub, validation))
                        {
                            var comment = ".loadxml() unknown subelement" +
                                          $" '{xmlSub.Name}' in '{element.Name}'";
                            Log.Log.Warning(comment);
                            // Unknown children are always logged. They become validation failures
                            // only when this flag is set.
                            if (Content.UnknownElementIsLoadError)
                            {
                                validation.Fail(this, GetType().FullName + comment, "");
                            }
                        }
                    }

                    return true;
                // Normally reached from the indexvalues case. An indexvalue placed directly under
                // the root also lands here and is added to the current list.
                case "indexvalue":
                    var indexvalue = new IndexValue();
                    indexvalue.LoadXml(element, validation);
                    IndexValueList.Add(indexvalue);
                    return true;
                // XmlComment nodes report their Name as "#comment", so comments are accepted and
                // ignored. Text and whitespace nodes ("#text", "#whitespace") are not listed and
                // count as unknown.
                case "#comment":
                    return true;
            }

            return false;
        }
        
        /// <summary>
        /// Shows only the path and the file name, leaving out the file bytes.
        /// </summary>
        public override string ToString()
        {
            return $"ArchiveDocumentByPath wdpath='{WDPath}' filename='{FileName}'";
        }
    }

    /// <summary>
    /// One name, value and datatype triple. It does not derive from WindreamObject; it carries its
    /// own GenXml and LoadXml pair, and the caller chooses its element name.
    /// </summary>
    public class IndexValue
    {
        public IndexValue()
        {
        }

        public string Name { get; set; }

        public string Value { get; set; }

        public string DataType { get; set; }

        /// <summary>
        /// Produces a standalone document string: an XML declaration whose encoding is
        /// Content.XmlEncoding.WebName (for UTF-8 that is "utf-8"), followed by one indexvalue
        /// element.
        /// </summary>
        public string GenXml()
        {
            var xml = new XmlPosDocument();
            var aDec = xml.CreateXmlDeclaration("1.0", Content.XmlEncoding.WebName, null);
            xml.AppendChild(aDec);
            var node = GenXml(xml, "indexvalue");
            xml.AppendChild(node);
            return xml.OuterXml;
        }

        /// <summary>
        /// The element name is a parameter because callers differ. ArchiveDocumentByPath and
        /// ArchivedDocument use "indexvalue" inside a wrapper, while CreateFolder uses
        /// "indexvalues" for each value directly.
        /// </summary>
        public XmlNode GenXml(XmlPosDocument xmlDoc, string elementname)
        {
            // <xs:element minOccurs="1" maxOccurs="unbounded" name="indexvalue" type="IndexValue" />
            var xmlIndexValue = (XmlPosElement) xmlDoc.CreateElement(elementname);
            GenXmlAttributes(xmlIndexValue);
            GenXmlElements(xmlIndexValue);
            return xmlIndexValue;
        }

        /// <summary>
        /// No attributes are written for an index value.
        /// </summary>
        protected virtual void GenXmlAttributes(XmlPosElement xmlIndexValue)
        {
        }

        protected virtual void GenXmlElements(XmlPosElement xmlIndexValue)
        {
            if (xmlIndexValue == null)
            {
                return;
            }

            if (xmlIndexValue.OwnerDocument is not XmlPosDocument xmlDoc)
            {
                return;
            }
            
            // Writes name, value and datatype in that order, as plain strings with no conversion.
            Content.GenElement(xmlDoc, xmlIndexValue, "name", Name);
            Content.GenElement(xmlDoc, xmlIndexValue, "value", Value);
            Content.GenElement(xmlDoc, xmlIndexValue, "datatype", DataType);
        }

        /// <summary>
        /// Walks attributes first, then child nodes, routing each one to the virtual hooks. A null
        /// node leaves the object unchanged.
        /// </summary>
        public void LoadXml(XmlNode node, IValidation validation)
        {
            if (node == null)
            {
                return;
            }

            // LoadXmlAttributes on this class accepts nothing, so every attribute, including an
            // xmlns declaration, is logged as unknown.
            foreach (XmlAttribute xmlA in node.Attributes)
            {
                if (!LoadXmlAttributes(xmlA.Name, xmlA.Value, validation))
                {
                    string comment = ".loadxml() unknown attribute" + " '" + xmlA.Name + "'";
                    Log.Log.Warning(comment);
                    if (Content.UnknownAttributeIsLoadError)
                    {
                        // The message gets the full type name as a prefix. For example, an id
                        // attribute gives "BRARETIA.IO.Windream.IndexValue.loadxml() unknown
                        // attribute 'id'".
                        validation.Fail(this, GetType().FullName + comment, "");
                    }
                }
            }

            // Child nodes include comments, text and whitespace as well as elements. Only names
            // that LoadXmlElements knows are accepted.
            foreach (XmlNode xmlA in node.ChildNodes)
            {
                if (!LoadXmlElements(xmlA.Name, xmlA, validation))
                {
                    string comment = ".loadxml() unknown element" + " '" + xmlA.Name + "'";
                    Log.Log.Warning(comment);
                    if (Content.UnknownElementIsLoadError)
                    {
                        validation.Fail(this, GetType().FullName + comment, "");
                    }
                }
            }
        }

        /// <summary>
        /// Returns false for every attribute. A derived class can override it to accept some.
        /// </summary>
        protected virtual bool LoadXmlAttributes(string name, string val, IValidation validation)
        {
            return false;
        }

        protected virtual bool LoadXmlElements(string name, XmlNode element, IValidation validation)
        {
            // Matching is case-insensitive. A repeated child overwrites the earlier value, so the
            // last name, value or datatype wins.
            switch (name.ToLower())
            {
                case "name":
                    Name = element.InnerText;
                    return true;
                case "value":
                    Value = element.InnerText;
                    return true;
                case "datatype":
                    DataType = element.InnerText;
                    return true;
                case "#comment":
                    return true;
            }

            return false;
        }
        
        public override string ToString()
        {
            return $"indexvalue name='{Name}' value='{Value}' datatype='{DataType}'";
        }
    }

    #endregion

    #region ArchiveDocumentByPathResponse

    /// <summary>
    /// Response wrapper holding at most one ArchivedDocument. Writing omits the child when it is
    /// null, and loading creates a new instance for each ArchivedDocument element, so the last one
    /// wins.
    /// </summary>
    public class ArchiveDocumentByPathResponse : WindreamObject
    {
        public ArchiveDocumentByPathResponse()
        {
        }

        public ArchivedDocument ArchivedDocument { get; set; }

        /// <summary>
        /// Same root pattern as the request: create the element from xmlDoc, add xmlns, then append
        /// the child subtree.
        /// </summary>
        public override XmlNode GenXml(XmlPosDocument xmlDoc)
        {
            var xmlArchiveDocumentByPathResponse = (XmlPosElement) xmlDoc.CreateElement("ArchiveDocumentByPathResponse");
            GenXmlAttributes(xmlArchiveDocumentByPathResponse);
            GenXmlElements(xmlArchiveDocumentByPathResponse);
            return xmlArchiveDocumentByPathResponse;
        }

        protected virtual void GenXmlAttributes(XmlPosElement xmlArchiveDocumentByPathResponse)
        {
            if (xmlArchiveDocumentByPathResponse == null)
            {
                return;
            }

            xmlArchiveDocumentByPathResponse.SetAttribute("xmlns", @"http://vendor.example/2009/ws/windream");
        }

        protected virtual void GenXmlElements(XmlPosElement xmlArchiveDocumentByPathResponse)
        {
            if (xmlArchiveDocumentByPathResponse == null)
            {
                return;
            }

            if (xmlArchiveDocumentByPathResponse.OwnerDocument is not XmlPosDocument xmlDoc)
            {
                return;
            }
            // <xs:element minOccurs="1" maxOccurs="1" name="ArchivedDocument" type="archivedDocument" />
            
            if (ArchivedDocument != null)
            {
                xmlArchiveDocumentByPathResponse.AppendChild(ArchivedDocument.GenXml(xmlDoc));
            }
        }

        /// <summary>
        /// Same rule as the request: only xmlns is accepted, and a thrown exception is logged and
        /// yields false.
        /// </summary>
        protected override bool LoadXmlAttributes(string name, string val, IValidation validation)
        {
            try
            {
                switch (name.ToLower())
                {
                    case "xmlns":
                        return true;
                }
            }
            catch (Exception e)
            {
                Log.Log.Critical("LoadXmlAttributes", e);
            }

            return false;
        }

        protected override bool LoadXmlElements(string name, XmlNode element, IValidation validation)
        {
            switch (name.ToLower())
            {
                // The element is written as "ArchivedDocument". Lower-casing the incoming name is
                // what lets it match this lowercase case label.
                case "archiveddocument":
                    ArchivedDocument = new ArchivedDocument();
                    ArchivedDocument.LoadXml(element, validation);
                    return true;
                case "#comment":
                    return true;
            }

            return false;
        }
        
        public override string ToString()
        {
            // Interpolating ArchivedDocument calls its ToString, showing its path and document
            // type. A null value interpolates as an empty string.
            return $"ArchiveDocumentByPathResponse ArchivedDocument='{ArchivedDocument}'";
        }
    }

    /// <summary>
    /// Description of an archived object: path, type, id, version, size, dates, owner, modifier and
    /// index values. Its root element carries no xmlns attribute of its own.
    /// </summary>
    public class ArchivedDocument
    {
        public ArchivedDocument()
        {
        }

        public string WDPath { get; set; }

        public string DocumentType { get; set; }

        public string ObjectId { get; set; }

        public string Version { get; set; }

        /// <summary>
        /// Held as a double and written with the current culture's ToString. So 2048 becomes
        /// "2048", and 1234.5 becomes "1234,5" under a culture that uses a comma decimal separator.
        /// It is read back through Content.LoadDouble.
        /// </summary>
        public double FileSize { get; set; }

        /// <summary>
        /// The date fields stay as the raw strings from the XML; no parsing or format check happens
        /// here.
        /// </summary>
        public string DateModified { get; set; }

        public string DateCreated { get; set; }

        public string Owner { get; set; }

        public string Modifier { get; set; }

        public System.Collections.Generic.List<IndexValue> IndexValueList { get; set; } = new System.Collections.Generic.List<IndexValue>();

        /// <summary>
        /// Standalone form: an XML declaration plus the ArchivedDocument element, returned as
        /// OuterXml text.
        /// </summary>
        public string GenXml()
        {
            var xml = new XmlPosDocument();
            var aDec = xml.CreateXmlDeclaration("1.0", Content.XmlEncoding.WebName, null);
            xml.AppendChild(aDec);
            var node = GenXml(xml);
            xml.AppendChild(node);
            return xml.OuterXml;
        }

        public XmlNode GenXml(XmlPosDocument xmlDoc)
        {
            var xmlArchivedDocument = (XmlPosElement) xmlDoc.CreateElement("ArchivedDocument");
            GenXmlAttributes(xmlArchivedDocument);
            GenXmlElements(xmlArchivedDocument);
            return xmlArchivedDocument;
        }

        protected virtual void GenXmlAttributes(XmlPosElement xmlArchivedDocument)
        {
        }

        /// <summary>
        /// Child names are written in mixed case (documentType, objectId, fileSize, dateModified,
        /// dateCreated). LoadXmlElements lower-cases names before matching, so "dateModified"
        /// becomes "datemodified" and round-trips.
        /// </summary>
        protected virtual void GenXmlElements(XmlPosElement xmlArchivedDocument)
        {
            if (xmlArchivedDocument == null)
            {
                return;
            }

            if (xmlArchivedDocument.OwnerDocument is not XmlPosDocument xmlDoc)
            {
                return;
            }
            // <xs:element minOccurs="1" maxOccurs="1" name="wdpath" type="t_wdpath" />
            
            Content.GenElement(xmlDoc, xmlArchivedDocument, "wdpath", WDPath);

            // <xs:element minOccurs="1" maxOccurs="1" name="documenttype" type="t_type" />
            
            Content.GenElement(xmlDoc, xmlArchivedDocument, "documentType", DocumentType);

            // <xs:element minOccurs="1" maxOccurs="unbounded" name="objectid" type="t_objectid" />
            
            Content.GenElement(xmlDoc, xmlArchivedDocument, "objectId", ObjectId);

            // <xs:element minOccurs="0" maxOccurs="1" name="version" type="t_version" default="1" />
            
            Content.GenElement(xmlDoc, xmlArchivedDocument, "version", Version);

            // <xs:element minOccurs="0" maxOccurs="1" name="fileSize" type="t_filesize" default="0" />
            
            Content.GenElement(xmlDoc, xmlArchivedDocument, "fileSize", FileSize.ToString());

            // <xs:element minOccurs="0" maxOccurs="1" name="dateModified" type="t_date" />
            
            Content.GenElement(xmlDoc, xmlArchivedDocument, "dateModified", DateModified);

            // <xs:element minOccurs="0" maxOccurs="1" name="dateCreated" type="t_dateCreated" />
            
            Content.GenElement(xmlDoc, xmlArchivedDocument, "dateCreated", DateCreated);

            // <xs:element minOccurs="0" maxOccurs="1" name="owner" type="t_owner" />
            
            Content.GenElement(xmlDoc, xmlArchivedDocument, "owner", Owner);

            // <xs:element minOccurs="0" maxOccurs="1" name="modifier" type="t_modifier" />
            
            Content.GenElement(xmlDoc, xmlArchivedDocument, "modifier", Modifier);

            // <xs:element minOccurs="1" maxOccurs="unbounded" name="indexvalues">
            // <xs:complexType>
            // <xs:sequence>
            // <xs:element minOccurs="1" maxOccurs="1" name="indexvalue" type="indexvalue"/>
            // </xs:sequence>
            // </xs:complexType>
            // </xs:element>
            var indexvaluesXml = (XmlPosElement)xmlDoc.CreateElement("indexvalues");
            // IndexValueList must not be null
            foreach (var indexValue in IndexValueList)
            {
                // Each entry is written as indexvalue inside the single indexvalues wrapper, which
                // is the shape LoadXmlElements expects.
                indexvaluesXml.AppendChild(indexValue.GenXml(xmlDoc, "indexvalue"));
            }

            // As in the request, the wrapper is present even when there are no entries.
            xmlArchivedDocument.AppendChild(indexvaluesXml);
        }

        /// <summary>
        /// Same walk as IndexValue.LoadXml: attributes go to a hook that accepts none, then each
        /// child goes through LoadXmlElements.
        /// </summary>
        public void LoadXml(XmlNode node, IValidation validation)
        {
            if (node == null)
            {
                return;
            }

            foreach (XmlAttribute xmlA in node.Attributes)
            {
                if (!LoadXmlAttributes(xmlA.Name, xmlA.Value, validation))
                {
                    string comment = ".loadxml() unknown attribute" + " '" + xmlA.Name + "'";
                    Log.Log.Warning(comment);
                    if (Content.UnknownAttributeIsLoadError)
                    {
                        validation.Fail(this, GetType().FullName + comment, "");
                    }
                }
            }

            foreach (XmlNode xmlA in node.ChildNodes)
            {
                if (!LoadXmlElements(xmlA.Name, xmlA, validation))
                {
                    string comment = ".loadxml() unknown element" + " '" + xmlA.Name + "'";
                    Log.Log.Warning(comment);
                    if (Content.UnknownElementIsLoadError)
                    {
                        validation.Fail(this, GetType().FullName + comment, "");
                    }
                }
            }
        }

        protected virtual bool LoadXmlAttributes(string name, string val, IValidation validation)
        {
            return false;
        }

        protected virtual bool LoadXmlElements(string name, XmlNode element, IValidation validation)
        {
            switch (name.ToLower())
            {
                case "wdpath":
                    WDPath = element.InnerText;
                    return true;
                case "documenttype":
                    DocumentType = element.InnerText;
                    return true;
                case "objectid":
                    ObjectId = element.InnerText;
                    return true;
                case "version":
                    Version = element.InnerText;
                    return true;
                case "filesize":
                    FileSize = Content.LoadDouble(element.InnerText);
                    return true;
                case "datemodified":
                    DateModified = element.InnerText;
                    return true;
                case "datecreated":
                    DateCreated = element.InnerText;
                    return true;
                case "owner":
                    Owner = element.InnerText;
                    return true;
                case "modifier":
                    Modifier = element.InnerText;
                    return true;
                case "indexvalues":
                    // A new list is created per indexvalues element, so values loaded from an
                    // earlier wrapper are dropped.
                    IndexValueList = new System.Collections.Generic.List<IndexValue>();
                    foreach (XmlNode xmlSub in element.ChildNodes)
                    {
                        // Re-entering this switch routes indexvalue children to the case below.
                        // Any other name this switch knows, such as owner, is also accepted inside
                        // the wrapper and sets that field.
                        if (!LoadXmlElements(xmlSub.Name, xmlSub, validation))
                        {
                            var comment = ".loadxml() unknown subelement" +
                                          $" '{xmlSub.Name}' in '{element.Name}'";
                            Log.Log.Warning(comment);
                            if (Content.UnknownElementIsLoadError)
                            {
                                validation.Fail(this, GetType().FullName + comment, "");
                            }
                        }
                    }

                    return true;
                case "indexvalue":
                    var indexvalue = new IndexValue();
                    indexvalue.LoadXml(element, validation);
                    // Adds to whichever list is current. When reached through indexvalues, that is
                    // the list just created there.
                    IndexValueList.Add(indexvalue);
                    return true;
                case "#comment":
                    return true;
            }

            return false;
        }
        
        public override string ToString()
        {
            // Shows only the path and the document type.
            return $"ArchivedDocument wdpath='{WDPath}' documenttype='{DocumentType}'";
        }
    }

    #endregion

    #region CheckForObjectsByPath

    /// <summary>
    /// Request listing the paths to check, each with an optional version. The list is its only
    /// data.
    /// </summary>
    public class CheckForObjectsByPath : WindreamObject
    {
        public CheckForObjectsByPath()
        {
        }

        /// <summary>
        /// Starts empty. GenXmlElements writes one wdpath element per entry, so an empty list gives
        /// a root with no children.
        /// </summary>
        public System.Collections.Generic.List<WDPath> WDPathList { get; set; } = new System.Collections.Generic.List<WDPath>();

        public override XmlNode GenXml(XmlPosDocument xmlDoc)
        {
            var xmlCheckForObjectsByPath = (XmlPosElement) xmlDoc.CreateElement("CheckForObjectsByPath");
            GenXmlAttributes(xmlCheckForObjectsByPath);
            GenXmlElements(xmlCheckForObjectsByPath);
            return xmlCheckForObjectsByPath;
        }

        protected virtual void GenXmlAttributes(XmlPosElement xmlCheckForObjectsByPath)
        {
            if (xmlCheckForObjectsByPath == null)
            {
                return;
            }

            xmlCheckForObjectsByPath.SetAttribute("xmlns", @"http://vendor.example/2009/ws/windream");
        }

        protected virtual void GenXmlElements(XmlPosElement xmlCheckForObjectsByPath)
        {
            if (xmlCheckForObjectsByPath == null)
            {
                return;
            }

            if (xmlCheckForObjectsByPath.OwnerDocument is not XmlPosDocument xmlDoc)
            {
                return;
            }
            // <xs:element minOccurs="1" maxOccurs="unbounded" name="wdpath" type="t_wdpath" />
            
            foreach (var wdpath in WDPathList)
            {
                // Each WDPath writes an outer wdpath element that contains its own wdpath and
                // version children, so the path text sits two levels below the root.
                xmlCheckForObjectsByPath.AppendChild(wdpath.GenXml(xmlDoc));
            }
        }

        protected override bool LoadXmlAttributes(string name, string val, IValidation validation)
        {
            try
            {
                switch (name.ToLower())
                {
                    case "xmlns":
                        return true;
                }
            }
            catch (Exception e)
            {
                Log.Log.Critical("LoadXmlAttributes", e);
            }

            return false;
        }

        /// <summary>
        /// A wdpath child is loaded as a whole WDPath record and appended. The list is not cleared
        /// first, so loading into an instance that already has entries adds to them.
        /// </summary>
        protected override bool LoadXmlElements(string name, XmlNode element, IValidation validation)
        {
            switch (name.ToLower())
            {
                case "wdpath":
                    var wdpath = new WDPath();
                    wdpath.LoadXml(element, validation);
                    WDPathList.Add(wdpath);
                    return true;
                case "#comment":
                    return true;
            }

            return false;
        }
        
        public override string ToString()
        {
            // Reports only the number of paths, for example wdpaths='3'.
            return $"CheckForObjectsByPath wdpaths='{WDPathList.Count}'";
        }
    }

    /// <summary>
    /// Path record whose outer element and inner value element are both named wdpath. Value holds
    /// the inner element's text.
    /// </summary>
    public class WDPath
    {
        public WDPath()
        {
        }

        public string Value { get; set; }

        public string Version { get; set; }

        public string GenXml()
        {
            var xml = new XmlPosDocument();
            var aDec = xml.CreateXmlDeclaration("1.0", Content.XmlEncoding.WebName, null);
            xml.AppendChild(aDec);
            var node = GenXml(xml);
            xml.AppendChild(node);
            return xml.OuterXml;
        }

        public XmlNode GenXml(XmlPosDocument xmlDoc)
        {
            // The outer element name is fixed here, and it is what
            // CheckForObjectsByPath.LoadXmlElements matches.
            var xmlWDPath = (XmlPosElement) xmlDoc.CreateElement("wdpath");
            GenXmlAttributes(xmlWDPath);
            GenXmlElements(xmlWDPath);
            return xmlWDPath;
        }

        protected virtual void GenXmlAttributes(XmlPosElement xmlWDPath)
        {
        }

        /// <summary>
        /// Writes the path as the inner wdpath child, then the version.
        /// </summary>
        protected virtual void GenXmlElements(XmlPosElement xmlWDPath)
        {
            if (xmlWDPath == null)
            {
                return;
            }

            if (xmlWDPath.OwnerDocument is not XmlPosDocument xmlDoc)
            {
                return;
            }
            // <xs:element minOccurs="1" maxOccurs="1" name="wdpath" type="t_wdpath" />
            
            Content.GenElement(xmlDoc, xmlWDPath, "wdpath", Value);
            // <xs:element minOccurs="0" maxOccurs="1" name="version" type="t_version" default="0" />
            
            Content.GenElement(xmlDoc, xmlWDPath, "version", Version);
        }

        public void LoadXml(XmlNode node, IValidation validation)
        {
            if (node == null)
            {
                return;
            }

            foreach (XmlAttribute xmlA in node.Attributes)
            {
                if (!LoadXmlAttributes(xmlA.Name, xmlA.Value, validation))
                {
                    string comment = ".loadxml() unknown attribute" + " '" + xmlA.Name + "'";
                    Log.Log.Warning(comment);
                    if (Content.UnknownAttributeIsLoadError)
                    {
                        validation.Fail(this, GetType().FullName + comment, "");
                    }
                }
            }

            foreach (XmlNode xmlA in node.ChildNodes)
            {
                if (!LoadXmlElements(xmlA.Name, xmlA, validation))
                {
                    string comment = ".loadxml() unknown element" + " '" + xmlA.Name + "'";
                    Log.Log.Warning(comment);
                    if (Content.UnknownElementIsLoadError)
                    {
                        validation.Fail(this, GetType().FullName + comment, "");
                    }
                }
            }
        }

        protected virtual bool LoadXmlAttributes(string name, string val, IValidation validation)
        {
            return false;
        }

        protected virtual bool LoadXmlElements(string name, XmlNode element, IValidation validation)
        {
            switch (name.ToLower())
            {
                // Inside a WDPath element, the wdpath child is the path text itself, not another
                // record, so it goes straight into Value.
                case "wdpath":
                    Value = element.InnerText;
                    return true;
                case "version":
                    Version = element.InnerText;
                    return true;
                case "#comment":
                    return true;
            }

            return false;
        }
        
        public override string ToString()
        {
            return $"wdpath wdpath='{Value}' version='{Version}'";
        }
    }

    #endregion

    #region CheckForObjectsByPathResponse

    /// <summary>
    /// Response with one ObjectsByPath entry per checked path. Its root gets the same xmlns
    /// attribute as the request.
    /// </summary>
    public class CheckForObjectsByPathResponse : WindreamObject
    {
        public CheckForObjectsByPathResponse()
        {
        }

        public System.Collections.Generic.List<ObjectsByPath> ObjectsByPathList { get; set; } = new System.Collections.Generic.List<ObjectsByPath>();

        public override XmlNode GenXml(XmlPosDocument xmlDoc)
        {
            var xmlCheckForObjectsByPathResponse =
                (XmlPosElement) xmlDoc.CreateElement("CheckForObjectsByPathResponse");
            GenXmlAttributes(xmlCheckForObjectsByPathResponse);
            GenXmlElements(xmlCheckForObjectsByPathResponse);
            return xmlCheckForObjectsByPathResponse;
        }

        protected virtual void GenXmlAttributes(XmlPosElement xmlCheckForObjectsByPathResponse)
        {
            if (xmlCheckForObjectsByPathResponse == null)
            {
                return;
            }

            xmlCheckForObjectsByPathResponse.SetAttribute("xmlns", @"http://vendor.example/2009/ws/windream");
        }

        protected virtual void GenXmlElements(XmlPosElement xmlCheckForObjectsByPathResponse)
        {
            if (xmlCheckForObjectsByPathResponse == null)
            {
                return;
            }

            if (xmlCheckForObjectsByPathResponse.OwnerDocument is not XmlPosDocument xmlDoc)
            {
                return;
            }
            // <xs:element minOccurs="1" maxOccurs="unbounded" name="ObjectsByPath" type="t_ObjectsByPath" />
            
            foreach (var objectsByPath in ObjectsByPathList)
            {
                // Each entry builds its subtree from the same document, so it is appended without
                // importing.
                xmlCheckForObjectsByPathResponse.AppendChild(objectsByPath.GenXml(xmlDoc));
            }
        }

        protected override bool LoadXmlAttributes(string name, string val, IValidation validation)
        {
            try
            {
                switch (name.ToLower())
                {
                    case "xmlns":
                        return true;
                }
            }
            catch (Exception e)
            {
                Log.Log.Critical("LoadXmlAttributes", e);
            }

            return false;
        }

        protected override bool LoadXmlElements(string name, XmlNode element, IValidation validation)
        {
            switch (name.ToLower())
            {
                // Each ObjectsByPath element yields a new record appended to the existing list,
                // which is not cleared first.
                case "objectsbypath":
                    var objectsByPath = new ObjectsByPath();
                    objectsByPath.LoadXml(element, validation);
                    ObjectsByPathList.Add(objectsByPath);
                    return true;
                case "#comment":
                    return true;
            }

            return false;
        }
        
        public override string ToString()
        {
            // Reports only the number of results, for example ObjectsByPaths='2'.
            return $"CheckForObjectsByPathResponse ObjectsByPaths='{ObjectsByPathList.Count}'";
        }
    }

    /// <summary>
    /// Result for one path: the path, its version, the object id and whether the object exists.
    /// </summary>
    public class ObjectsByPath
    {
        public ObjectsByPath()
        {
        }

        public string WDPath { get; set; }

        public string Version { get; set; }

        public string ObjectId { get; set; }

        /// <summary>
        /// Written as "true" or "false" by lower-casing bool.ToString, and read back through
        /// Content.LoadBool.
        /// </summary>
        public bool ObjectExists { get; set; }

        public string GenXml()
        {
            var xml = new XmlPosDocument();
            var aDec = xml.CreateXmlDeclaration("1.0", Content.XmlEncoding.WebName, null);
            xml.AppendChild(aDec);
            var node = GenXml(xml);
            xml.AppendChild(node);
            return xml.OuterXml;
        }

        public XmlNode GenXml(XmlPosDocument xmlDoc)
        {
            var xmlObjectsByPath = (XmlPosElement) xmlDoc.CreateElement("ObjectsByPath");
            GenXmlAttributes(xmlObjectsByPath);
            GenXmlElements(xmlObjectsByPath);
            return xmlObjectsByPath;
        }

        protected virtual void GenXmlAttributes(XmlPosElement xmlObjectsByPath)
        {
        }

        /// <summary>
        /// Writes wdpath, version, objectId and objectExists in that order. objectId is written in
        /// camelCase and matched as objectid after lower-casing on input.
        /// </summary>
        protected virtual void GenXmlElements(XmlPosElement xmlObjectsByPath)
        {
            if (xmlObjectsByPath == null)
            {
                return;
            }

            if (xmlObjectsByPath.OwnerDocument is not XmlPosDocument xmlDoc)
            {
                return;
            }
            // <xs:element minOccurs="1" maxOccurs="1" name="wdpath" type="t_wdpath" />
            
            Content.GenElement(xmlDoc, xmlObjectsByPath, "wdpath", WDPath);
            // <xs:element minOccurs="0" maxOccurs="1" name="version" type="t_version" default="1" />
            
            Content.GenElement(xmlDoc, xmlObjectsByPath, "version", Version);
            // <xs:element minOccurs="0" maxOccurs="1" name="objectId" type="t_objectId" />
            
            Content.GenElement(xmlDoc, xmlObjectsByPath, "objectId", ObjectId);
            // <xs:element minOccurs="1" maxOccurs="1" name="objectExists" type="t_objectExists" nillable="false" />
            
            Content.GenElement(xmlDoc, xmlObjectsByPath, "objectExists", ObjectExists.ToString().ToLower());
        }

        public void LoadXml(XmlNode node, IValidation validation)
        {
            if (node == null)
            {
                return;
            }

            foreach (XmlAttribute xmlA in node.Attributes)
            {
                if (!LoadXmlAttributes(xmlA.Name, xmlA.Value, validation))
                {
                    string comment = ".loadxml() unknown attribute" + " '" + xmlA.Name + "'";
                    Log.Log.Warning(comment);
                    if (Content.UnknownAttributeIsLoadError)
                    {
                        validation.Fail(this, GetType().FullName + comment, "");
                    }
                }
            }

            foreach (XmlNode xmlA in node.ChildNodes)
            {
                if (!LoadXmlElements(xmlA.Name, xmlA, validation))
                {
                    string comment = ".loadxml() unknown element" + " '" + xmlA.Name + "'";
                    Log.Log.Warning(comment);
                    if (Content.UnknownElementIsLoadError)
                    {
                        validation.Fail(this, GetType().FullName + comment, "");
                    }
                }
            }
        }

        protected virtual bool LoadXmlAttributes(string name, string val, IValidation validation)
        {
            return false;
        }

        protected virtual bool LoadXmlElements(string name, XmlNode element, IValidation validation)
        {
            switch (name.ToLower())
            {
                case "wdpath":
                    WDPath = element.InnerText;
                    return true;
                case "version":
                    Version = element.InnerText;
                    return true;
                case "objectid":
                    ObjectId = element.InnerText;
                    return true;
                case "objectexists":
                    ObjectExists = Content.LoadBool(element.InnerText);
                    return true;
                case "#comment":
                    return true;
            }

            return false;
        }
        
        public override string ToString()
        {
            return $"ObjectsByPath wdpath='{WDPath}' version='{Version}'";
        }
    }

    #endregion

    #region CreateFolder

    /// <summary>
    /// Request to create a folder at a path, with an optional object type and index values. Unlike
    /// ArchiveDocumentByPath, there is no wrapper here: each index value is its own indexvalues
    /// element directly under the root.
    /// </summary>
    public class CreateFolder : WindreamObject
    {
        public CreateFolder()
        {
        }

        public string WDPath { get; set; }

        public string ObjectType { get; set; }

        /// <summary>
        /// Starts empty so GenXmlElements can iterate it. Setting it to null makes that loop throw.
        /// </summary>
        public System.Collections.Generic.List<IndexValue> IndexValueList { get; set; } = new System.Collections.Generic.List<IndexValue>();

        public override XmlNode GenXml(XmlPosDocument xmlDoc)
        {
            var xmlCreateFolder = (XmlPosElement) xmlDoc.CreateElement("CreateFolder");
            GenXmlAttributes(xmlCreateFolder);
            GenXmlElements(xmlCreateFolder);
            return xmlCreateFolder;
        }

        protected virtual void GenXmlAttributes(XmlPosElement xmlCreateFolder)
        {
            if (xmlCreateFolder == null)
            {
                return;
            }

            xmlCreateFolder.SetAttribute("xmlns", @"http://vendor.example/2009/ws/windream");
        }

        protected virtual void GenXmlElements(XmlPosElement xmlCreateFolder)
        {
            if (xmlCreateFolder == null)
            {
                return;
            }

            if (xmlCreateFolder.OwnerDocument is not XmlPosDocument xmlDoc)
            {
                return;
            }
            // <xs:element minOccurs="1" maxOccurs="1" name="wdpath" type="t_wdpath" nillable="false" />
            
            Content.GenElement(xmlDoc, xmlCreateFolder, "wdpath", WDPath);
            // <xs:element minOccurs="0" maxOccurs="1" name="objecttype" type="t_objecttype" nillable="false" />
            
            Content.GenElement(xmlDoc, xmlCreateFolder, "objecttype", ObjectType);
            // IndexValuesList must not be null
            foreach (var indexValue in IndexValueList)
            {
                // Worked example: two values produce two sibling indexvalues elements, each with
                // name, value and datatype children.
                xmlCreateFolder.AppendChild(indexValue.GenXml(xmlDoc, "indexvalues"));
            }
        }

        protected override bool LoadXmlAttributes(string name, string val, IValidation validation)
        {
            try
            {
                switch (name.ToLower())
                {
                    case "xmlns":
                        return true;
                }
            }
            catch (Exception e)
            {
                Log.Log.Critical("LoadXmlAttributes", e);
            }

            return false;
        }

        protected override bool LoadXmlElements(string name, XmlNode element, IValidation validation)
        {
            switch (name.ToLower())
            {
                case "wdpath":
                    WDPath = element.InnerText;
                    return true;
                case "objecttype":
                    ObjectType = element.InnerText;
                    return true;
                // Each indexvalues element becomes one IndexValue, mirroring GenXmlElements.
                // Entries are appended to the existing list rather than replacing it.
                case "indexvalues":
                    var indexValues = new IndexValue();
                    indexValues.LoadXml(element, validation);
                    IndexValueList.Add(indexValues);
                    return true;
                case "#comment":
                    return true;
            }

            return false;
        }
        
        public override string ToString()
        {
            // Shows only the path and the object type; the index values are left out.
            return $"CreateFolder wdpath='{WDPath}' objecttype='{ObjectType}'";
        }
    }

    #endregion
}
