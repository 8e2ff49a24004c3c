/*
 * Loads an object's settings from XML given as a file path, a text string or a stream. Each entry
 * point parses the input into an XmlPosDocument and passes it to LoadXml. LoadXml checks that the
 * root element's name matches ElementName, then sends each attribute and each child node of the
 * root through LoadXmlAttributes and LoadXmlElements into LoadProps, which subclasses can override
 * to claim the names they understand. Problems go to the optional IValidation through Fail and to
 * Log, and anything LoadProps does not claim becomes a failure only when the matching Content flag
 * is set.
 */
using System;
using System.IO;
using System.Xml;
using ACL.Data;
using ACL.Sys;
using BRARETIA.IO.Log;

namespace BRARETIA.IO
{
    public class Base
    {
        public const string Error_LoadXmlFile_Empty            = "can not read from empty filename";
        public const string Error_LoadXmlFile_NotExist         = "can not read from not existing file";
        public const string Error_LoadXmlFile_Exception        = "exception .loadxml( file ): ";

        /// <summary>
        /// Holds the absolute path of the last file that parsed without an exception; a failed load
        /// keeps the previous value.
        /// </summary>
        private string      _LoadFileName;
        public  string      LoadFileName
        {
            get { return this._LoadFileName; }
        }

        /// <summary>
        /// A null or empty name, or a path that File.Exists rejects, fails early and returns. With
        /// a null validation these early failures are dropped without any log entry.
        /// </summary>
        public void LoadXmlFile(string loadfilename, IValidation validation)
        {
            if (string.IsNullOrEmpty(loadfilename))
            {
                if (validation != null)
                    /* An Error */
                    validation.Fail(this, Error_LoadXmlFile_Empty, "");
                return;
            }

            if (!File.Exists(loadfilename))
            {
                if (validation != null)
                    /* An Error */
                    validation.Fail(this, Error_LoadXmlFile_NotExist, "");
                return;
            }

            // FullName resolves a relative path against the current directory, so LoadFileName
            // stays valid even if the working directory changes later.
            loadfilename = new FileInfo( loadfilename ).FullName;
            XmlPosDocument doc = new XmlPosDocument();
            try
            {
                doc.LoadFromFile(loadfilename);
                this._LoadFileName = loadfilename;
            }
            catch (Exception exc)
            {
                if (validation != null)
                    /* An Error */
                    validation.Fail(this, Error_LoadXmlFile_Exception + exc.ToString(), "");

                Log.Log.Critical( Error_LoadXmlFile_Exception, exc );
            }

            LoadXml(doc, validation);
        }

        public const string Error_LoadXmlText_Empty      = "can not read from empty string";
        public const string Error_LoadXmlText_Exception  = "exception .loadxml( text ): ";

        /// <summary>
        /// Follows the same flow as LoadXmlFile for XML held in a string. Only null or empty text
        /// is rejected before parsing, so whitespace-only text still reaches the parser.
        /// </summary>
        public void LoadXmlText(string xmltext, IValidation validation)
        {
            if (string.IsNullOrEmpty(xmltext))
            {
                if (validation != null)
                    validation.Fail(this, Error_LoadXmlText_Empty, "");
                return;
            }

            XmlPosDocument doc = new XmlPosDocument();
            try
            {
                doc.LoadXml(xmltext);
            }
            catch (Exception exc)
            {
                if (validation != null)
                    validation.Fail(this, Error_LoadXmlText_Exception + exc.ToString(), "");

                Log.Log.Critical( Error_LoadXmlText_Exception, exc );
            }

            LoadXml(doc, validation);
        }

        public const string Error_LoadXmlStream_NotExist       = "can not read from non existing stream";
        public const string Error_LoadXmlStream_Exception      = "exception .loadxml( stream ): ";

        /// <summary>
        /// Reads the stream with the encoding from Content.XmlEncoding. Unlike the file and text
        /// variants, a parse failure returns here and does not call LoadXml.
        /// </summary>
        public void LoadXmlStream(Stream xmlstream, IValidation validation)
        {
            if (xmlstream == null)
            {
                if (validation != null)
                    /* An Error */
                    validation.Fail(this, Error_LoadXmlStream_NotExist, "");
                return;
            }

            XmlPosDocument doc = new XmlPosDocument();
            try
            {
                // The false argument turns off byte-order-mark detection, so Content.XmlEncoding
                // is used as given. Disposing the reader also closes the caller's stream.
                using (StreamReader sit = new StreamReader(xmlstream, BRARETIA.IO.Content.XmlEncoding, false))
                {
                    using (XmlTextReader textreader = new XmlTextReader(sit))
                    {
                        // A null resolver stops the reader from fetching external DTDs or entities
                        // that the XML refers to.
                        textreader.XmlResolver = null;
                        doc.Load(textreader);
                    }
                }
            }
            catch (Exception exc)
            {
                if (validation != null)
                    /* An Error */
                    validation.Fail(this, Error_LoadXmlStream_Exception + exc.ToString(), "");

                Log.Log.Critical( Error_LoadXmlStream_Exception, exc );
                return;
            }

            LoadXml(doc, validation);
        }

