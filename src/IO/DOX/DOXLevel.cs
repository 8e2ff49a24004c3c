using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using ACL.Data;
using ACL.Sys;
using BRARETIA.IO.Log;
using BRARETIA.IO.Offis;

namespace BRARETIA.IO.DOX
{
    /// <summary>
    /// The DOX Level class representing the Application, Patient, Study, Series or Image of a
    /// data object.
    /// </summary>
    public class DOXLevel : DOXTagObjectContainer
    {
        #region the parent container object

        /// <summary>
        /// Gets or sets the parent container of this data level.
        /// </summary>
        /// <value>The parent container of this data level.</value>
        public object Parent { get; set; }

        /// <summary>
        /// Gets the primitive DOX Data of this data level.
        /// </summary>
        /// <value>The primitive DOX Data of this data level.</value>
        public Primitive Primitive
        {
            // A level can hang under a Primitive or another level, and the getter walks up through
            // level parents until it reaches a Primitive. A parent of any other type, or no
            // parent, yields null.
            get
            {
                if (Parent == null) return null;

                if (Parent is Primitive)
                    return (Primitive)Parent;

                if (Parent is DOXLevel)
                    return ((DOXLevel)Parent).Primitive;

                return null;
            }
        }
        #endregion

        #region level attributes (name, table, QRLevel)

        /// <summary>
        /// Gets or sets the name of the data level. For example: image, series, patient
        /// </summary>
        /// <value>The name of the data level.</value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the table reference for the transaction (acronym).
        /// </summary>
        /// <value>The tablee reference for the transaction (acronym).</value>
        public string Table { get; set; }

