/*
 * Base for XML-backed elements that belong either to a request or to a response, providing generic
 * generate and load loops that subclasses fill in through virtual hooks. Generation creates an
 * element named by the short or long primitive name and lets the attribute and element hooks
 * populate it. Loading parses the text, then passes every attribute and child node of the root to
 * the matching hook and reports whatever a hook rejects.
 */
using System;

using ACL.Data;
using ACL.Sys;

using BRARETIA.IO.Log;

namespace BRARETIA.IO
{
    public abstract class Primitive
    {
        /// <summary>
        /// Both names stay Unknown unless a subclass assigns them; GenXml uses the long name when
        /// verbose and the short name otherwise.
        /// </summary>
        protected string _PrimitiveName = "Unknown";

        protected string _PrimitiveShortName = "Unknown";

        public Content Content
        {
            get
            {
                // Prefers the owning request's Content and falls back to the response's, yielding
                // null when neither parent is set.
                return Request == null ? Response?.Content : Request?.Content;
            }
        }

        public object Parent
        {
            get
            {
                return Request == null ? Response : Request;
            }
        }

        public Request Request { get; internal set; }
        public Response Response { get; internal set; }

        public System.Xml.XmlNode GenXml(XmlPosDocument xmlDoc, bool verbose)
        {
            string primitiveName = this._PrimitiveShortName;
            if (verbose)
            {
                primitiveName = this._PrimitiveName;
            }
            // The element is created but not appended here, so the caller must place the returned
            // node in the document.
            XmlPosElement xmlPrimitive = (XmlPosElement)xmlDoc.CreateElement(primitiveName);

            this.GenXmlAttributes(xmlPrimitive, verbose);
            this.GenXmlElements(xmlPrimitive, verbose);
            return xmlPrimitive;
        }

        protected virtual void GenXmlAttributes(XmlPosElement xmlPrimitive, bool verbose)
        {
        }

        protected virtual void GenXmlElements(XmlPosElement xmlPrimitive, bool verbose)
        {
        }

        public void LoadXmlText(string xmltext, IValidation validation)
        {
            if (string.IsNullOrEmpty(xmltext))
            {
                validation?.Fail(this, $"can not read from empty string", "");
                return;
            }

            XmlPosDocument xmlDoc = new XmlPosDocument();
            try
            {
                xmlDoc.LoadXml(xmltext);
            }
            catch (Exception ex)
            {
                // A parse failure is recorded, but loading still continues with whatever root the
                // document holds; a null root makes LoadXml return at once.
                validation?.Fail(this, $"exception content.loadxml( text ): {ex}", "");
                BRARETIA.IO.Log.Log.Critical("exception content.loadxml( text ): " + ex.Message, ex);
            }

            // The root element is loaded, so a leading declaration or comment is skipped.
            this.LoadXml(xmlDoc.DocumentElement, validation);
        }

        public void LoadXml(System.Xml.XmlNode node, IValidation validation)
        {
            if (node == null)
            {
                return;
            }

            // Every attribute is offered to the hook; a false return always logs a warning, and
            // fails validation only when the matching Content flag is set.
            for (int i = 0; i < node.Attributes.Count; i++)
            {
                System.Xml.XmlAttribute xmlAttribute = node.Attributes[i];
                if (!this.LoadXmlAttributes(xmlAttribute.Name, xmlAttribute.Value, validation))
                {
                    var message = ".loadxml() unknown attribute '" + xmlAttribute.Name + "'";
                    Log.Log.Warning(message);
                    if (Content.UnknownAttributeIsLoadError && validation != null)
                    {
                        validation.Fail(this, GetType().FullName + message, "");
                    }
                }
            }

            // ChildNodes includes non-element nodes, so text and comment nodes also pass through
            // the element hook.
            for (int i = 0; i < node.ChildNodes.Count; i++)
            {
                System.Xml.XmlNode xmlElement = node.ChildNodes[i];
                if (!this.LoadXmlElements(xmlElement.Name, xmlElement, validation))
                {
                    var message = ".loadxml() unknown element '" + xmlElement.Name + "'";
                    Log.Log.Warning(message);
                    if (Content.UnknownElementIsLoadError && validation != null)
                    {
                        validation.Fail(this, GetType().FullName + message, "");
                    }
                }
            }
        }

        protected virtual bool LoadXmlAttributes(string name, string val, IValidation validation)
        {
            return false;
        }

        protected virtual bool LoadXmlElements(string name, System.Xml.XmlNode element, IValidation validation)
        {
            if (element == null)
            {
                return false;
            }

            // The base hook accepts comment nodes only; any other name, including text nodes named
            // #text, is reported as unknown.
            switch (name?.ToLower())
            {
                case "#comment": return true;
            }

            return false;
        }
    }
}