        /// <summary>
        /// Holds the expected root element name, which LoadXml compares without regard to case.
        /// </summary>
        public string           ElementName { get; set; } = "Base";

        public const string     Error_LoadXml_NoRoot                = "no root node in xml";
        public const string     Error_LoadXml_WrongRoot             = "wrong root node in xml";

        #region [] XmlLoad []


        /// <summary>
        /// A null document, or one without a root element, fails with Error_LoadXml_NoRoot. A root
        /// with any other name fails with a message naming it, and the whole OuterXml is logged as
        /// well.
        /// </summary>
        public void LoadXml(XmlPosDocument xmlDoc, IValidation validation)
        {
            if ((xmlDoc == null) || (xmlDoc.DocumentElement == null))
            {
                if (validation != null)
                    /* An Error */
                    validation.Fail(this, Error_LoadXml_NoRoot, "");
                return;
            }

            if (!string.Equals(xmlDoc.DocumentElement.Name, ElementName, StringComparison.OrdinalIgnoreCase))
            {
                if (validation != null)
                    /* An Error */
                    validation.Fail(this, "wrong root node in xml '" + xmlDoc.DocumentElement.Name + "'", "");
                Log.Log.Critical( "wrong root node in xml '" + xmlDoc.DocumentElement.Name + "'", xmlDoc.OuterXml );
                return;
            }

            LoadXml( xmlDoc.DocumentElement, validation );
        }

        public const string Error_LoadXml_UnknownAttribute  = ".loadxml() unknown attribute";
        public const string Error_LoadXml_AttributeException = ".loadxml() attribute exception";

        public const string    Error_LoadXml_UnknownElement  = ".loadxml() unknown element";
        public const string Error_LoadXml_ElementException  = ".loadxml() element exception";

        public const string Error_LoadXml_PropException     = ".loadxml() property exception";


        /// <summary>
        /// Processes attributes before child nodes, each in document order. A null node is ignored
        /// without any report.
        /// </summary>
        public void LoadXml(XmlNode node, IValidation validation)
        {
            if (node == null)
                return;

            foreach (XmlAttribute attribute in node.Attributes)
            {
                // Unclaimed attributes and elements are always logged as warnings.
                // Content.UnknownAttributeIsLoadError and Content.UnknownElementIsLoadError decide
                // whether they also count as validation failures.
                if (!LoadXmlAttributes(attribute, validation))
                {
                    string addinfo = ".loadxml() unknown attribute '" + attribute.Name + "'";
                    Log.Log.Warning(addinfo);
                    if (Content.UnknownAttributeIsLoadError && (validation != null))
                        /* An Error */
                        validation.Fail(this, this.GetType().FullName + addinfo, "");
                }
            }

            foreach (XmlNode element in node.ChildNodes)
            {
                if (!LoadXmlElements(element, validation))
                {
                    string addinfo = ".loadxml() unknown element '" + element.Name + "'";
                    Log.Log.Warning(addinfo);
                    if (Content.UnknownElementIsLoadError && (validation != null))
                        /* An Error */
                        validation.Fail(this, this.GetType().FullName + addinfo, "");
                }
            }
        }


        /// <summary>
        /// Returns true when the attribute was handled. An exception thrown inside LoadProps is
        /// logged as critical, and the attribute then counts as unknown.
        /// </summary>
        protected virtual bool LoadXmlAttributes(XmlAttribute attribute, IValidation validation)
        {
            try
            {
                string val =            attribute.Value;
                return LoadProps(attribute.Name, val, validation);
            }
            catch (Exception exc)
            {
                Log.Log.Critical( Error_LoadXml_AttributeException, exc );
            }
            return false;
        }

        /// <summary>
        /// Accepts and skips comment nodes. XmlNode.Value is null for element nodes and holds the
        /// text for text and CDATA nodes, so LoadProps receives a value only for those.
        /// </summary>
        protected virtual bool LoadXmlElements(XmlNode element, IValidation validation)
        {
            try
            {
                string name = element.Name.ToLower();
                string val =  element.Value;

                if (name == "#comment")
                    return true;

                return LoadProps(element.Name, val, validation);
            }
            catch (Exception exc)
            {
                Log.Log.Critical( Error_LoadXml_ElementException, exc );
            }
            return false;
        }

        /// <summary>
        /// The base implementation claims no name and always returns false. An override returns
        /// true for each name it consumes.
        /// </summary>
        protected virtual bool LoadProps(string name, string val, IValidation validation)
        {
            try
            {
                name = name?.ToLower();

                return false;
            }
            catch (Exception exc)
            {
                Log.Log.Critical( Error_LoadXml_PropException, exc );
            }
            return false;
        }


        #endregion
    }
}