        /// <summary>
        /// Gets or sets the level of the data in the dataset (Image, Series, Patient, Application)
        /// </summary>
        /// <value>The level of the data in the dataset (Image, Series, Patient, Application)</value>
        public DOXQRLevels QRLevel { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance is a data level (true).
        /// </summary>
        /// <value><c>true</c> if this instance is a data level; otherwise, <c>false</c>.</value>
        public bool IsLevel { get { return true; } }

        /// <summary>
        /// Gets a value indicating whether this data level is of the Application level.
        /// </summary>
        /// <value><c>true</c> if this data level is of the Application level; otherwise, <c>false</c>.</value>
        public bool IsApplication { get { return QRLevel == DOXQRLevels.Application; } }

        /// <summary>
        /// Gets a value indicating whether this data level is of the Transaction level.
        /// </summary>
        /// <value><c>true</c> if this data level is of the Transaction level; otherwise, <c>false</c>.</value>
        public bool IsTransaction { get { return QRLevel == DOXQRLevels.Transaction; } }

        /// <summary>
        /// Gets a value indicating whether this data level is of the History level.
        /// </summary>
        /// <value><c>true</c> if this data level is of the History level; otherwise, <c>false</c>.</value>
        public bool IsHistory { get { return QRLevel == DOXQRLevels.History; } }

        /// <summary>
        /// Gets a value indicating whether this data level is of the Patient level.
        /// </summary>
        /// <value><c>true</c> if this data level is of the Patient level; otherwise, <c>false</c>.</value>
        public bool IsPatient { get { return QRLevel == DOXQRLevels.Patient; } }

        /// <summary>
        /// Gets a value indicating whether this data level is of the Study level.
        /// </summary>
        /// <value><c>true</c> if this data level is of the Study level; otherwise, <c>false</c>.</value>
        public bool IsStudy { get { return QRLevel == DOXQRLevels.Study; } }

        /// <summary>
        /// Gets a value indicating whether this data level is of the Series level.
        /// </summary>
        /// <value><c>true</c> if this data level is of the Series level; otherwise, <c>false</c>.</value>
        public bool IsSeries { get { return QRLevel == DOXQRLevels.Series; } }

        /// <summary>
        /// Gets a value indicating whether this image is of the Image level.
        /// </summary>
        /// <value><c>true</c> if this image is of the Image level; otherwise, <c>false</c>.</value>
        public bool IsImage { get { return QRLevel == DOXQRLevels.Image; } }
        #endregion

        #region levels

        /// <summary>
        /// The list of children levels of this data level.
        /// </summary>
        public readonly List<DOXLevel> LevelList = new List<DOXLevel>();

        /// <summary>
        /// Gets a value indicating whether this instance has any child data levels.
        /// </summary>
        /// <value><c>true</c> if this instance has child data levels; otherwise, <c>false</c>.</value>
        public bool HasLevels
        {
            // LevelList is readonly and initialized, so the null check here never triggers. An
            // empty list gives false.
            get
            {
                List<DOXLevel> levels = LevelList;
                if (levels == null) return false;

                return levels.Any();
            }
        }

        /// <summary>
        /// Gets the first child data level of this data level.
        /// </summary>
        /// <value>The first child data level of this data level.</value>
        public DOXLevel FirstLevel
        {
            get
            {
                List<DOXLevel> levels = LevelList;
                if (levels == null) return null;

                return levels.FirstOrDefault();
            }
        }

        /// <summary>
        /// Gets the last child data level of this data level.
        /// </summary>
        /// <value>The last child data level of this data level.</value>
        public DOXLevel LastLevel
        {
            // Returns the most recently appended child, because AppendLevel adds to the end of the
            // list.
            get
            {
                List<DOXLevel> levels = LevelList;
                if (levels == null) return null;

                return levels.LastOrDefault();
            }
        }
        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DOXLevel"/> class as a child of a primitive DOX data.
        /// </summary>
        /// <param name="parent">The primitive DOX Data parent container.</param>
        internal DOXLevel(Primitive parent)
        {
            Parent = parent;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DOXLevel"/> class as a child of another data level.
        /// </summary>
        /// <param name="parent">The data level parent container.</param>
        internal DOXLevel(DOXLevel parent)
        {
            Parent = parent;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DOXLevel"/> class having no parent container.
        /// </summary>
        public DOXLevel()
        {
        }
        #endregion

        #region copy constructor

        /// <summary>
        /// Returns a copy (clone) of this data level.
        /// </summary>
        /// <returns>A copy (clone) of this data level.</returns>
        public DOXLevel Copy()
        {
            // Copy rebuilds the same concrete subclass from QRLevel, so the copy keeps its
            // type-specific accessors. History is not in either branch, so a history level is
            // copied as a plain DOXLevel.
            DOXLevel copy = null;

            // If Parent is not a DOXLevel, the copy is built through the Primitive overload, with a
            // null parent when Parent is not a DOXData. The static Copy then sets the parent.
            if (Parent is DOXLevel)
            {
                DOXLevel parent = (DOXLevel)Parent;

                if (IsApplication)
                {
                    copy = new DOXApplication(parent);
                }
                else if (IsTransaction)
                {
                    copy = new DOXTransaction(parent);
                }
                else if (IsPatient)
                {
                    copy = new DOXPatient(parent);
                }
                else if (IsStudy)
                {
                    copy = new DOXStudy(parent);
                }
                else if (IsSeries)
                {
                    copy = new DOXSeries(parent);
                }
                else if (IsImage)
                {
                    copy = new DOXImage(parent);
                }
                else
                {
                    copy = new DOXLevel(parent);
                }
            }
            else
            {
                DOXData parent = Parent as DOXData;

                if (IsApplication)
                {
                    // The DOXData parent is passed through the Primitive constructor overload,
                    // which requires DOXData to be castable to Primitive.
                    copy = new DOXApplication((Primitive)parent);
                }
                else if (IsTransaction)
                {
                    copy = new DOXTransaction((Primitive)parent);
                }
                else if (IsPatient)
                {
                    copy = new DOXPatient((Primitive)parent);
                }
                else if (IsStudy)
                {
                    copy = new DOXStudy((Primitive)parent);
                }
                else if (IsSeries)
                {
                    copy = new DOXSeries((Primitive)parent);
                }
                else if (IsImage)
                {
                    copy = new DOXImage((Primitive)parent);
                }
                else
                {
                    copy = new DOXLevel((Primitive)parent);
                }
            }

            // The static copy overwrites Parent with the source's parent, QRLevel and all
            // children. The constructor choice above only determines the runtime type.
            Copy(this, copy);
            return copy;
        }

        /// <summary>
        /// Copies the specified source level to the destination level.
        /// </summary>
        /// <param name="sourceLevel">The source level.</param>
        /// <param name="destinationLevel">The destination level.</param>
        public static void Copy(DOXLevel sourceLevel, DOXLevel destinationLevel)
        {
            // Quietly does nothing when either side is null, so callers receive no error for a
            // missing destination.
            if (sourceLevel == null || destinationLevel == null) return;

            // The copy shares the source's parent reference but is not added to that parent's
            // LevelList.
            destinationLevel.Parent = sourceLevel.Parent;
            destinationLevel.Name = sourceLevel.Name;
            destinationLevel.Table = sourceLevel.Table;
            destinationLevel.QRLevel = sourceLevel.QRLevel;

            foreach (DOXElement element in sourceLevel.ElementList)
            {
                DOXElement elementCopy = new DOXElement(destinationLevel);
                DOXElement.Copy(element, elementCopy);
                destinationLevel.AppendElement(elementCopy);
            }

            foreach (DOXSequence sequence in sourceLevel.SequenceList)
            {
                DOXSequence sequenceCopy = new DOXSequence(destinationLevel);
                DOXSequence.Copy(sequence, sequenceCopy);
                destinationLevel.AppendSequence(sequenceCopy);
            }

            foreach (DOXLevel level in sourceLevel.LevelList)
            {
                // Child levels are always copied as plain DOXLevel, whatever their subclass. A
                // child DOXPatient therefore loses its subclass type in the copy, although it
                // keeps QRLevel.
                DOXLevel levelCopy = new DOXLevel(destinationLevel);
                Copy(level, levelCopy);
                destinationLevel.AppendLevel(levelCopy);
            }
        }
        #endregion

        #region append child levels

        /// <summary>
        /// Appends the specified data level to this data level.
        /// </summary>
        /// <param name="level">The data level being appended.</param>
        public void AppendLevel(DOXLevel level)
        {
            // AppendLevel takes ownership by setting Parent to this. It does not remove the level
            // from its previous parent's list, and it does not check for duplicates.
            if (level == null) return;

            level.Parent = this;
            LevelList.Add(level);

        }
        #endregion

        #region contains tags

        /// <summary>
        /// Determines whether this instance of the level contains the specified tag and value.
        /// </summary>
        /// <param name="tag">The tag to compare.</param>
        /// <param name="value">The value to compare.</param>
        /// <param name="comparisonType">Type of the comparison.</param>
        /// <returns><c>true</c> if this instance of the level contains the specified tag and value; otherwise, <c>false</c>.</returns>
        public bool ContainsTag(string tag, string value, System.StringComparison comparisonType)
        {
            // This debug log is written on every recursive call, so deep trees produce one entry
            // per visited level.
            Log.Log.Debug($"ContainsTag {this.QRLevel}");

            if (string.IsNullOrEmpty(tag)) return false;

            // A matching element on this level decides the result, and child levels are not
            // searched after that.
            DOXElement element = GetTagObjectByTag(tag) as DOXElement;
            if (element != null)
            {
                return string.Equals(value, element.Value, comparisonType);
            }

            // LevelList is never null, so this early true return never happens. An empty child
            // list falls through to false.
            if (LevelList == null) return true;

            foreach (DOXLevel level in LevelList)
            {
                if (level.ContainsTag(tag, value, comparisonType)) return true;
            }

            return false;
        }
        #endregion

        // ---- SR section ---- //
        #region generate sr

        /// <summary>
        /// Gens the SR.
        /// </summary>
        public string GenSR()
        {
            // Produces the full report as a single string, with the XML declaration using the
            // encoding name from Content.XmlEncoding.
            XmlPosDocument document = new XmlPosDocument();

            // declaration.
            var xmlDeclaration = document.CreateXmlDeclaration("1.0", Content.XmlEncoding.WebName, null);
            document.AppendChild(xmlDeclaration);

            XmlNode root = GenSR(document);
            document.AppendChild(root);

            return document.OuterXml;
        }

        /// <summary>
        /// Gens the sr.
        /// </summary>
        /// <param name="srpath">The srpath.</param>
        public void GenSR(string srpath)
        {
            // A null or whitespace-only path is ignored without any error.
            if (srpath == null || srpath.Trim().Length == 0) return;

            // The existing file is deleted first because OpenOrCreate does not truncate. Without
            // the delete, a shorter report would leave old trailing bytes in place.
            if (System.IO.File.Exists(srpath))
            {
                System.IO.File.Delete(srpath);
            }

            using (Stream stream = System.IO.File.Open(srpath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
            {
                GenSR(stream);
            }
        }

        /// <summary>
        /// Gens the sr to the specified stream.
        /// </summary>
        /// <param name="srstream">The stream to save.</param>
        public void GenSR(Stream srstream)
        {
            // Disposing the writers also closes the caller's stream.
            if (srstream == null) return;

            using (StreamWriter writer = new StreamWriter(srstream, Content.XmlEncoding))
            {
                using (XmlTextWriter xmlWriter = new XmlTextWriter(writer))
                {
                    xmlWriter.Formatting = Formatting.Indented;
                    xmlWriter.Indentation = 2;

                    XmlPosDocument document = new XmlPosDocument();

                    // declaration.
                    var xmlDeclaration = document.CreateXmlDeclaration("1.0", Content.XmlEncoding.WebName, null);
                    document.AppendChild(xmlDeclaration);

                    XmlNode root = GenSR(document);
                    document.AppendChild(root);

                    document.Save(xmlWriter);
                }
            }
        }

        /// <summary>
        /// Gens the sr.
        /// </summary>
        /// <param name="srDoc">The sr doc.</param>
        public XmlNode GenSR(XmlPosDocument srDoc)
        {
            // Builds an html/head/title + body/table/hr skeleton with no root attached. The caller
            // must append the returned node to srDoc.
            XmlPosElement html5Root = (XmlPosElement)srDoc.CreateElement("html");

            // html > head > title <
            XmlPosElement head = (XmlPosElement)srDoc.CreateElement("head");
            html5Root.AppendChild(head);
            XmlPosElement title = (XmlPosElement)srDoc.CreateElement("title");
            head.AppendChild(title);

            // html > body <
            XmlPosElement body = (XmlPosElement)srDoc.CreateElement("body");
            html5Root.AppendChild(body);

            // html > body > table <
            XmlPosElement table = (XmlPosElement)srDoc.CreateElement("table");
            body.AppendChild(table);

            StringBuilder tableSB = new StringBuilder();
            tableSB.Append(DSRDocument.PatientTR(this));
            tableSB.Append(DSRDocument.ReferringPhysicianTR(this));
            tableSB.Append(DSRDocument.ManufacturerTR(this));
            tableSB.Append(DSRDocument.CompletionFlagTR(this));
            tableSB.Append(DSRDocument.IdenticalDocumentsTR(this));
            tableSB.Append(DSRDocument.VerificationFlagTR(this));
            tableSB.Append(DSRDocument.ContentDateTimeTR(this));
            // Each DSRDocument helper returns markup text, and the pieces are concatenated before
            // parsing. The combined string must be well-formed XML fragments, or setting InnerXml
            // throws.
            table.InnerXml = tableSB.ToString();

            XmlPosElement hr = (XmlPosElement)srDoc.CreateElement("hr");
            body.AppendChild(hr);

            #region parsing DOXSequences

            foreach (DOXSequence sequence in SequenceList)
            {
                // Only sequence 0040,a043 is rendered, and within its items only element 00080104
                // becomes a heading. The tags are written in two formats, with and without a
                // comma, and IsTag must accept both.
                if (sequence.IsTag("0040,a043"))
                {
                    foreach (DOXItem item in sequence.ItemList)
                    {
                        foreach (DOXElement element in item.ElementList)
                        {
                            if (element.IsTag("00080104"))
                            {
                                XmlPosElement heading = (XmlPosElement)srDoc.CreateElement("h1");
                                // Escape stops the element value from injecting markup.
                                heading.InnerXml = System.Security.SecurityElement.Escape(element.Value);
                                body.AppendChild(heading);
                            }
                        }
                    }
                }
            }
            #endregion

            return html5Root;
        }
        #endregion

        #region generate xml

        /// <summary>
        /// Generates the XML.
        /// </summary>
        /// <param name="xmlDoc">The XML document.</param>
        public XmlNode GenXml(XmlPosDocument xmlDoc)
        {
            XmlPosElement xmlElement = (XmlPosElement)xmlDoc.CreateElement("level");

            bool useXMLAttributeTableName = true;
            // When the owning Primitive has a Request, the name and table attributes are left out.
            // Only qrlevel and the content are written.
            if (this.Primitive != null && this.Primitive.Request != null)
            {
                // transaction is set, dont use xml attribute tablename.
                useXMLAttributeTableName = false;
            }

            if (useXMLAttributeTableName && !(string.IsNullOrEmpty(Name)))
            {
                xmlElement.SetAttribute("name", Name);
            }

            if (useXMLAttributeTableName && !(string.IsNullOrEmpty(Table)))
            {
                xmlElement.SetAttribute("table", Table);
            }

            // Only the QRLevel name is written. ToString uses the QRLevel object itself instead.
            if (QRLevel != null)
            {
                xmlElement.SetAttribute("qrlevel", QRLevel.Name);
            }

            // escape data element having a banned tag
            foreach (DOXTagObject tagObject in TagObjectList)
            {
                // Banned tags are left out of the output. If a banned tag carries a non-empty
                // value, the whole generation aborts with an exception, so one bad element fails
                // the entire document.
                if (tagObject.IsElement)
                {
                    DOXElement element = tagObject as DOXElement;
                    if (!DOXElement.IsTagBanned(element.Tag))
                    {
                        XmlNode childNode = element.GenXml(xmlDoc);
                        xmlElement.AppendChild(childNode);
                    }
                    else
                    {
                        // ignore tag, on retrieve this is not allowed to send
                        if (!string.IsNullOrEmpty(element.Value))
                        {
                            throw new System.InvalidOperationException("system tried to query a banned tag");
                        }
                    }
                }

                // IsElement and IsSequence are tested separately, so an object that reports both
                // is written twice.
                if (tagObject.IsSequence)
                {
                    XmlNode childNode = (tagObject as DOXSequence).GenXml(xmlDoc);
                    xmlElement.AppendChild(childNode);
                }
            }

            // Child levels are written after this level's own tag objects, whatever order they
            // were loaded in.
            foreach (DOXLevel element in LevelList)
            {
                XmlNode childNode = element.GenXml(xmlDoc);
                xmlElement.AppendChild(childNode);
            }

            return xmlElement;
        }
        #endregion

        #region load xml

        /// <summary>
        /// The qrlevel attribute only chooses the subclass here. LoadXml reads it again and assigns
        /// QRLevel through DOXQRLevels.Get. Unknown values fall back to a plain DOXLevel.
        /// </summary>
        internal static DOXLevel Load(Primitive parent, XmlNode element, IValidation validation)
        {
            DOXLevel level = new DOXLevel(parent);

            // verify qrlevel
            if (element.Attributes != null)
            {
                string qrlevel = null;
                if (element.Attributes["qrlevel"] != null)
                {
                    qrlevel = element.Attributes["qrlevel"].Value;
                }
                else if (element.Attributes["QRLevel"] != null)
                {
                    qrlevel = element.Attributes["QRLevel"].Value;
                }

                if (qrlevel != null && qrlevel.Trim().Length != 0)
                {
                    // ToLower makes the match case-insensitive, so "Patient" and "PATIENT" both
                    // map to DOXPatient.
                    switch (qrlevel.ToLower())
                    {
                        case "ae":
                        case "application":
                            level = new DOXApplication(parent);
                            break;
                        case "transaction":
                            level = new DOXTransaction(parent);
                            break;
                        case "history":
                            level = new DOXHistory(parent);
                            break;
                        case "patient":
                            level = new DOXPatient(parent);
                            break;
                        case "study":
                            level = new DOXStudy(parent);
                            break;
                        case "series":
                            level = new DOXSeries(parent);
                            break;
                        case "image":
                            level = new DOXImage(parent);
                            break;
                    }
                }
            }

            level.LoadXml(element, validation);

            return level;
        }

        /// <summary>
        /// Unlike the Primitive overload, this one has no transaction or history case. Those values
        /// produce a plain DOXLevel when nested under another level.
        /// </summary>
        internal static DOXLevel Load(DOXLevel parent, XmlNode element, IValidation validation)
        {
            DOXLevel level = new DOXLevel(parent);

            // verify qrlevel
            if (element.Attributes != null)
            {
                string qrlevel = null;
                if (element.Attributes["qrlevel"] != null)
                {
                    qrlevel = element.Attributes["qrlevel"].Value;
                }
                else if (element.Attributes["QRLevel"] != null)
                {
                    qrlevel = element.Attributes["QRLevel"].Value;
                }

                if (qrlevel != null && qrlevel.Trim().Length != 0)
                {
                    switch (qrlevel.ToLower())
                    {
                        case "ae":
                        case "application":
                            level = new DOXApplication(parent);
                            break;
                        case "patient":
                            level = new DOXPatient(parent);
                            break;
                        case "study":
                            level = new DOXStudy(parent);
                            break;
                        case "series":
                            level = new DOXSeries(parent);
                            break;
                        case "image":
                            level = new DOXImage(parent);
                            break;
                    }
                }
            }

            level.LoadXml(element, validation);

            return level;
        }

        /// <summary>
        /// Loads the XML.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="validation">The validation.</param>
        public void LoadXml(XmlNode node, IValidation validation)
        {
            // Attributes are parsed before child nodes. Unknown entries are always logged, but
            // they count as failures only when the matching Content flag is set and a validation
            // is supplied.
            if (node == null) return;

            // parse attributes
            foreach (XmlAttribute attribute in node.Attributes)
            {
                if (!LoadXmlAttributes(attribute.Name, attribute.Value, validation))
                {
                    string message = ".loadxml() unknown attribute '" + attribute.Name + "'";

                    Log.Log.Warning(message);

                    if (Content.UnknownAttributeIsLoadError && validation != null)
                    {
                        validation.Fail(this, GetType().FullName + message, "");
                    }
                }
            }

            // parse elements
            foreach (XmlNode element in node.ChildNodes)
            {
                if (!LoadXmlElements(element.Name, element, validation))
                {
                    string message = ".loadxml() unknown element '" + element.Name + "'";

                    Log.Log.Warning(message);

                    if (Content.UnknownElementIsLoadError && validation != null)
                    {
                        validation.Fail(this, GetType().FullName + message, "");
                    }
                }
            }
        }

        /// <summary>
        /// Loads the XML attributes.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="val">The val.</param>
        /// <param name="validation">The validation.</param>
        private bool LoadXmlAttributes(string name, string val, IValidation validation)
        {
            try
            {
                // Attribute names are case-insensitive, and short aliases are accepted, for
                // example n, t, tbl, qr and qrl.
                switch (name?.ToLower())
                {
                    case "name":
                    case "n":
                        Name = val;
                        return true;
                    case "tbl":
                    case "table":
                    case "t":
                        Table = val;
                        return true;
                    case "qrl":
                    case "qr":
                    case "qrlevel":
                        // If Get returns null, QRLevel is overwritten with null and the attribute
                        // is reported as unknown. Exceptions are logged, and the attribute is
                        // treated as unknown.
                        QRLevel = DOXQRLevels.Get(val);
                        return QRLevel != null;
                }
            }
            catch (System.Exception ex)
            {
                Log.Log.Critical("LoadXmlAttributes", ex);
            }

            return false;
        }

        /// <summary>
        /// Loads the XML elements.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="element">The element.</param>
        /// <param name="validation">The validation.</param>
        protected virtual bool LoadXmlElements(string name, XmlNode element, IValidation validation)
        {
            if (element == null) return false;

            // Named child tags always create their subclass. A generic level or l tag goes through
            // Load, so its subclass comes from the qrlevel attribute.
            switch (name?.ToLower())
            {
                case "l":
                case "level":
                    DOXLevel childLevel = DOXLevel.Load(this, element, validation);
                    AppendLevel(childLevel);
                    return true;
                case "application":
                case "ae":
                    DOXApplication application = new DOXApplication(this);
                    application.LoadXml(element, validation);
                    AppendLevel(application);
                    return true;
                case "patient":
                    DOXPatient patient = new DOXPatient(this);
                    patient.LoadXml(element, validation);
                    AppendLevel(patient);
                    return true;
                case "study":
                    DOXStudy study = new DOXStudy(this);
                    study.LoadXml(element, validation);
                    AppendLevel(study);
                    return true;
                case "series":
                    DOXSeries series = new DOXSeries(this);
                    series.LoadXml(element, validation);
                    AppendLevel(series);
                    return true;
                case "image":
                    DOXImage image = new DOXImage(this);
                    image.LoadXml(element, validation);
                    AppendLevel(image);
                    return true;
                case "field":
                case "element":
                    DOXElement childElement = new DOXElement(this);
                    childElement.LoadXml(element, validation);
                    AppendElement(childElement);
                    return true;
                case "sequence":
                    DOXSequence childSequence = new DOXSequence(this);
                    childSequence.LoadXml(element, validation);
                    AppendSequence(childSequence);
                    return true;
                // XML comments are accepted without effect so they are not reported as unknown.
                // Whitespace and text nodes are still reported.
                case "#comment":
                    // ignore comments
                    return true;
            }

            return false;
        }
        #endregion

        #region to string

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            // This is a diagnostic opening-tag form only. Its values are not escaped, so it is not
            // valid to parse back.
            return $"<level name=\"{Name}\" table=\"{Table}\" qrlevel=\"{QRLevel}\">";
        }
        #endregion
    }
}
